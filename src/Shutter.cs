using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using Rendario.Common.Quantities;
using Rendario.Common.Metadata.Interfaces.DataTypes;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// I describe the shutter[s] in effect during detection. A shutter type
    /// or position can also be specified here.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ShutterConverter))]
    [Description("Shutter type in effect for detection.")]
    public struct Shutter : IXmlSerializable
    {
        public Shutter(ShutterType type)
            : this()
        {
            this.Type = type;
        }

        public Shutter(string position)
            : this()
        {
            this.Position = position;
        }

        public Shutter(ShutterType type, string position)
            : this()
        {
            this.Type = type;
            this.Position = position;
        }

        /// <summary>
        /// The type of shutter.
        /// </summary>
        [XmlAttribute("type")]
        [Category("Optional")]
        [Description("The type of shutter.")]
        public ShutterType Type { get; set; }

        /// <summary>
        /// Function to allow serializing only when non-default as per http://msdn.microsoft.com/en-us/library/53b8022e.aspx
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeType()
        {
            return this.Type.ShouldSerialize();
        }

        /// <summary>
        /// The position of the shutter.
        /// </summary>
        [XmlAttribute("position")]
        [Category("Optional")]
        [Description("The position of the shutter.")]
        [TypeConverter(typeof(ShutterPositionValuesConverter))]
        public string Position { get; set; }

        /// <summary>
        /// Function to allow serializing only when non-default as per http://msdn.microsoft.com/en-us/library/53b8022e.aspx
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializePosition()
        {
            return Position.ShouldSerialize();
        }

        public Shutter Clone()
        {
            // Shutter is a struct, so returning this already copies it; Position is a string and
            // is shared, which is safe because strings cannot be changed.
            return (Shutter)this.MemberwiseClone();
        }

        public Shutter Copy()
        {
            return new Shutter(this.Type, this.Position);
        }

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            if (reader == null)
                return;

            // A Shutter element with no attributes is consumed here, and it keeps its default
            // values.
            reader.MoveToContent();
            if (!reader.HasAttributes)
            {
                reader.Skip();
                return;
            }

            string type = reader.GetAttribute("type");
            string position = reader.GetAttribute("position");

            string potentialShutterType = string.Empty;

            if (!string.IsNullOrEmpty(type))
            {
                Type shutterType = typeof(ShutterType);
                // If the type text names an enum value marked obsolete, that name is kept so it
                // can serve as the Position when no position attribute is given.
                foreach (Enum enumVal in Enum.GetValues(shutterType))
                {
                    FieldInfo fi = shutterType.GetField(enumVal.ToString());
                    ObsoleteAttribute[] oAttrs = (ObsoleteAttribute[])fi.GetCustomAttributes(typeof(ObsoleteAttribute), false);
                    if (oAttrs.Length > 0)
                    {
                        // This comparison is case-sensitive, while the Enum.Parse below ignores
                        // case.
                        if (enumVal.ToString() == type)
                        {
                            potentialShutterType = type;
                            break;
                        }
                    }
                }

                // An unknown type name makes Enum.Parse throw an ArgumentException, which stops
                // the read.
                ShutterType parsedType = (ShutterType)Enum.Parse(shutterType, type, true);
                Type = parsedType;
            }

            if (!string.IsNullOrEmpty(position))
            {
                Position = position;
            }
            else if (!string.IsNullOrEmpty(potentialShutterType))
            {
                Position = potentialShutterType;
            }

            // Moves past the whole element, whether it is empty or has a closing tag.
            reader.Skip();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            if (writer == null )
                return;

            //only write the attribute if the type is specified
            if (this.Type.ShouldSerialize())
                writer.WriteAttributeString("type", Type.ToString());

            if (Position.ShouldSerialize())
                writer.WriteAttributeString("position", Position);
        }
        #endregion
    }

    /// <summary>
    /// I describe the shutters in effect at this acquisition.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ShutterCollectionConverter))]
    [Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
    [Description("List of which shutter types were in effect for detection. Can be combination of 1 or more.")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public class ShutterCollection : List<Shutter>
    {
        public static ShutterCollection FromList(List<Shutter> shutters)
        {
            ShutterCollection shutterCol = new ShutterCollection();
            shutterCol.AddRange(shutters);
            return shutterCol;
        }

        public List<Shutter> ToList()
        {
            List<Shutter> shutterList = new List<Shutter>();
            shutterList.AddRange(this);
            return shutterList;
        }

        /// <summary>
        /// Clone this object and produce a same-valued instance
        /// </summary>
        /// <returns></returns>
        public ShutterCollection Clone()
        {
            // The clone has its own storage, so adding to or changing either list leaves the other
            // as it is. Shutter is a struct, so its items are copies too.
            return FromList(this);
        }

        /// <summary>
        /// Produce a copy of the instance
        /// </summary>
        /// <returns></returns>
        public ShutterCollection Copy()
        {
            ShutterCollection result = new ShutterCollection();
            result.AddRange(this.Select((shutter => shutter.Copy())));
            return result;
        }
    }

    /// <summary>
    /// I provide a editable wrapper around Shutter List
    /// This is necessary to support the .NET object editor
    /// </summary>
    public class ShutterCollectionPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The descriptor holds an index into a live collection. Once the list shrinks, the index
        /// may point past the end, so the getters guard against that.
        /// </summary>
        private readonly ShutterCollection collection = null;
        private readonly int index = -1;

        public ShutterCollectionPropertyDescriptor(ShutterCollection collection, int index)
            : base(index.ToString(), null)
        {
            this.collection = collection;
            this.index = index;
        }

        public override AttributeCollection Attributes
        {
            get
            {
                return new AttributeCollection(null);
            }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get
            {
                return this.collection.GetType();
            }
        }

        public override string DisplayName
        {
            get
            {
                return "Shutter";
            }
        }

        public override string Description
        {
            get
            {

                // An index past the end gives an empty description instead of throwing.
                if (index < collection.Count)
                {
                    var shutter = collection[index];
                    // Position is preferred for the description; Type is used only when Position
                    // is null or empty.
                    if (!string.IsNullOrEmpty(shutter.Position))
                        return "Position: " + shutter.Position;
                    return "Type: " + shutter.Type.ToString();
                }
                return string.Empty;
            }
        }

        public override object GetValue(object component)
        {
            if (index >= collection.Count)
                return null;
            return collection[index];
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override string Name
        {
            get
            {
                if (index >= collection.Count)
                    return string.Empty;
                return index.ToString();
            }
        }

        public override Type PropertyType
        {
            get
            {
                if (index >= collection.Count)
                    return null;
                return collection[index].GetType();
            }
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return true;
        }

        public override void SetValue(object component, object value)
        {
            // SetValue has no bounds check, unlike the getters, so an index past the end throws
            // ArgumentOutOfRangeException.
            collection[index] = (Shutter)value;
        }
    }
}
