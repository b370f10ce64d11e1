using System;

namespace Rendario.Common.Metadata
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// Offers InstrumentModelValues field names as suggestions, while still allowing any text.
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
            // Entries are field names such as "Titan_80_300", not the value "Titan-80-300".
            FieldInfo[] fields = typeof(InstrumentModelValues).GetFields(BindingFlags.Static | BindingFlags.Public);
            foreach (FieldInfo fi in fields)
            {
                names.Add(fi.Name);
            }

            // Sorted with default string comparison, not in declaration order.
            names.Sort();
            return new StandardValuesCollection(names);
        }
    }
}
