using System;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Gas names. The field names have no spaces and the values do, and the drop-down shows the
    /// values.
    /// </summary>
    [Serializable]
    public struct GasTypeValues
    {
        public static readonly string InsulatorDepositionII = "Insulator Deposition II";
        public static readonly string DelineationEtch = "Delineation Etch";
        public static readonly string PlatinumDeposition = "Platinum Deposition";
        public static readonly string EnhancedEtch = "Enhanced Etch";
        public static readonly string InsulatorEnhancedEtch = "Insulator Enhanced Etch";
        public static readonly string SelectiveCarbonMill = "Selective Carbon Mill";
        public static readonly string TungstenDeposition = "Tungsten Deposition";
        public static readonly string GoldDeposition = "Gold Deposition";
        public static readonly string CarbonDeposition = "Carbon Deposition";
    }
}
