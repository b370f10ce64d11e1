/*
 * Holds optical mode names as static readonly strings, each equal to its field name, such as
 * "UHR".
 */
using System;

namespace Rendario.Common.Metadata
{
    [Serializable]
    public struct OpticalModeValues
    {
        public static readonly string HR = "HR";
        public static readonly string UHR = "UHR";
        public static readonly string Analytical = "Analytical";
        public static readonly string Fisheye = "Fisheye";
    }
}
