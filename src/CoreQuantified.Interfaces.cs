using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Xml.Serialization;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.DataTypes;
using Rendario.Common.Metadata.Interfaces.Quantified;
using Rendario.Common.Quantities;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// Core file properties of a result. Every setter raises PropertyChanged through
    /// OnPropertyChanged, and XmlSerializer writes the class as the XML type "Core". Each property
    /// has a ShouldSerialize{Name} method that XmlSerializer and the property grid find by name, so
    /// renaming a property means renaming its method too.
    /// </summary>
    public partial class CoreQuantified : INotifyPropertyChanged, ICoreQuantified,ICore
    {
    }
}
