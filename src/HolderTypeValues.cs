/*
 * Holds sample holder type names as static readonly strings, each equal to its field name, such as
 * "SingleTilt"; "None" and "Unspecified" are separate entries.
 */
using System;

namespace Rendario.Common.Metadata
{
    [Serializable]
    public struct HolderTypeValues
    {
        public static readonly string None = "None";
        public static readonly string SingleTilt = "SingleTilt";
        public static readonly string DoubleTilt = "DoubleTilt";
        public static readonly string Unspecified = "Unspecified";
        public static readonly string DualAxis = "DualAxis";
        public static readonly string Polara = "Polara";
        public static readonly string RotationAxis = "RotationAxis";
    }
}
