using System;

namespace Rendario.Common.Metadata
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.ComponentModel;

    /// <summary>
    /// Offers the IlluminationTypeValues strings as suggestions, while still allowing any text.
    /// </summary>
    public class IlluminationTypeValuesConverter : StringConverter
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
            // Entries are the values such as "Bright-Field", not the field names.
            FieldInfo[] fields = typeof(IlluminationTypeValues).GetFields(BindingFlags.Static | BindingFlags.Public);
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
