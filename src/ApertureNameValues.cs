using System;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Aperture names. Field names match their values, so the drop-down text equals the stored text.
    /// </summary>
    [Serializable]
    public struct ApertureNameValues
    {
        public static readonly string Condenser = "Condenser";
        public static readonly string Objective = "Objective";
        public static readonly string SelectedArea = "SelectedArea";
    }
}
