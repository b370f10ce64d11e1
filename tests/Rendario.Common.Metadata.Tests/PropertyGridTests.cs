/*
 * Checks how the metadata classes look in a property grid, working through TypeDescriptor the same
 * way the grid does. Caption turns a value into the text of its converter, Property finds a named
 * property descriptor, and StandardValues reads the drop-down list that a property offers. The
 * tests cover section captions, collections expanded into one row per item, values rebuilt from
 * their sub-properties or through an InstanceDescriptor, round trips to text for size, date and
 * XML, and the item types the collection editor offers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using Rendario.Common.Quantities;
using Xunit;

namespace Rendario.Common.Metadata.Tests
{
    public class PropertyGridTests
    {
        static string Caption(object value)
        {
            return TypeDescriptor.GetConverter(value).ConvertToString(value);
        }

        static PropertyDescriptor Property(object component, string name)
        {
            return TypeDescriptor.GetProperties(component)[name];
        }

        [Fact]
        public void SectionsShowCaptions()
        {
            var metadata = Sample.Metadata();
            // The metadata caption joins the type name with the sample's file name.
            Assert.Equal("Metadata: image.tif", Caption(metadata));
            Assert.Equal("Maker Instrument", Caption(metadata.Instrument));
            Assert.Equal("ScanningDetector: ETD", Caption(metadata.Detectors[0]));
            Assert.Equal("ImagingDetector: Camera", Caption(metadata.Detectors[1]));
            // The aperture caption shows its number, 2, and then its name, Objective.
            Assert.Equal("Aperture: 2 : Objective", Caption(metadata.Optics.Apertures[0]));
            Assert.Equal("Optics", Caption(metadata.Optics));
            // A converter that supports properties lets the grid expand the detector into its
            // fields.
            Assert.True(TypeDescriptor.GetConverter(metadata.Detectors[0]).GetPropertiesSupported());
        }

        [Fact]
        public void CollectionsExpandIntoOneRowPerItem()
        {
            var metadata = Sample.Metadata();
            var detectors = Property(metadata, "Detectors");
            // A collection's caption shows only how many items it holds.
            Assert.Equal("Count: 3", detectors.Converter.ConvertToString(metadata.Detectors));

            // Each row is named after its item's kind, and GetValue on the collection gives back
            // the item at that row's index.
            var rows = detectors.Converter.GetProperties(null, metadata.Detectors, null).Cast<PropertyDescriptor>().ToList();
            Assert.Equal(new[] { "ScanningDetector", "ImagingDetector", "AnalyticalDetector" }, rows.Select(row => row.DisplayName));
            Assert.Same(metadata.Detectors[1], rows[1].GetValue(metadata.Detectors));
            metadata.Detectors.RemoveAt(2);
            // The rows stay after their items are removed: once the third detector is gone, its
            // row has an empty name and does not throw.
            Assert.Equal("", rows[2].DisplayName);

            var gis = metadata.GasInjectionSystems[0];
            var gases = Property(gis, "Gases").Converter.GetProperties(null, gis.Gases, null);
            // A gas row adds the gas type to its name, so the second gas shows as Gas: W.
            Assert.Equal("Gas: W", gases[1].DisplayName);
            var shutters = TypeDescriptor.GetConverter(typeof(ShutterCollection)).GetProperties(null, ((ImagingDetectorQuantified)metadata.Detectors[1]).Shutters, null);
            // Shutter rows show only the kind, without the position.
            Assert.Equal("Shutter", shutters[0].DisplayName);
        }

        [Fact]
        public void StagePositionIsShownAsTextAndRecreatedFromItsProperties()
        {
            var settings = Sample.Metadata().StageSettings;
            var converter = Property(settings, "StagePosition").Converter;
            Assert.True(converter.GetCreateInstanceSupported());
            // The text gives each coordinate with its unit; StartsWith is used because the tilt
            // text follows.
            Assert.StartsWith("{X=0.001 m, Y=0.002 m, Z=0.003 m, R=0.5 rad", converter.ConvertToString(settings.StagePosition));

            var values = converter.GetProperties(settings.StagePosition).Cast<PropertyDescriptor>()
                .ToDictionary(p => p.Name, p => p.GetValue(settings.StagePosition));
            values["Z"] = new Length(0.004);
            // The current sub-property values go back in with only Z changed, so the rebuilt
            // position has the new Z while X and the tilt carry over.
            var position = (StagePositionQuantified)converter.CreateInstance(null, values);
            Assert.Equal(new Length(0.004), position.Z);
            Assert.Equal(new Length(0.001), position.X);
            Assert.Equal(new Angle(0.1), position.Tilt.Value.Alpha);

            var plain = (StagePosition)converter.CreateInstance(null, new Hashtable { { "X", 1.0 }, { "Y", 2.0 }, { "Z", 3.0 }, { "Rotation", 0.5 }, { "Tilt", null } });
            // Given plain doubles, the same converter builds a plain StagePosition, whose text has
            // no units and leaves out the null tilt.
            Assert.Equal("{X=1, Y=2, Z=3, R=0.5}", plain.ToString());
        }

        [Fact]
        public void NameListsOfferTheirValues()
        {
            var detector = new ScanningDetectorQuantified();
            Assert.Contains(nameof(SignalValues.BS), StandardValues(detector, "Signal"));
            // The list is not exclusive, so a signal name that is not on it can still be typed in.
            Assert.False(Property(detector, "Signal").Converter.GetStandardValuesExclusive());
            Assert.Contains(nameof(LabelTypeValues.Barcode), StandardValues(new Label(), "Type"));
            Assert.Contains(nameof(InstrumentClassValues.SEM), StandardValues(new InstrumentQuantified(), "InstrumentClass"));
            Assert.Contains("Bright-Field", new IlluminationTypeValuesConverter().GetStandardValues().Cast<string>());
            // The DetectorName list offers exactly one name.
            Assert.Single(StandardValues(detector, "DetectorName"), "Dual BSED");
        }

        [Fact]
        public void ValuesAreRecreatedFromTheirPropertiesAndForTheDesigner()
        {
            var converter = TypeDescriptor.GetConverter(typeof(ReferenceTransformation));
            var values = new Hashtable { { "M11", 2.0 }, { "M12", null }, { "M21", null }, { "M22", 2.0 }, { "OffsetX", null }, { "OffsetY", null }, { "Unit", null } };
            // Null entries in the table become null constructor arguments, and the result is
            // compared by value.
            Assert.Equal(new ReferenceTransformation(2, null, null, 2, null, null, null), converter.CreateInstance(null, values));

            var transformation = new ReferenceTransformation(1, 0, 0, 1, 0.5, -0.5, Unit.Meter);
            // Converting to an InstanceDescriptor and invoking it must rebuild a value equal to
            // the source, offsets and unit included.
            Assert.Equal(transformation, ((InstanceDescriptor)converter.ConvertTo(transformation, typeof(InstanceDescriptor))).Invoke());
            var gas = new GasQuantified("W", new Temperature(320));
            var created = (GasQuantified)((InstanceDescriptor)TypeDescriptor.GetConverter(gas).ConvertTo(gas, typeof(InstanceDescriptor))).Invoke();
            // The gas rebuilt through its descriptor keeps its crucible temperature of 320 K.
            Assert.Equal(new Temperature(320), created.CrucibleTemperature);
        }

        static string[] StandardValues(object component, string property)
        {
            return Property(component, property).Converter.GetStandardValues().Cast<string>().ToArray();
        }

        [Fact]
        public void DateSizeAndXmlGoToTextAndBack()
        {
            var scan = new ScanSettingsQuantified(new System.Drawing.Size(2048, 1536));
            var size = Property(scan, "ScanSize").Converter;
            // A size goes to text as width, comma and height, and the converter parses the same
            // form.
            Assert.Equal("2048, 1536", size.ConvertToInvariantString(scan.ScanSize));
            Assert.Equal(new System.Drawing.Size(640, 480), size.ConvertFromInvariantString("640, 480"));

            var core = new CoreQuantified();
            var date = Property(core, "FileDatetime").Converter;
            var when = new DateTime(2026, 3, 4, 5, 6, 7);
            Assert.Equal(when, date.ConvertFromInvariantString(date.ConvertToInvariantString(when)));
            Assert.Null(date.ConvertFromInvariantString(""));
            // Empty text gives a null date, and a null date gives empty text, so an unset date
            // survives a round trip.
            Assert.Equal("", date.ConvertToInvariantString(null));

            var section = new CustomSection("Viewer", "<View><Note>n</Note></View>");
            var xml = Property(section, "AnyXML").Converter;
            Assert.Equal("<View><Note>n</Note></View>", xml.ConvertToString(section.AnyXML));
            var node = (System.Xml.XmlNode)xml.ConvertFromString("<Other a=\"1\" />");
            Assert.Equal("1", node.Attributes["a"].Value);
            // Text that is only whitespace gives null, but malformed XML throws an XmlException
            // instead of returning null.
            Assert.Null(xml.ConvertFromString(" "));
            Assert.Throws<System.Xml.XmlException>(() => xml.ConvertFromString("<broken"));
        }

        /// <summary>
        /// This subclass makes the protected CreateNewItemTypes reachable so the test can read
        /// which item types the editor offers.
        /// </summary>
        class DetectorEditor : CustomCollectionEditor
        {
            public DetectorEditor(Type type) : base(type) { }
            public Type[] ItemTypes { get { return CreateNewItemTypes(); } }
        }

        [Fact]
        public void CollectionEditorOffersTheThreeDetectorKinds()
        {
            var editor = TypeDescriptor.GetEditor(typeof(DetectorCollection), typeof(System.Drawing.Design.UITypeEditor));
            Assert.IsType<CustomCollectionEditor>(editor);
            // The editor for detectors offers exactly these three types, in this order.
            Assert.Equal(new[] { typeof(AnalyticalDetectorQuantified), typeof(ImagingDetectorQuantified), typeof(ScanningDetectorQuantified) },
                new DetectorEditor(typeof(DetectorCollection)).ItemTypes);
            // The editor for custom sections offers only CustomSection.
            Assert.Equal(new[] { typeof(CustomSection) }, new DetectorEditor(typeof(CustomSectionCollection)).ItemTypes);
        }
    }
}
