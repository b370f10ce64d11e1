using System;

namespace Rendario.Common.Metadata
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.ComponentModel;

    /// <summary>
    /// Offers the GasTypeValues strings as suggestions, while still allowing any text.
    /// </summary>
    public class GasTypeValuesConverter : StringConverter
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
            // Entries are the spaced values such as "Platinum Deposition", not the field names.
            FieldInfo[] fields = typeof(GasTypeValues).GetFields(BindingFlags.Static | BindingFlags.Public);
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
