using System;
using Xunit;

namespace Rendario.Common.Metadata.Tests
{
    public class ValidationTests
    {
        [Fact]
        public void FullyPopulatedMetadataIsValid()
        {
            Exception exception;
            Assert.True(Sample.Metadata().IsValid(out exception), exception == null ? null : exception.Message);
            Assert.True(MetadataQuantified.Validate(new MetadataQuantified()));
        }

        [Fact]
        public void MissingRequiredValueIsNotValid()
        {
            var metadata = Sample.Metadata();
            metadata.Detectors[0].DetectorName = null;

            Exception exception;
            Assert.False(metadata.IsValid(out exception));
            Assert.Contains("DetectorName", exception.Message);
            Assert.False(MetadataQuantified.Validate(metadata));
        }
    }
}
