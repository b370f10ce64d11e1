using System;

namespace Rendario.Common.Metadata
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// Offers the DetectorNameValues strings as suggestions, while still allowing any text.
    /// </summary>
    public class DetectorNameValuesConverter : StringConverter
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
            // Entries are the stored values such as "BM-Camera", each once, not the field names.
            FieldInfo[] fields = typeof(DetectorNameValues).GetFields(BindingFlags.Static | BindingFlags.Public);
            foreach (FieldInfo fi in fields)
            {
                if (!names.Contains(fi.GetValue(null)))
                    names.Add(fi.GetValue(null));
            }

            // Alphabetical order; fields added to the struct appear automatically in sorted
            // position.
            names.Sort();
            return new StandardValuesCollection(names);
        }
    }
}
