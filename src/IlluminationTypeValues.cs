using System;

namespace Rendario.Common.Metadata
{  
    /// <summary>
    /// Illumination types. The drop-down shows the values, such as "Bright-Field".
    /// </summary>
    [Serializable]
    public struct IlluminationTypeValues
    {
        public static readonly string Unknown = "Unknown";
        public static readonly string Infrared = "Infrared";
        public static readonly string BrightField = "Bright-Field";
        public static readonly string DarkField = "Dark-Field";
        public static readonly string LED = "LED";
        public static readonly string Chamber = "Chamber";
    }
}
