/*
 * Property-grid converters for the metadata collections. The abstract base gives a collection a
 * "Count: n" caption and builds one row per item, and each subclass only supplies the row type,
 * which is the matching collection property descriptor. Supporting another collection takes one
 * more subclass that casts to that collection and returns its descriptor.
 */
namespace Rendario.Common.Metadata
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Expands a collection in a property grid into one row per item. Each row is the collection's
    /// own property descriptor for that index; the collapsed caption gives the number of items.
    /// </summary>
    public abstract class ItemCollectionConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Any ICollection gets the count caption, e.g. three detectors show "Count: 3"; other
            // values or destination types fall through to the base converter.
            if (destinationType == typeof(string) && value is ICollection)
            {
                return string.Format("Count: {0}", ((ICollection)value).Count);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// The attributes filter is ignored, so every item gets a row. The value must implement
        /// ICollection or the cast throws, and an empty collection yields an empty set of rows.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var collection = (ICollection)value;
            var properties = new PropertyDescriptor[collection.Count];
            for (int index = 0; index < properties.Length; index++)
            {
                // Rows are built in index order from 0 to Count-1, so the grid lists items in
                // collection order.
                properties[index] = CreateItemDescriptor(value, index);
            }
            return new PropertyDescriptorCollection(properties);
        }

        /// <summary>
        /// The row for the item at index.
        /// </summary>
        protected abstract PropertyDescriptor CreateItemDescriptor(object collection, int index);
    }

    public class DetectorCollectionConverter : ItemCollectionConverter
    {
        protected override PropertyDescriptor CreateItemDescriptor(object collection, int index)
        {
            // Each subclass casts to its own collection type, so pairing a converter with a
            // different collection throws InvalidCastException when the rows are built.
            return new DetectorCollectionPropertyDescriptor((DetectorCollection)collection, index);
        }
    }

    public class GasCollectionConverter : ItemCollectionConverter
    {
        protected override PropertyDescriptor CreateItemDescriptor(object collection, int index)
        {
            return new GasCollectionPropertyDescriptor((GasCollection)collection, index);
        }
    }

    public class GasInjectionSystemCollectionConverter : ItemCollectionConverter
    {
        protected override PropertyDescriptor CreateItemDescriptor(object collection, int index)
        {
            return new GasInjectionSystemCollectionPropertyDescriptor((GasInjectionSystemCollection)collection, index);
        }
    }

    public class ApertureCollectionConverter : ItemCollectionConverter
    {
        protected override PropertyDescriptor CreateItemDescriptor(object collection, int index)
        {
            return new ApertureCollectionPropertyDescriptor((ApertureCollection)collection, index);
        }
    }

    public class CustomSectionCollectionConverter : ItemCollectionConverter
    {
        protected override PropertyDescriptor CreateItemDescriptor(object collection, int index)
        {
            return new CustomSectionCollectionPropertyDescriptor((CustomSectionCollection)collection, index);
        }
    }

    public class ShutterCollectionConverter : ItemCollectionConverter
    {
        protected override PropertyDescriptor CreateItemDescriptor(object collection, int index)
        {
            return new ShutterCollectionPropertyDescriptor((ShutterCollection)collection, index);
        }
    }
}
