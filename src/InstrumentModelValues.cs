/*
 * Holds instrument model names as static readonly strings. Each value is the form that is shown
 * and stored, and the field name is only a C# identifier for it. All the values are distinct, so
 * InstrumentModelValuesConverter lists one entry per field.
 */
using System;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Instrument model names. The converter shows the values; the field names use underscores or
    /// no spaces. For example, "CLM / Certus" is listed for the field "CLM_Certus".
    /// </summary>
    [Serializable]
    public struct InstrumentModelValues
    {
        /// <summary>
        /// An underscore in the field name stands for a hyphen in the value: Titan_80_300 holds
        /// "Titan-80-300".
        /// </summary>
        public static readonly string Titan_80_300 = "Titan-80-300";
        public static readonly string TitanG2_60_300 = "TitanG2-60-300";
        public static readonly string TitanCubed = "TitanCubed";
        public static readonly string TitanG2Cubed = "TitanG2Cubed";
        public static readonly string TitanKrios = "TitanKrios";
        public static readonly string TecnaiG2Spirit = "TecnaiG2Spirit";
        public static readonly string TecnaiG2_20 = "TecnaiG2-20";
        public static readonly string TecnaiG2_30 = "TecnaiG2-30";
        public static readonly string TecnaiG2_F20 = "TecnaiG2-F20";
        public static readonly string TecnaiG2_F30 = "TecnaiG2-F30";
        public static readonly string TecnaiOsiris = "TecnaiOsiris";
        public static readonly string TecnaiPolara = "TecnaiPolara";
        /// <summary>
        /// Where the field name runs words together, the value spaces them: InspectW holds "Inspect
        /// W".
        /// </summary>
        public static readonly string InspectW = "Inspect W";
        public static readonly string InspectFEG = "Inspect FEG";
        public static readonly string QuantaW = "Quanta W";
        public static readonly string QuantaFEG = "Quanta FEG";
        public static readonly string NovaNanoSEM = "Nova NanoSEM";
        public static readonly string Magellan = "Magellan"; 
        /// <summary>
        /// Quanta3DW holds "Quanta 3D W", which is a separate entry from "Quanta W" above.
        /// </summary>
        public static readonly string Quanta3DW = "Quanta 3D W"; 
        public static readonly string Quanta3DFEG = "Quanta 3D FEG"; 
        public static readonly string NovaNanoLab = "Nova NanoLab";
        public static readonly string Helios = "Helios";
        public static readonly string V400 = "V400";
        public static readonly string V600 = "V600";
        public static readonly string Altura = "Altura"; 
        public static readonly string Expida = "Expida";
        public static readonly string CLM_Certus = "CLM / Certus";
        /// <summary>
        /// Helios1200 holds "Helios 1200", which is a separate entry from "Helios" above.
        /// </summary>
        public static readonly string Helios1200 = "Helios 1200";
    }
}
