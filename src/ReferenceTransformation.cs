using System;
using System.Linq;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using Rendario.Common.Types;
using Rendario.Common.Quantities;
using Rendario.Common.Metadata.Interfaces.DataTypes;
using System.ComponentModel.Design.Serialization;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// I hold the transformation for acquisition references. Used to give more
    /// accurate transformation when detectors aren't CTF centered.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ReferenceTransformationConverter))]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public struct ReferenceTransformation : IXmlSerializable
    {
        /// <summary>
        /// Full constructor
        /// </summary>
        /// <param name="m11"></param>
        /// <param name="m12"></param>
        /// <param name="m21"></param>
        /// <param name="m22"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <param name="unit"></param>
        public ReferenceTransformation(Double? m11, Double? m12, Double? m21, Double? m22, Double? offsetX, Double? offsetY, Unit? unit)
            : this()
        {
            M11 = m11;
            M12 = m12;
            M21 = m21;
            M22 = m22;
            OffsetX = offsetX;
            OffsetY = offsetY;
            Unit = unit;
        }

        /// <summary>
        /// I allow the transformation to be defined.
        /// </summary>
        public Double? M11
        {
            get;
            set;
        }

        /// <summary>
        /// I allow the transformation to be defined.
        /// </summary>
        public Double? M12
        {
            get;
            set;
        }

        /// <summary>
        /// I allow the transformation to be defined.
        /// </summary>
        public Double? M21
        {
            get;
            set;
        }


        /// <summary>
        /// I allow the transformation to be defined.
        /// </summary>
        public Double? M22
        {
            get;
            set;
        }

        /// <summary>
        /// I allow the offset to be defined.
        /// </summary>
        public Double? OffsetX
        {
            get;
            set;
        }

        /// <summary>
        /// I allow the offset to be defined.
        /// </summary>
        public Double? OffsetY
        {
            get;
            set;
        }

        /// <summary>
        /// I specify the unit in which the transformation is specified
        /// </summary>
        public Unit? Unit
        {
            get;
            set;
        }

        /// <summary>
        /// Most quantities when unset are NaN or null.  If all parameters are null, I am empty.
        /// </summary>
        /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsEmpty
        {
            // Unit counts as set only when it has a non-empty symbol, so a Unit value with an
            // empty symbol still leaves the transformation empty.
            get { return (isNullOrNaN(M11) && isNullOrNaN(M12) && isNullOrNaN(M21) && isNullOrNaN(M22) && isNullOrNaN(OffsetX) && isNullOrNaN(OffsetY) && !(this.Unit.HasValue && !string.IsNullOrEmpty(this.Unit.Value.Symbol))); }
        }

        public override string ToString()
        {
            // Only members that are set are listed, separated by ", ". With just M11=1 and
            // OffsetY=2 the text is {M11=1, OffsetY=2}.
            StringBuilder sb = new StringBuilder();
            if (!isNullOrNaN(M11))
            {
                sb.AppendFormat("M11={0}", M11);
            }
            if (!isNullOrNaN(M12))
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.AppendFormat("M12={0}", M12);
            }
            if (!isNullOrNaN(M21))
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.AppendFormat("M21={0}", M21);
            }
            if (!isNullOrNaN(M22))
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.AppendFormat("M22={0}", M22);
            }
            if (!isNullOrNaN(OffsetX))
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.AppendFormat("OffsetX={0}", OffsetX);
            }
            if (!isNullOrNaN(OffsetY))
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.AppendFormat("OffsetY={0}", OffsetY);
            }
            if (this.Unit.HasValue && !string.IsNullOrEmpty(this.Unit.Value.Symbol))
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.AppendFormat("Unit={0}", this.Unit);
            }
            // An empty transformation gives an empty string with no braces, so a property grid
            // shows a blank entry.
            if (sb.ToString() != string.Empty)
            {
                sb.Insert(0, "{");
                sb.Append("}");
            }
            return sb.ToString();
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // With a null reader, or a reader not on a ReferenceTransformation element, nothing is
            // consumed and the members keep their current values.
            if (reader == null)
                return;

            if (!reader.IsStartElement("ReferenceTransformation"))
                return;

            // The subtree reader stops at this element's end tag, so the loop cannot run into
            // sibling elements.
            XmlReader node = reader.ReadSubtree();
            //forward to the first member
            node.Read();
            while (node.Read())
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    string memberName = node.Name;
                    // Members are matched by element name in any order. Unknown names are skipped,
                    // and absent members keep their prior values.
                    node.ReadStartElement();
                    switch (memberName)
                    {
                        case "M11":
                            // Text that does not parse becomes null rather than throwing. Parsing
                            // uses the current culture.
                            M11 = TryParseAsNullableDouble(node.ReadContentAsString());
                            break;
                        case "M12":
                            M12 = TryParseAsNullableDouble(node.ReadContentAsString());
                            break;
                        case "M21":
                            M21 = TryParseAsNullableDouble(node.ReadContentAsString());
                            break;
                        case "M22":
                            M22 = TryParseAsNullableDouble(node.ReadContentAsString());
                            break;
                        case "OffsetX":
                            OffsetX = TryParseAsNullableDouble(node.ReadContentAsString());
                            break;
                        case "OffsetY":
                            OffsetY = TryParseAsNullableDouble(node.ReadContentAsString());
                            break;
                        case "Unit":
                            string xmlUnit = node.ReadContentAsString();
                            // An empty Unit element leaves Unit unchanged rather than clearing it.
                            if (!string.IsNullOrEmpty(xmlUnit))
                                this.Unit = new Unit(xmlUnit);
                            break;
                    }
                }
            }

            // The subtree has been read to its end, so the outer reader is on the end tag, or on
            // the element itself when it was written empty; this moves past either.
            reader.Read();
        }

        static double? TryParseAsNullableDouble(string content)
        {
            double? contentRatio = null;
            double doubleContent;
            if (double.TryParse(content, out doubleContent))
            {
                contentRatio = doubleContent;
            }
            return contentRatio;
        }

        public void WriteXml(XmlWriter writer)
        {
            // Unset members are left out entirely, which ReadXml accepts because missing elements
            // are skipped. The caller writes the enclosing element.
            if (M11.ShouldSerialize())
                XmlHelper.WriteDoubleValueAsElementContent(writer, "M11", M11.Value);
            if (M12.ShouldSerialize())
                XmlHelper.WriteDoubleValueAsElementContent(writer, "M12", M12.Value);
            if (M21.ShouldSerialize())
                XmlHelper.WriteDoubleValueAsElementContent(writer, "M21", M21.Value);
            if (M22.ShouldSerialize())
                XmlHelper.WriteDoubleValueAsElementContent(writer, "M22", M22.Value);

            if (OffsetX.ShouldSerialize())
                XmlHelper.WriteDoubleValueAsElementContent(writer, "OffsetX", OffsetX.Value);
            if (OffsetY.ShouldSerialize())
                XmlHelper.WriteDoubleValueAsElementContent(writer, "OffsetY", OffsetY.Value);

            if (this.Unit.HasValue && !string.IsNullOrEmpty(this.Unit.ToString()))
            {
                writer.WriteElementString("Unit", this.Unit.Value.ToString());
            }
        }

        #endregion

        bool isNullOrNaN(double? value)
        {
            return !value.HasValue || double.IsNaN((double)value);
        }
    }

    /// <summary>
    /// I convert a ReferenceTransformation from one type to another.  In particular, I allow a ReferenceTransformation to be converted to
    /// a string and to an InstanceDescriptor
    /// </summary>
    public class ReferenceTransformationConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// I return true if you can convert from a source type
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Conversion from text is refused, so the grid edits this type only through its
            // expanded sub-properties and CreateInstance.
            return false;
        }

        /// <summary>
        /// I return true if you can convert to a destination type
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor) || destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// I convert to a destination type
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is ReferenceTransformation)
                    return ((ReferenceTransformation)value).ToString();
            }
            if (destinationType == typeof(InstanceDescriptor) && value is ReferenceTransformation)
            {
                var t = (ReferenceTransformation)value;
                return new InstanceDescriptor(typeof(ReferenceTransformation).GetConstructor(new[] { typeof(double?), typeof(double?), typeof(double?), typeof(double?), typeof(double?), typeof(double?), typeof(Unit?) }),
                                              new object[] { t.M11, t.M12, t.M21, t.M22, t.OffsetX, t.OffsetY, t.Unit });
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// I return true that I can create an instance of a ReferenceTransformation
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// I create an instance of ReferenceTransformation from a list of property values
        /// </summary>
        /// <param name="context"></param>
        /// <param name="propertyValues"></param>
        /// <returns></returns>
        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            // Each value is cast to a nullable double, so a null entry in the dictionary gives an
            // unset member.
            ReferenceTransformation vectors = new ReferenceTransformation((double?)propertyValues["M11"],
                                    (double?)propertyValues["M12"],
                                    (double?)propertyValues["M21"],
                                    (double?)propertyValues["M22"],
                                    (double?)propertyValues["OffsetX"],
                                    (double?)propertyValues["OffsetY"],
                                    (Unit?)propertyValues["Unit"]
                                   );

            return vectors;
        }

        /// <summary>
        /// I return true that I can get properties supported
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// I get the properties from a list of attributes
        /// </summary>
        /// <param name="context"></param>
        /// <param name="value"></param>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Sorting by this list fixes the display order in the grid to the matrix members, then
            // the offsets, then the unit.
            return base.GetProperties(context, value, attributes).Sort(new string[] { "M11", "M12", "M21", "M22", "OffsetX", "OffsetY", "Unit" });
        }
    }
}
