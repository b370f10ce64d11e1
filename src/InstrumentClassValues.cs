/*
 * Holds instrument class names as static readonly strings, each equal to its field name, "Other"
 * among them.
 */
using System;

namespace Rendario.Common.Metadata
{
    [Serializable]
    public struct InstrumentClassValues
    {
        public static readonly string SEM = "SEM";
        public static readonly string SDB = "SDB";
        public static readonly string LDB = "LDB";
        public static readonly string FIB = "FIB";
        public static readonly string TEM = "TEM";
        public static readonly string Other = "Other";
    }
}
