/*
 * Holds label type names as static readonly strings, each equal to its field name, such as "RFID"
 * and "Barcode". LabelTypeValuesConverter lists field names and depends on that equality. Renaming
 * a field without changing its value, or the reverse, would make the drop-down differ from the
 * stored text.
 */
using System;

namespace Rendario.Common.Metadata
{
    [Serializable]
    public struct LabelTypeValues
    {
        public static readonly string CustomUniqueID = "CustomUniqueID";
        public static readonly string RFID = "RFID";
        public static readonly string IButton = "IButton";
        public static readonly string Barcode = "Barcode";
        public static readonly string CustomLabel = "CustomLabel";
        public static readonly string SerialNumber = "SerialNumber";
        public static readonly string DSID = "DSID";
        public static readonly string Number = "Number";
        public static readonly string JobNumber = "JobNumber";
        public static readonly string User = "User";
        public static readonly string Status = "Status";
        public static readonly string OtherLabel = "OtherLabel";
        public static readonly string BatchID = "BatchID";
        public static readonly string WaferID = "WaferID";
    }
}
