/*
 * Holds signal names as static readonly strings equal to their field names. "SE", "BS", "BF", "DF"
 * and "Annular" also appear in DetectorNameValues.
 */
using System;

namespace Rendario.Common.Metadata
{
    [Serializable]
    public struct SignalValues
    {
        public static readonly string SE = "SE";
        public static readonly string BS = "BS";
        public static readonly string NS = "NS";
        public static readonly string EW = "EW";
        public static readonly string Annular = "Annular";
        public static readonly string BF = "BF";
        public static readonly string DF = "DF";
    }
}
