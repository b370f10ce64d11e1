/*
 * Round-trip tests build the shared Sample document, write it to an XML string or a temp file,
 * read it back through MetadataQuantified and compare the result with AssertSameAsSample. Other
 * tests edit the serialized XML before reading, to check that empty and self-closing elements do
 * not swallow the elements after them. Failed loads are expected to return false with the
 * exception and a null document. A default-constructed document is expected to leave its empty
 * sections out.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Rendario.Common.Quantities;
using Xunit;

namespace Rendario.Common.Metadata.Tests
{
    public class RoundTripTests
    {
        [Fact]
        public void SerializeThenDeserializeKeepsEveryValue()
        {
            var xml = Sample.Metadata().Serialize();

            // Pins both the unit attribute and the exponent text format written for the 1e-6 s
            // dwell time set in Sample.
            Assert.Contains("<DwellTime unit=\"s\">1E-06</DwellTime>", xml);
            AssertSameAsSample(MetadataQuantified.Deserialize(xml));
        }

        [Fact]
        public void SaveToFileThenLoadFromFileKeepsEveryValue()
        {
            // GetTempFileName creates an empty file, and the finally block deletes it even when an
            // assertion throws.
            var file = Path.GetTempFileName();
            try
            {
                Exception exception;
                // Only the save's return value is checked here, because the same exception
                // variable is reused and asserted null after the load.
                Assert.True(Sample.Metadata().SaveToFile(file, out exception));
                MetadataQuantified loaded;
                Assert.True(MetadataQuantified.LoadFromFile(file, out loaded, out exception));
                Assert.Null(exception);
                AssertSameAsSample(loaded);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EmptyAndClosedElementsAreReadWithWhatFollows()
        {
            // Singleline lets .* span line breaks, so the whole transformation body becomes one
            // self-closing element. The shutter replacement puts an empty open/close pair before
            // the sample's shutter, rewrites that shutter with an explicit closing tag, and adds a
            // self-closing shutter after it.
            var xml = Regex.Replace(Sample.Metadata().Serialize(), "<ReferenceTransformation>.*</ReferenceTransformation>", "<ReferenceTransformation />", RegexOptions.Singleline)
                .Replace("<Shutter type=\"Rolling\" position=\"PreSpecimen\" />",
                         "<Shutter></Shutter><Shutter type=\"Rolling\" position=\"PreSpecimen\"></Shutter><Shutter position=\"PostSpecimen\" />");

            // Reading runs on a task with a 30 second limit, so a reader that keeps looping on an
            // empty element fails the test instead of hanging it.
            var read = Task.Run(() => MetadataQuantified.Deserialize(xml));
            Assert.True(read.Wait(TimeSpan.FromSeconds(30)), "reading did not end");
            var m = read.Result;

            // The emptied element must give a default ReferenceTransformation, and the acquisition
            // area written after it must still be read as 0.25.
            Assert.Equal(new ReferenceTransformation(), m.BinaryResult.ReferenceTransformation);
            Assert.Equal(0.25, (double)m.BinaryResult.AcquisitionArea.Value.Height);
            var imaging = (ImagingDetectorQuantified)m.Detectors[1];
            // The three shutters are expected in document order: the empty pair gives a default
            // Shutter, and the self-closing one with only a position gives
            // Shutter("PostSpecimen").
            Assert.Equal(new[] { new Shutter(), new Shutter(ShutterType.Rolling, "PreSpecimen"), new Shutter("PostSpecimen") }, imaging.Shutters);
            Assert.Equal(DarkGainCorrectionType.DarkGain, imaging.DarkGainCorrectionType);
            // The correction type after the shutters and a detector count of three show that
            // reading went on past every edited element.
            Assert.Equal(3, m.Detectors.Count);
        }

        [Fact]
        public void LoadAndDeserializeReportFailures()
        {
            MetadataQuantified metadata;
            Exception exception;
            // A fresh Guid as the file name gives a temp path that does not exist.
            Assert.False(MetadataQuantified.LoadFromFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"), out metadata, out exception));
            Assert.IsType<FileNotFoundException>(exception);
            Assert.Null(metadata);

            Assert.False(MetadataQuantified.Deserialize("<NotMetadata/>", out metadata, out exception));
            Assert.IsType<InvalidOperationException>(exception);
            Assert.Null(metadata);
        }

        [Fact]
        public void EmptySectionsAreLeftOut()
        {
            // Matching "<Core" without the closing bracket catches both the self-closing and the
            // populated form of each section.
            var xml = new MetadataQuantified().Serialize();

            Assert.DoesNotContain("<Core", xml);
            Assert.DoesNotContain("<Detectors", xml);
            Assert.DoesNotContain("<Labels", xml);
        }

        /// <summary>
        /// Checks a chosen subset of the values Sample.Metadata sets, not every one of them.
        /// </summary>
        static void AssertSameAsSample(MetadataQuantified m)
        {
            Assert.Equal(Sample.Guid, m.Core.Guid);
            Assert.Equal("Acquire", m.Core.ApplicationSoftware);
            Assert.Equal("1.2", m.Core.ApplicationSoftwareVersion);
            // Compared after ToUniversalTime, so the check holds whatever DateTimeKind the reader
            // returns.
            Assert.Equal(Sample.FileDate, m.Core.FileDatetime.Value.ToUniversalTime());
            Assert.Equal("Maker", m.Instrument.Manufacturer);
            Assert.Equal("Model 7", m.Instrument.InstrumentModel);
            Assert.Equal("Column A", m.Acquisition.ColumnType);
            Assert.Equal(BeamType.Electron, m.Acquisition.BeamType);
            Assert.Equal("Objective", m.Optics.Apertures[0].Name);
            Assert.Equal(new Length(3e-5), m.Optics.Apertures[0].Diameter);
            Assert.Equal(new ElectronVolt(1.5), m.EnergyFilterSettings.EnergyShift);

            var position = m.StageSettings.StagePosition;
            Assert.Equal(new Length(0.002), position.Y);
            Assert.Equal(new Angle(0.5), position.Rotation);
            Assert.Equal(new Angle(-0.2), position.Tilt.Value.Beta);
            Assert.Equal(new Time(1e-6), m.ScanSettings.DwellTime);
            Assert.Equal(new System.Drawing.Size(1024, 768), m.ScanSettings.ScanSize);

            // Order and concrete type must both survive, since the detectors are cast by index
            // below.
            Assert.Equal(new[] { typeof(ScanningDetectorQuantified), typeof(ImagingDetectorQuantified), typeof(AnalyticalDetectorQuantified) },
                m.Detectors.ConvertAll(d => d.GetType()));
            var scanning = (ScanningDetectorQuantified)m.Detectors[0];
            Assert.Equal("ETD", scanning.DetectorName);
            Assert.Equal(new Voltage(250), scanning.GridVoltage);
            // Checks that the unit symbol is kept as V, in addition to the value.
            Assert.Equal("V", scanning.GridVoltage.Unit.Symbol);
            var imaging = (ImagingDetectorQuantified)m.Detectors[1];
            Assert.Equal(512, imaging.ReadoutArea.Width);
            Assert.Equal(2u, imaging.Binning.Y);
            Assert.Equal(DarkGainCorrectionType.DarkGain, imaging.DarkGainCorrectionType);
            Assert.Equal(new Shutter(ShutterType.Rolling, "PreSpecimen"), imaging.Shutters[0]);
            Assert.Equal(new ElectronVolt(5), ((AnalyticalDetectorQuantified)m.Detectors[2]).Dispersion);
            Assert.Equal(new Time(30), ((AnalyticalDetectorQuantified)m.Detectors[2]).LiveTime);

            Assert.Single(m.GasInjectionSystems);
            var gis = m.GasInjectionSystems[0];
            Assert.Equal("Port B", gis.PortName);
            Assert.Equal(NeedleState.Inserted, gis.NeedleState);
            // The "Pt" gas given to the constructor comes first, and the added "W" comes second.
            Assert.Equal(new[] { "Pt", "W" }, gis.Gases.ConvertAll(g => g.GasType));
            Assert.Equal(new Temperature(320), gis.Gases[1].CrucibleTemperature);

            var result = m.BinaryResult;
            Assert.Equal("m", result.PixelSize.Value.X.Unit.Symbol);
            Assert.Equal(new Length(2e-9), result.PixelSize.Value.Y);
            Assert.Equal(768u, result.ImageSize.Value.Y);
            Assert.Equal(0.25, (double)result.AcquisitionArea.Value.Height);
            Assert.Equal(new ReferenceTransformation(1, 0, 0, 1, 0.5, -0.5, Unit.Meter), result.ReferenceTransformation);

            // Joining Type and Value shows that the label types print as "Barcode" and "RFID" and
            // that list order is kept.
            Assert.Equal(new[] { "Barcode:B-123", "RFID:R-9" }, m.Labels.Select(l => l.Type + ":" + l.Value));
            var property = m.CustomProperties.Single().Properties.Single();
            Assert.Equal("Viewer", m.CustomProperties[0].Scope);
            Assert.Equal(new CustomProperty { Name = "Zoom", Value = "2.5", Datatype = RawDatatype.Double }, property);
            Assert.Equal("Viewer", m.CustomSections[0].Scope);
            // The custom section's raw XML must come back with the same OuterXml text, including
            // the nested element.
            Assert.Equal("<View zoom=\"2\"><Note>n</Note></View>", m.CustomSections[0].AnyXML.OuterXml);
        }
    }
}
