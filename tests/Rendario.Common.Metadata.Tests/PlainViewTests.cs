/*
 * Checks that the plain interfaces, IMetadata and its parts, read and write the same storage as
 * the quantified classes. A double set through a plain interface is stored as a quantity in the
 * property's unit and read back as a double. Null passes through in both directions and clears the
 * stored value. The second test relies on Sample.Metadata() values such as gain 3.5, exposure 0.5,
 * the readout area and the aperture diameter. The third checks that each collection enumerates the
 * very same items through either of its interfaces.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;
using Rendario.Common.Quantities;
using Xunit;

namespace Rendario.Common.Metadata.Tests
{
    public class PlainViewTests
    {
        [Fact]
        public void PlainValuesBecomeQuantitiesAndBack()
        {
            var metadata = new MetadataQuantified();
            IMetadata plain = metadata;

            plain.ScanSettings.DwellTime = 2e-6;
            plain.ScanSettings.ScanArea = new System.Drawing.Rectangle(1, 2, 30, 40);
            // The tilt is given only an alpha value, and its null beta must stay null after
            // conversion (see the Beta check below).
            plain.StageSettings.StagePosition = new StagePosition(0.1, 0.2, 0.3, 0.4, new Tilt(0.05, null));
            plain.StageSettings.HolderTemperature = 77;

            Assert.Equal(new Time(2e-6), metadata.ScanSettings.DwellTime);
            Assert.Equal(40, metadata.ScanSettings.ScanArea.Value.Height);
            var position = metadata.StageSettings.StagePosition;
            Assert.Equal(new Length(0.2), position.Y);
            Assert.Equal(new Angle(0.4), position.Rotation);
            Assert.Equal(new Angle(0.05), position.Tilt.Value.Alpha);
            Assert.Null(position.Tilt.Value.Beta);
            // The plain value 77 is stored with the unit K, so the unit comes from the property,
            // not from the caller.
            Assert.Equal("K", metadata.StageSettings.HolderTemperature.Unit.Symbol);

            metadata.ScanSettings.FrameTime = new Time(0.25);
            Assert.Equal(0.25, plain.ScanSettings.FrameTime);
            var back = plain.StageSettings.StagePosition;
            Assert.Equal(0.3, back.Z);
            Assert.Equal(0.05, back.Tilt.Value.Alpha);

            plain.ScanSettings.DwellTime = null;
            plain.StageSettings.HolderTemperature = null;
            Assert.Null(metadata.ScanSettings.DwellTime);
            Assert.Null(plain.StageSettings.HolderTemperature);
            // LineTime was never set, so the plain view reads null rather than NaN.
            Assert.Null(plain.ScanSettings.LineTime);
        }

        [Fact]
        public void DetectorsAndResultThroughThePlainView()
        {
            var metadata = Sample.Metadata();
            IMetadata plain = metadata;

            var scanning = (IScanningDetector)plain.Detectors[0];
            // Both range ends become Angle values, and the plain getter gives back the doubles 0.1
            // and 0.3.
            scanning.CollectionAngleRange = new Range { Begin = 0.1, End = 0.3 };
            Assert.Equal(3.5, scanning.Gain);
            Assert.Equal(new Angle(0.3), ((ScanningDetectorQuantified)scanning).CollectionAngleRange.Value.End);
            Assert.Equal(0.1, scanning.CollectionAngleRange.Value.Begin);
            // Setting the range to null clears the stored range instead of keeping the old ends.
            scanning.CollectionAngleRange = null;
            Assert.Null(((ScanningDetectorQuantified)scanning).CollectionAngleRange);

            var imaging = (IImagingDetector)plain.Detectors[1];
            imaging.ScintillatorPixelSize = new Point(5e-6, 6e-6);
            // A System.Drawing.Point of 4, 2 is stored as PointUInt(4, 2).
            imaging.Binning = new System.Drawing.Point(4, 2);
            Assert.Equal(new Length(6e-6), ((ImagingDetectorQuantified)imaging).ScintillatorPixelSize.Value.Y);
            Assert.Equal(new PointUInt(4, 2), ((ImagingDetectorQuantified)imaging).Binning);
            Assert.Equal(0.5, imaging.ExposureTime);
            // The sample's readout area comes back through the plain view as a
            // System.Drawing.Rectangle.
            Assert.Equal(new System.Drawing.Rectangle(1, 2, 512, 256), imaging.ReadoutArea);

            var analytical = (IAnalyticalDetector)plain.Detectors[2];
            Assert.Equal(5, analytical.Dispersion);
            analytical.LiveTime = null;
            Assert.Null(((AnalyticalDetectorQuantified)analytical).LiveTime);

            Assert.Equal(new Point(1e-9, 2e-9), plain.BinaryResult.PixelSize);
            // The acquisition area is read as a System.Windows.Rect, and setting it to null clears
            // it.
            Assert.Equal(new Rect(0.1, 0.2, 0.5, 0.25), plain.BinaryResult.AcquisitionArea);
            plain.BinaryResult.AcquisitionArea = null;
            Assert.Null(metadata.BinaryResult.AcquisitionArea);

            IAperture aperture = metadata.Optics.Apertures[0];
            aperture.PositionOffset = new Point(1e-4, -1e-4);
            Assert.Equal(3e-5, aperture.Diameter);
            // A negative offset keeps its sign, so the stored Y is -1e-4 m.
            Assert.Equal(new Length(-1e-4), metadata.Optics.Apertures[0].PositionOffset.Value.Y);

            var gis = plain.GasInjectionSystems[0];
            Assert.Equal(320, gis.Gases[1].CrucibleTemperature);
            gis.NeedleTemperature = 300;
            Assert.Equal(new Temperature(300), metadata.GasInjectionSystems[0].NeedleTemperature);
        }

        [Fact]
        public void CollectionsCopyIntoListsOfTheirInterfaces()
        {
            var metadata = Sample.Metadata();
            var gis = metadata.GasInjectionSystems[0];
            var aperture = metadata.Optics.Apertures[0];

            // The List constructor enumerates the collection through each interface, and every
            // entry must be the same instance, not a wrapper or a copy.
            Assert.Same(metadata.Detectors[2], new List<IDetector>(metadata.Detectors)[2]);
            Assert.Same(metadata.Detectors[2], new List<IDetectorQuantified>(metadata.Detectors)[2]);
            Assert.Same(gis.Gases[1], new List<IGas>(gis.Gases)[1]);
            Assert.Same(gis.Gases[1], new List<IGasQuantified>(gis.Gases)[1]);
            Assert.Same(gis, new List<IGis>(metadata.GasInjectionSystems)[0]);
            Assert.Same(gis, new List<IGisQuantified>(metadata.GasInjectionSystems)[0]);
            Assert.Same(aperture, new List<IAperture>(metadata.Optics.Apertures)[0]);
            Assert.Same(aperture, new List<IApertureQuantified>(metadata.Optics.Apertures)[0]);
        }
    }
}
