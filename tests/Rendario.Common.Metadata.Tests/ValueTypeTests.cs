/*
 * Tests for value types: explicit conversions between RectangleR and WPF Rect, including null; the
 * unit rule for ReferenceTransformation and its survival through serialization; and the text form
 * of StagePosition. They also show how a NaN rotation and a null tilt value print differently.
 */
using System;
using System.Windows;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Quantities;
using Xunit;

namespace Rendario.Common.Metadata.Tests
{
    public class ValueTypeTests
    {
        [Fact]
        public void RectangleRConvertsToAndFromRect()
        {
            var rectangle = (RectangleR)new Rect(0.1, 0.2, 0.3, 0.4);
            Assert.Equal(0.3, (double)rectangle.Width);
            Assert.Equal(new Rect(0.1, 0.2, 0.3, 0.4), (Rect)rectangle);
            // A null RectangleR? converts to a null Rect? instead of throwing.
            Assert.Null((Rect?)(RectangleR?)null);
        }

        [Fact]
        public void ReferenceTransformationAcceptsMeterOrRadianOnly()
        {
            var result = new BinaryResultQuantified();
            result.ReferenceTransformation = new ReferenceTransformation(2, 0, 0, 2, 1, 1, Unit.Radian);
            // Only metre or radian is accepted, and the rejected set leaves the earlier radian
            // transformation in place.
            Assert.Throws<ArgumentException>(() => result.ReferenceTransformation = new ReferenceTransformation(1, 0, 0, 1, 0, 0, new Unit("s")));
            Assert.Equal(Unit.Radian, result.ReferenceTransformation.Unit);

            var metadata = new MetadataQuantified { BinaryResult = result };
            var read = MetadataQuantified.Deserialize(metadata.Serialize()).BinaryResult.ReferenceTransformation;
            Assert.Equal(result.ReferenceTransformation, read);
        }

        [Fact]
        public void StagePositionText()
        {
            Assert.Equal("{X=1, Y=2, Z=3, R=4}", new StagePosition(1, 2, 3, 4).ToString());
            // A null tilt value still prints its key, with nothing after the equals sign.
            Assert.Equal("{X=1, Y=2, Z=3, R=4, TiltA=0.5, TiltB=}", new StagePosition(1, 2, 3, 4, new Tilt(0.5, null)).ToString());
            // A NaN rotation drops the R entry completely.
            Assert.Equal("{X=1, Y=2, Z=3, TiltA=0.5, TiltB=0.25}", new StagePosition(1, 2, 3, double.NaN, 0.5, 0.25).ToString());

            var metadata = Sample.Metadata();
            ((IMetadata)metadata).StageSettings.StagePosition = new StagePosition(0.1, 0.2, 0.3, double.NaN);
            Assert.Equal("{X=0.1 m, Y=0.2 m, Z=0.3 m}", metadata.StageSettings.StagePosition.ToString());
            ((IMetadata)metadata).StageSettings.StagePosition = new StagePosition(0.1, 0.2, 0.3, 0.5, 0.1, 0.2);
            Assert.Equal("{X=0.1 m, Y=0.2 m, Z=0.3 m, R=0.5 rad, TiltA=0.1 rad, TiltB=0.2 rad}", metadata.StageSettings.StagePosition.ToString());
        }
    }
}
