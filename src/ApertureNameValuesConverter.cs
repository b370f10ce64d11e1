/*
 * Gives a string property a sorted drop-down built from the public static fields of
 * ApertureNameValues. Returning true for supported and false for exclusive shows the list but
 * still accepts typed text that is not in it.
 */
namespace Rendario.Common.Metadata
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.ComponentModel;

    public class ApertureNameValuesConverter : StringConverter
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
            FieldInfo[] fields = typeof(ApertureNameValues).GetFields(BindingFlags.Static | BindingFlags.Public);
            foreach (FieldInfo fi in fields)
            {
                // Adds the field's name, not its stored value, so renaming a field changes the
                // listed entry.
                names.Add(fi.Name);
            }

            names.Sort();
            return new StandardValuesCollection(names);
        }
    }
}
