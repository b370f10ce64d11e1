/*
 * Holds sample loader names as static readonly strings, each equal to its field name, "None" among
 * them.
 */
using System;

namespace Rendario.Common.Metadata
{
    [Serializable]
    public struct SampleLoaderValues
    {
        public static readonly string None = "None";
        public static readonly string MultiLoader = "MultiLoader";
        public static readonly string AutoLoaderCryo = "AutoLoaderCryo";
        public static readonly string AutoLoader = "AutoLoader";
    }
}
