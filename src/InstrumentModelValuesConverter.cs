using System;

namespace Rendario.Common.Metadata
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// Offers the InstrumentModelValues strings as suggestions, while still allowing any text.
    /// </summary>
    public class InstrumentModelValuesConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
			return false;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList names = new ArrayList();
            // Entries are the values such as "Titan-80-300", not the field names.
            FieldInfo[] fields = typeof(InstrumentModelValues).GetFields(BindingFlags.Static | BindingFlags.Public);
            foreach (FieldInfo fi in fields)
            {
                names.Add(fi.GetValue(null));
            }

            // Sorted with default string comparison, not in declaration order.
            names.Sort();
            return new StandardValuesCollection(names);
        }
    }
}
