/*
 * Gives a string property in a property grid a drop-down of the sorted names of the public static
 * fields of SignalValues, while still letting the user type any other text.
 */
using System;

namespace Rendario.Common.Metadata
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.ComponentModel;

    /// <summary>
    /// Offers SignalValues field names as suggestions, while still allowing any text.
    /// </summary>
    public class SignalValuesConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // False makes the list a suggestion only, so values not in SignalValues are accepted.
            return false;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList names = new ArrayList();
            // Constants count as static fields, so both constants and static readonly fields are
            // listed.
            FieldInfo[] fields = typeof(SignalValues).GetFields(BindingFlags.Static | BindingFlags.Public);
            foreach (FieldInfo fi in fields)
            {
                names.Add(fi.Name);
            }

            // Sorting by name puts the suggestions in alphabetical order, not declaration order.
            names.Sort();
            return new StandardValuesCollection(names);
        }
    }
}
