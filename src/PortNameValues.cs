using System;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Port names. The values are short spaced forms such as "Au dep", which the drop-down lists.
    /// </summary>
    [Serializable]
    public struct PortNameValues
    {
        public static readonly string Audep = "Au dep";
        public static readonly string Cdep = "C dep";
        public static readonly string Deletch = "Del etch";
        public static readonly string Enhetch = "Enh etch";
        public static readonly string IEE = "IEE";
        public static readonly string Insdep = "Ins dep";
        public static readonly string Ptdep = "Pt dep";
        public static readonly string SCE = "SCE";
        public static readonly string Wdep = "W dep";
    }
}
