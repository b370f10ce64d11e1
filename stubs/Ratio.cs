// Stand-in for the outside portable-types library, which can't be had here.
// Written from the callers in src/: only the members they use.
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Rendario.Base.PortableTypes;

namespace Rendario.Base.PortableTypes
{
    /// <summary>
    /// A plain number; written to XML as its content.
    /// </summary>
    public abstract class RatioBase : IXmlSerializable
    {
        protected RatioBase(double value)
        {
            Value = value;
        }

        public double Value { get; private set; }

        public static explicit operator double(RatioBase ratio)
        {
            return ratio == null ? double.NaN : ratio.Value;
        }

        public static implicit operator double?(RatioBase ratio)
        {
            return ratio == null ? (double?)null : ratio.Value;
        }

        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == GetType() && ((RatioBase)obj).Value.Equals(Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            Value = XmlConvert.ToDouble(reader.ReadElementContentAsString());
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            writer.WriteString(XmlConvert.ToString(Value));
        }
    }
}

namespace Rendario.Common
{
    public class Ratio : RatioBase
    {
        public Ratio() : base(double.NaN) { }
        public Ratio(double value) : base(value) { }

        public static implicit operator Ratio(double value)
        {
            return new Ratio(value);
        }
    }

    public class RatioPlusMinus : RatioBase
    {
        public RatioPlusMinus() : base(double.NaN) { }
        public RatioPlusMinus(double value) : base(value) { }
    }

    public struct PointUInt
    {
        public PointUInt(uint x, uint y) : this()
        {
            X = x;
            Y = y;
        }

        public uint X { get; set; }

        public uint Y { get; set; }
    }

    public struct PointRatioPlusMinus
    {
        public RatioPlusMinus X { get; set; }

        public RatioPlusMinus Y { get; set; }
    }
}

namespace Rendario.Common.Types
{
    public static class Categories
    {
        public const string Optional = "Optional";
    }
}
