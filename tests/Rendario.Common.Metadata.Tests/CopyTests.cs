/*
 * Checks the two ways of duplicating metadata. Copy gives a deep copy that shares nothing with its
 * source. Clone gives a shallow copy that shares its parts, although a cloned list has its own
 * storage. Each test starts from Sample.Metadata(), and the assertions rely on its fixed values:
 * manufacturer Maker, detectors ETD and Camera, dwell time 1e-6 s, a GIS on Port B with gases Pt
 * and W, one PreSpecimen shutter, readout width 512, one aperture numbered 2, and one custom
 * section scoped Viewer.
 */
using System.Drawing;
using Rendario.Common.Quantities;
using Xunit;

namespace Rendario.Common.Metadata.Tests
{
    public class CopyTests
    {
        [Fact]
        public void CopyIsIndependentWithANewGuidAndCloneSharesSections()
        {
            var original = Sample.Metadata();

            var copy = (MetadataQuantified)original.Copy();
            copy.Instrument.Manufacturer = "Other";
            copy.Detectors[0].DetectorName = "Other";
            copy.ScanSettings.DwellTime = new Time(5);

            // Copy gives Core a new Guid, so the copy counts as a separate document, while other
            // Core fields such as ApplicationSoftware carry over.
            Assert.NotEqual(original.Core.Guid, copy.Core.Guid);
            Assert.Equal("Acquire", copy.Core.ApplicationSoftware);
            Assert.Equal("Maker", original.Instrument.Manufacturer);
            Assert.Equal("ETD", original.Detectors[0].DetectorName);
            Assert.Equal(new Time(1e-6), original.ScanSettings.DwellTime);

            var clone = (MetadataQuantified)original.Clone();
            // Clone shares Core and the detector list by reference, unlike Copy.
            Assert.Same(original.Core, clone.Core);
            Assert.Same(original.Detectors, clone.Detectors);
        }

        [Fact]
        public void PartCopiesAreIndependent()
        {
            var metadata = Sample.Metadata();
            var gis = metadata.GasInjectionSystems[0];
            var gisCopy = (GisQuantified)gis.Copy();
            gisCopy.Gases[0].GasType = "C";
            gisCopy.Gases.Add(new GasQuantified("H2O"));
            Assert.Equal("Pt", gis.Gases[0].GasType);
            // Adding a gas to the copy leaves the original with its two gases, so the gas list was
            // copied too, not just its items.
            Assert.Equal(2, gis.Gases.Count);
            Assert.Equal("Port B", gisCopy.PortName);
            // The result of Copy, used without a cast, still exposes PortName.
            Assert.Equal("Port B", gis.Copy().PortName);

            var imaging = (ImagingDetectorQuantified)metadata.Detectors[1];
            var imagingCopy = (ImagingDetectorQuantified)imaging.Copy();
            imagingCopy.Shutters.Add(new Shutter("PostSpecimen"));
            imagingCopy.ReadoutArea = new RectangleI { Width = 1, Height = 1 };
            Assert.Single(imaging.Shutters);
            Assert.Equal(512, imaging.ReadoutArea.Width);
            Assert.Equal("Camera", imagingCopy.DetectorName);

            var sections = metadata.CustomSections.Copy();
            sections.Add(new CustomSection("Other", "<Other/>"));
            Assert.Single(metadata.CustomSections);

            var properties = metadata.CustomProperties.Copy();
            properties[0].Properties.Add(new CustomProperty { Name = "Pan" });
            Assert.Single(metadata.CustomProperties[0].Properties);

            var apertures = metadata.Optics.Apertures.Copy();
            apertures.Add(new ApertureQuantified(3));
            Assert.Single(metadata.Optics.Apertures);

            // These fields are set before copying so that Copy is checked on a bool, an enum and
            // two quantity types.
            var eds = (AnalyticalDetectorQuantified)metadata.Detectors[2];
            eds.Enabled = true;
            eds.ShutterState = ShutterState.Closed;
            eds.OffsetEnergy = new Voltage(2);
            eds.ElectronicsNoise = new ElectronVolt(60);
            var edsCopy = (AnalyticalDetectorQuantified)eds.Copy();
            Assert.Equal(true, edsCopy.Enabled);
            Assert.Equal(ShutterState.Closed, edsCopy.ShutterState);
            Assert.Equal(new Voltage(2), edsCopy.OffsetEnergy);
            Assert.Equal(new ElectronVolt(60), edsCopy.ElectronicsNoise);
        }

        [Fact]
        public void ClonedListsHaveTheirOwnStorage()
        {
            var metadata = Sample.Metadata();
            var imaging = (ImagingDetectorQuantified)metadata.Detectors[1];
            ((ImagingDetectorQuantified)imaging.Clone()).Shutters.Add(new Shutter("PostSpecimen"));
            Assert.Single(imaging.Shutters);

            var shutters = imaging.Shutters.Clone();
            shutters[0] = new Shutter("PostSpecimen");
            // Replacing an entry by index in a cloned list leaves the source list as it was.
            Assert.Equal("PreSpecimen", imaging.Shutters[0].Position);

            var apertures = (ApertureCollection)metadata.Optics.Apertures.Clone();
            apertures[0] = new ApertureQuantified(3);
            Assert.Equal(2, metadata.Optics.Apertures[0].Number);

            var gases = metadata.GasInjectionSystems[0].Gases;
            var gasesClone = (GasCollection)gases.Clone();
            gasesClone[0] = new GasQuantified("C");
            Assert.Equal("Pt", gases[0].GasType);
            // A clone copies the list but not its items: an entry that was not replaced is the
            // same instance in both lists.
            Assert.Same(gases[1], gasesClone[1]);

            var sections = metadata.CustomSections.Clone();
            sections[0] = new CustomSection("Other", "<Other/>");
            Assert.Equal("Viewer", metadata.CustomSections[0].Scope);
        }
    }
}
