#pragma warning disable 1591

namespace Rendario.Common.Metadata
{
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Collections;
    using System.Xml.Schema;
    using Rendario.Common.Metadata.Interfaces;
    using Rendario.Common.Metadata.Interfaces.Quantified;
    using System.Drawing.Design;

    /// <remarks/>
    public partial class DetectorCollection : System.Collections.Generic.List<DetectorQuantified>
        , IDetectorCollectionQuantified
    {
    }
}
#pragma warning restore 1591
