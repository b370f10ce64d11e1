/*
 * Holds detector names as static readonly strings that DetectorNameValuesConverter reads at run
 * time, listing each distinct value once in sorted order. Several fields share a value, so a
 * stored string cannot tell those fields apart. Some values overlap SignalValues, such as "SE",
 * "BS", "BF" and "DF".
 */
using System;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Detector names kept as static fields. DetectorNameValuesConverter lists the values
    /// through reflection, so changing a string value changes the drop-down, and renaming a field
    /// does not.
    /// </summary>
    [Serializable]
    public struct DetectorNameValues
    {
        public static readonly string Simulation = "Simulation";
        public static readonly string Mixed = "Mixed";
        public static readonly string Processed = "Processed";
        public static readonly string EDX = "EDX";
        public static readonly string EELS = "EELS";
        public static readonly string HAADF = "HAADF";
        public static readonly string BF = "BF";
        public static readonly string DF = "DF";
        public static readonly string BS = "BS";
        public static readonly string SE = "SE";
        /// <summary>
        /// Each field name swaps the value's hyphen for an underscore; "BM-Camera" is the text that
        /// is listed and stored.
        /// </summary>
        public static readonly string BM_Camera = "BM-Camera";
        public static readonly string WA_Camera = "WA-Camera";
        public static readonly string EF_Camera = "EF-Camera";
        public static readonly string EF_Camera2 = "EF-Camera2";
        public static readonly string PlateCamera = "PlateCamera";
        public static readonly string ETD = "ETD";
        public static readonly string TLD = "TLD";
        public static readonly string CDEM = "CDEM";
        public static readonly string CLD = "CLD";
        public static readonly string PMT = "PMT";
        public static readonly string MCP = "MCP";
        public static readonly string ICE = "ICE";
        /// <summary>
        /// The value has a space, "Quad BSED", which the field name leaves out.
        /// </summary>
        public static readonly string QuadBSED = "Quad BSED";
        /// <summary>
        /// This field and the next hold the same string. The converter shows it once, since it
        /// lists values.
        /// </summary>
        public static readonly string DualBSED_10mm = "Dual BSED";
        public static readonly string DualBSED_19mm = "Dual BSED";
        public static readonly string vCD = "vCD";
        /// <summary>
        /// CBS_9mm and CBS_19mm both hold "CBS", so the drop-down has a single "CBS" entry for the
        /// two fields.
        /// </summary>
        public static readonly string CBS_9mm = "CBS";
        public static readonly string CBS_19mm = "CBS";
        /// <summary>
        /// In the same way, ABS_9mm and ABS_19mm both hold "ABS" and show as one entry.
        /// </summary>
        public static readonly string ABS_9mm = "ABS";
        public static readonly string ABS_19mm = "ABS";
        /// <summary>
        /// Numeral suffixes are spaced in the value: STEMI holds "STEM I" and STEMII holds "STEM
        /// II".
        /// </summary>
        public static readonly string STEMI = "STEM I";
        public static readonly string STEMII = "STEM II";
        public static readonly string iCD = "iCD";
        public static readonly string Annular = "Annular";
        public static readonly string ESEM = "ESEM";
        public static readonly string GAD = "GAD";
        public static readonly string GSED = "GSED";
        public static readonly string LFD = "LFD";
        public static readonly string Helix = "Helix";
        public static readonly string LVD = "LVD";
        public static readonly string LVSED = "LVSED";
        public static readonly string GBSD = "GBSD";
        public static readonly string CCD = "CCD";
        /// <summary>
        /// CCDII holds "CCD II", spaced the same way.
        /// </summary>
        public static readonly string CCDII = "CCD II";
        /// <summary>
        /// Here too an underscore stands for the hyphen in "Nav-Cam".
        /// </summary>
        public static readonly string Nav_Cam = "Nav-Cam";
        public static readonly string IRCamera = "IR Camera";
        public static readonly string HiResOptical = "HiRes Optical";
        public static readonly string HiResOpticalLowMag = "HiRes Optical LowMag";
    }
}
