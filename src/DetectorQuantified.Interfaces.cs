#pragma warning disable 1591

namespace Rendario.Common.Metadata
{
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Rendario.Common.Metadata.Interfaces.DataTypes;

    /// <remarks/>
    public abstract partial class DetectorQuantified
        : INotifyPropertyChanged, Rendario.Common.Metadata.Interfaces.Quantified.IDetectorQuantified
    {
    }
}
#pragma warning restore 1591
