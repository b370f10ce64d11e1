/*
 * Sample.Metadata builds a new MetadataQuantified on every call and fills every section with fixed
 * values. Guid and FileDate are public, so tests can compare the values they read back against
 * them. Because each call returns its own document, a test that changes it (such as clearing a
 * detector name) does not affect any other test.
 */
using System;
using System.Drawing;
using Rendario.Common;
using Rendario.Common.Quantities;

namespace Rendario.Common.Metadata.Tests
{
    /// <summary>
    /// Builds a metadata document with every section the round trip covers.
    /// </summary>
    static class Sample
    {
        public static readonly Guid Guid = new Guid("3f2504e0-4f89-11d3-9a0c-0305e82c3301");
        /// <summary>
        /// UTC kind, so it matches a read value after ToUniversalTime without an offset shift.
        /// </summary>
        public static readonly DateTime FileDate = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Utc);

        public static MetadataQuantified Metadata()
        {
            // The same FileDate is also used as the acquisition time below.
            var metadata = new MetadataQuantified(new CoreQuantified(Guid, "Acquire", "1.2") { FileDatetime = FileDate, FileName = "image.tif" });
            metadata.Instrument.Manufacturer = "Maker";
            metadata.Instrument.InstrumentModel = "Model 7";
            metadata.Acquisition.ColumnType = "Column A";
            metadata.Acquisition.BeamType = BeamType.Electron;
            metadata.Acquisition.AcquisitionDatetime = FileDate;
            metadata.Optics.Apertures.Add(new ApertureQuantified(2, ApertureNameValues.Objective, ApertureType.Cicular, new Length(3e-5), 1));
            metadata.EnergyFilterSettings.EnergyShift = new ElectronVolt(1.5);
            metadata.StageSettings = new StageSettingsQuantified(new StagePositionQuantified(
                new Length(0.001), new Length(0.002), new Length(0.003), new Angle(0.5), new TiltQuantified(new Angle(0.1), new Angle(-0.2))));
            // A ScanSize of 1024 by 768 matches the ImageSize of the binary result.
            metadata.ScanSettings = new ScanSettingsQuantified(new Size(1024, 768)) { DwellTime = new Time(1e-6), ScanArea = new RectangleI { X = 8, Y = 8, Width = 100, Height = 50 } };
            // Detectors are added as scanning, imaging, analytical; tests index them 0, 1 and 2,
            // and the validation tests clear the DetectorName at index 0.
            metadata.Detectors.Add(new ScanningDetectorQuantified { DetectorName = "ETD", DetectorType = "SE", Gain = new Magnitude(3.5), GridVoltage = new Voltage(250) });
            // Its single Rolling, PreSpecimen shutter serializes to the exact self-closing text
            // that the empty-element round-trip test searches for and replaces.
            metadata.Detectors.Add(new ImagingDetectorQuantified("Camera", "CCD", new PointUInt(2, 2), new RectangleI { X = 1, Y = 2, Width = 512, Height = 256 }, new Time(0.5),
                new ShutterCollection { new Shutter(ShutterType.Rolling, ShutterPositionValues.PreSpecimen) }, DarkGainCorrectionType.DarkGain));
            metadata.Detectors.Add(new AnalyticalDetectorQuantified("EDS", "SDD", new ElectronVolt(5)) { LiveTime = new Time(30) });
            // The constructor supplies the first gas, "Pt"; "W" is appended as the second gas.
            var gis = new GisQuantified(2, "Port B", NeedleState.Inserted, "Pt");
            gis.Gases.Add(new GasQuantified("W", new Temperature(320)));
            metadata.GasInjectionSystems.Add(gis);
            metadata.BinaryResult = new BinaryResultQuantified(AcquisitionUnit.Pixel, CompositionType.Single, "ETD")
            {
                PixelSize = new Point<Quantity>(new Length(1e-9), new Length(2e-9)),
                ImageSize = new PointUInt(1024, 768),
                AcquisitionArea = new RectangleR(0.1, 0.2, 0.5, 0.25),
                ReferenceTransformation = new ReferenceTransformation(1, 0, 0, 1, 0.5, -0.5, Unit.Meter)
            };
            metadata.Labels.Add(new Label { Type = LabelTypeValues.Barcode, Value = "B-123" });
            metadata.Labels.Add(new Label { Type = LabelTypeValues.RFID, Value = "R-9" });
            var group = new CustomPropertyCollection("Viewer");
            group.Properties.Add(new CustomProperty { Name = "Zoom", Value = "2.5", Datatype = RawDatatype.Double });
            metadata.CustomProperties.Add(group);
            // The section content is given as a raw XML string and is compared by its OuterXml
            // after reading.
            metadata.CustomSections.Add(new CustomSection("Viewer", "<View zoom=\"2\"><Note>n</Note></View>"));
            return metadata;
        }
    }
}
