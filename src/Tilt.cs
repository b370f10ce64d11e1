using System;
using System.ComponentModel;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// The tilt of the stage about its two axes, as plain numbers. A null angle is not set.
    /// </summary>
    [Serializable]
    public struct Tilt
    {
        public Tilt(double? alpha, double? beta)
            : this()
        {
            Alpha = alpha;
            Beta = beta;
        }

        [Description("Tilt about the first axis.")]
        public double? Alpha { get; set; }

        [Description("Tilt about the second axis.")]
        public double? Beta { get; set; }
    }
}
