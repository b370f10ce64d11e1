/*
 * Holds filter type names as static readonly strings whose values match their field names, such as
 * "Average".
 */
using System;

namespace Rendario.Common.Metadata
{
    [Serializable]
    public struct FilterTypeValues
    {
        public static readonly string Average = "Average";
        public static readonly string Integrate = "Integrate";
        public static readonly string DriftCorrectedFrameIntegration = "DriftCorrectedFrameIntegration";
        public static readonly string RecursiveAverage = "RecursiveAverage";
    
    }
}
