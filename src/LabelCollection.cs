using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Custom name value pair descriptors that conform to the Data Services label types.
    /// </summary>
    [Serializable]
    [Description("Custom name value pair descriptors that conform to the Data Services label types.")]
    public class LabelCollection : List<Label>
    {
    }

    /// <summary>
    /// One label: its type, one of the LabelTypeValues, and its value.
    /// </summary>
    [Serializable]
    [XmlType("Label")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Label
    {
        public Label() { }

        [TypeConverter(typeof(LabelTypeValuesConverter))]
        [Description("The type of the label.")]
        public string Type { get; set; }

        [Description("The value of the label.")]
        public string Value { get; set; }
    }
}
