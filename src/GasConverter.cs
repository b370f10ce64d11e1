using System;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design.Serialization;
using Rendario.Common.Quantities;

namespace Rendario.Common.Metadata
{
    /// <summary> Provides a type converter to convert Rendario.MicroscopeImage Gas object to and from various 
    /// other representations for designer support.
    /// </summary>
    public class GasConverter : ExpandableObjectConverter 
    {
        /// <summary> Overloaded.  Returns whether this converter can convert the object to the specified type.
        /// Parameters:
        /// context: An ITypeDescriptorContext that provides a format context. An ITypeDescriptorContext
        /// that provides a format context that can be used to extract additional information about
        /// the environment from which this converter is invoked.This parameter or properties of this parameter
        /// can be null if there is no additional context. 
        /// destinationType: A Type that represents the type you want to convert to.
        /// Returns: true if this converter can perform the conversion; otherwise, false.
        /// Exceptions: System.ArgumentNullException: The destinationType parameter is null.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
        {
            return (destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType));
        }

        /// <summary> Converts a gas to an InstanceDescriptor that calls its (gasType, crucibleTemperature)
        /// constructor, and any other value the default way.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            var gas = value as GasQuantified;
            if (destinationType == typeof(InstanceDescriptor) && gas != null)
                return new InstanceDescriptor(typeof(GasQuantified).GetConstructor(new[] { typeof(string), typeof(Temperature) }),
                                              new object[] { gas.GasType, gas.CrucibleTemperature });
            return base.ConvertTo(context, culture, value, destinationType);
        }
    
        /// <summary> Returns whether this converter can convert an object of one type to the type of this 
        /// converter.
        /// Parameters:
        /// context: An ITypeDescriptorContext that provides a format context.
        /// sourceType: A Type that represents the type you want to convert from.
        /// Returns: true if this converter can perform the conversion; otherwise, false.
        /// Exceptions: System.ArgumentNullException: The sourceType parameter is null.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
        {
            // No conversion from any source, string included, so the gas row cannot be typed into.
            // Its values change only through the expanded sub-properties.
            return false;
        }

        /// <summary> Overloaded. Converts the given object to another type. The most common 
        /// types to convert are expandable object types to and from string.
        /// Parameters:
        /// context: An ITypeDescriptorContext that provides a format context.
        /// culture: A CultureInfo object. If a null reference (Nothing in Visual Basic)
        /// is passed, the current culture is assumed.
        /// value: The Object to convert.
        /// destinationType: The Type to convert the value parameter to.
        /// propertyValues: 
        /// Returns: The converted Object.
        /// Exceptions: System.ArgumentNullException: One or more required parameters are null.
        /// System.ArgumentException: One or more required parameters are not valid.
        /// </summary>
        public override Object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues) 
        {
            // Rebuilds the gas from the grid's values, so the keys must match the property names.
            // A missing key reads as null from a non-generic IDictionary and gives a null field. A
            // value of another type throws InvalidCastException.
            if (propertyValues == null) 
                throw new ArgumentNullException("propertyValues");
               var gasType = (string) propertyValues["GasType"];
            var crucibleTemperature = (Temperature) propertyValues["CrucibleTemperature"];
            return new GasQuantified(gasType, crucibleTemperature);
        }
        /// <summary> Overloaded. Returns whether changing a value on this object requires a call to 
        /// CreateInstance() to create a new value, using the specified context. This method is automatically expandable.
        /// </summary>
        /// <summary_of value="context">An ITypeDescriptorContext that provides a format context.</summary_of>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) 
        {
            // False when there is no context or when the edited object is itself a GasQuantified.
            // In those cases edits go to that instance instead of a new one built by
            // CreateInstance.
            return (((context != null) && !typeof(GasQuantified).IsInstanceOfType(context.Instance)));
        }
        /// <summary> Overloaded. Returns a collection of properties for the type of value specified
        /// by the value parameter, using the specified context and list of attributes as a filter.
        /// Parameters:
        /// context: An ITypeDescriptorContext that provides a format context.
        /// value: An Object that specifies the type of array for which to get properties.
        /// attributes: An array of type Attribute that is used as a filter.
        /// Returns: A PropertyDescriptorCollection with the properties that are exposed for this data type,
        /// or null if there are no properties.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object value, Attribute[] attributes) 
        {
            // Lists the properties of GasQuantified itself, not of the value's runtime type.
            // GasType is shown before CrucibleTemperature instead of in alphabetical order.
            return TypeDescriptor.GetProperties(typeof(GasQuantified), attributes).Sort(
                new[] { "GasType", "CrucibleTemperature" }
                );
        }

        /// <summary> Overloaded. Returns whether this object supports properties, using the specified 
        /// context.This method is automatically expandable.
        /// Parameters:
        /// context: An ITypeDescriptorContext that provides a format context.
        /// Returns: true if TypeConverter.GetProperties(System.ComponentModel.ITypeDescriptorContext,System.Object)
        /// should be called to find the properties of this object; otherwise, false. 
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) 
        {
            return true;
        }
    }
}
