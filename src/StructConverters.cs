/*
 * Lets a property grid show metadata structs as one line of text, expand them into their
 * properties and, after an edit, build a new value, since the grid edits a copy of a struct.
 * StructConverter turns a value-type instance into text through Caption, which defaults to
 * ToString, and reports that CreateInstance is supported. Each derived converter overrides
 * CreateInstance to build its struct from the edited values, found by property name, and some
 * override Caption.
 */
namespace Rendario.Common.Metadata
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Globalization;
    using Rendario.Common.Quantities;

    /// <summary>
    /// Shows a struct as text in a property grid, expands it into its properties and, since a
    /// struct is edited by value, re-creates it from the edited property values.
    /// </summary>
    public abstract class StructConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Adds string to the targets the expandable base converter already supports.
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only value types go through Caption; a null value or a reference type falls back to
            // the base conversion.
            if (destinationType == typeof(string) && value != null && value.GetType().IsValueType)
            {
                return Caption(value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the grid call CreateInstance with all property values after a
            // child edit, instead of setting the property on a boxed copy that would be thrown
            // away.
            return true;
        }

        /// <summary>
        /// The text shown for the value.
        /// </summary>
        protected virtual string Caption(object value)
        {
            return value.ToString();
        }
    }

    public class ShutterConverter : StructConverter
    {
        protected override string Caption(object value)
        {
            var shutter = (Shutter)value;
            // A null or empty position shows the type, for example "Type: " followed by the type
            // name; otherwise "Position: " and the position text.
            return string.IsNullOrEmpty(shutter.Position) ? "Type: " + shutter.Type : "Position: " + shutter.Position;
        }

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            // The dictionary keys are the property names, so renaming a Shutter property means
            // changing its key here.
            return new Shutter((ShutterType)propertyValues["Type"], (string)propertyValues["Position"]);
        }
    }

    /// <summary>
    /// Serves both the plain StagePosition, whose X is a number, and StagePositionQuantified,
    /// whose X is a Length.
    /// </summary>
    public class StagePositionConverter : StructConverter
    {
        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            // The boxed type of X picks the struct: a double builds a plain StagePosition, and
            // anything else is cast to Length for StagePositionQuantified.
            if (propertyValues["X"] is double)
            {
                // Four numbers go to the constructor, and the nullable Tilt is set afterwards
                // through the initializer.
                return new StagePosition((double)propertyValues["X"], (double)propertyValues["Y"], (double)propertyValues["Z"], (double)propertyValues["Rotation"])
                {
                    Tilt = (Tilt?)propertyValues["Tilt"]
                };
            }
            return new StagePositionQuantified
            {
                X = (Length)propertyValues["X"],
                Y = (Length)propertyValues["Y"],
                Z = (Length)propertyValues["Z"],
                Rotation = (Angle)propertyValues["Rotation"],
                Tilt = (TiltQuantified?)propertyValues["Tilt"]
            };
        }
    }

    public class RectangleRConverter : StructConverter
    {
        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            // The four ratios are passed in the order X, Y, Width, Height.
            return new RectangleR((Ratio)propertyValues["X"], (Ratio)propertyValues["Y"], (Ratio)propertyValues["Width"], (Ratio)propertyValues["Height"]);
        }
    }

    public class CustomSectionConverter : StructConverter
    {
        protected override string Caption(object value)
        {
            var scope = ((CustomSection)value).Scope;
            // An empty or null scope shows "CustomSection"; a scope "abc" shows "CustomSection:
            // abc".
            return string.IsNullOrEmpty(scope) ? "CustomSection" : "CustomSection: " + scope;
        }

        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            // Casting a null entry to string or XmlNode gives null, so an unset scope or empty XML
            // passes through as null.
            return new CustomSection((string)propertyValues["Scope"], (System.Xml.XmlNode)propertyValues["AnyXML"]);
        }
    }
}
