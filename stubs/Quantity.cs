// Stand-in for the outside quantity library (Rendario.Common.Quantities), which can't be had here.
// Written from the callers in src/: only the members they use.
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Rendario.Common.Quantities
{
    /// <summary>
    /// A unit, known by its symbol. Two units are equal when their symbols are.
    /// </summary>
    public struct Unit
    {
        public static readonly Unit None = new Unit("");
        public static readonly Unit Meter = new Unit("m");
        public static readonly Unit Radian = new Unit("rad");

        private readonly string symbol;

        public Unit(string symbol)
        {
            this.symbol = symbol;
        }

        public string Symbol
        {
            get { return symbol ?? string.Empty; }
        }

        public static bool operator ==(Unit a, Unit b)
        {
            return a.Symbol == b.Symbol;
        }

        public static bool operator !=(Unit a, Unit b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Unit && (Unit)obj == this;
        }

        public override int GetHashCode()
        {
            return Symbol.GetHashCode();
        }

        public override string ToString()
        {
            return Symbol;
        }
    }

    /// <summary>
    /// A number in a unit. Written to XML as the number, with the unit's symbol in a "unit"
    /// attribute when it has one.
    /// </summary>
    public class Quantity : IXmlSerializable
    {
        public Quantity() : this(double.NaN, Unit.None) { }

        public Quantity(double value, Unit unit)
        {
            Value = value;
            Unit = unit;
        }

        public double Value { get; private set; }

        public Unit Unit { get; private set; }

        public static explicit operator double(Quantity quantity)
        {
            return quantity == null ? double.NaN : quantity.Value;
        }

        public static implicit operator double?(Quantity quantity)
        {
            return quantity == null ? (double?)null : quantity.Value;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Quantity;
            return other != null && other.Value.Equals(Value) && other.Unit == Unit;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode() ^ Unit.GetHashCode();
        }

        public override string ToString()
        {
            return Unit.Symbol.Length == 0 ? Value.ToString() : Value + " " + Unit.Symbol;
        }

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            Unit = new Unit(reader.GetAttribute("unit"));
            Value = XmlConvert.ToDouble(reader.ReadElementContentAsString());
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            if (Unit.Symbol.Length > 0)
                writer.WriteAttributeString("unit", Unit.Symbol);
            writer.WriteString(XmlConvert.ToString(Value));
        }
    }

    public class Length : Quantity
    {
        public Length() { }
        public Length(double value) : base(value, Unit.Meter) { }
    }

    public class Time : Quantity
    {
        public Time() { }
        public Time(double value) : base(value, new Unit("s")) { }
    }

    public class Voltage : Quantity
    {
        public Voltage() { }
        public Voltage(double value) : base(value, new Unit("V")) { }
    }

    public class Angle : Quantity
    {
        public Angle() { }
        public Angle(double value) : base(value, Unit.Radian) { }
    }

    public class Temperature : Quantity
    {
        public Temperature() { }
        public Temperature(double value) : base(value, new Unit("K")) { }
    }

    public class Magnitude : Quantity
    {
        public Magnitude() { }
        public Magnitude(double value) : base(value, new Unit("dB")) { }
    }

    public class ElectronVolt : Quantity
    {
        public ElectronVolt() { }
        public ElectronVolt(double value) : base(value, new Unit("eV")) { }
    }

    public class Frequency : Quantity
    {
        public Frequency() { }
        public Frequency(double value) : base(value, new Unit("Hz")) { }
    }

    public class SolidAngle : Quantity
    {
        public SolidAngle() { }
        public SolidAngle(double value) : base(value, new Unit("sr")) { }
    }

    public static class DimensionDescriptors
    {
        public static class QuantityDimensionCache
        {
            /// <summary>
            /// A new quantity of the class whose unit matches, else a plain Quantity.
            /// </summary>
            public static Quantity QuantityFrom(Quantity quantity)
            {
                switch (quantity.Unit.Symbol)
                {
                    case "m": return new Length(quantity.Value);
                    case "s": return new Time(quantity.Value);
                    case "V": return new Voltage(quantity.Value);
                    case "rad": return new Angle(quantity.Value);
                    case "K": return new Temperature(quantity.Value);
                    case "dB": return new Magnitude(quantity.Value);
                    case "eV": return new ElectronVolt(quantity.Value);
                    case "Hz": return new Frequency(quantity.Value);
                    case "sr": return new SolidAngle(quantity.Value);
                    default: return new Quantity(quantity.Value, quantity.Unit);
                }
            }
        }
    }
}
