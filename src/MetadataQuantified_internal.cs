namespace Rendario.Common.Metadata
{
    using System.Xml.Schema;
    using Rendario.Common.Metadata.Interfaces;
}
