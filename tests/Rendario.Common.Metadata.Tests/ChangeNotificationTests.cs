/*
 * Checks that setters on the metadata classes raise PropertyChanged with their own property name,
 * and only when the value really changes. Record subscribes a fresh list to a source and returns
 * it, so each assertion sees only the names raised after that subscription. Each setter is called
 * twice with the same value, and the second call must raise nothing. The last block sets one
 * shared CustomSectionCollection on two different parts, and each part must report the change only
 * to its own listeners.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Rendario.Common.Quantities;
using Xunit;

namespace Rendario.Common.Metadata.Tests
{
    public class ChangeNotificationTests
    {
        /// <summary>
        /// The handler is never removed, so earlier lists keep receiving events; each block reads
        /// only the list it has just made.
        /// </summary>
        static List<string> Record(INotifyPropertyChanged source)
        {
            var names = new List<string>();
            source.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            return names;
        }

        [Fact]
        public void SettersRaiseTheirOwnNameOncePerChange()
        {
            var metadata = new MetadataQuantified();
            var names = Record(metadata);
            var sections = new CustomSectionCollection();
            var instrument = new InstrumentQuantified();
            metadata.CustomSections = sections;
            metadata.CustomSections = sections;
            metadata.Instrument = instrument;
            metadata.Instrument = instrument;
            Assert.Equal(new[] { "CustomSections", "Instrument" }, names);

            var scan = metadata.ScanSettings;
            names = Record(scan);
            scan.DwellTime = new Time(1e-6);
            // This is a new Time instance with an equal value, and it must raise nothing, so the
            // setter compares values by equality and not by reference.
            scan.DwellTime = new Time(1e-6);
            scan.ScanSize = new System.Drawing.Size(10, 10);
            scan.ScanSize = new System.Drawing.Size(10, 10);
            Assert.Equal(new[] { "DwellTime", "ScanSize" }, names);

            names = Record(instrument);
            instrument.Manufacturer = "Maker";
            instrument.Manufacturer = "Maker";
            Assert.Equal(new[] { "Manufacturer" }, names);

            var detector = new ScanningDetectorQuantified();
            var gis = new GisQuantified();
            var detectorNames = Record(detector);
            var gisNames = Record(gis);
            detector.CustomSections = sections;
            gis.CustomSections = sections;
            detector.GridVoltage = new Voltage(5);
            detector.GridVoltage = new Voltage(5);
            Assert.Equal(new[] { "CustomSections", "GridVoltage" }, detectorNames);
            // The GIS heard only its own CustomSections change, not the detector's GridVoltage.
            Assert.Equal(new[] { "CustomSections" }, gisNames);
        }
    }
}
