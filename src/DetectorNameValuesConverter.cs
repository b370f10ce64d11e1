using System;

namespace Rendario.Common.Metadata
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// Offers DetectorNameValues field names as suggestions, while still allowing any text.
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
            // Entries are field names such as "BM_Camera", not the stored value "BM-Camera".
            FieldInfo[] fields = typeof(DetectorNameValues).GetFields(BindingFlags.Static | BindingFlags.Public);
            foreach (FieldInfo fi in fields)
            {
                names.Add(fi.Name);
            }

            // Alphabetical order; fields added to the struct appear automatically in sorted
            // position.
            names.Sort();
            return new StandardValuesCollection(names);
        }
    }
}
