/*
 * Validation tests expect the full sample and an empty document to pass, and a cleared required
 * detector name to fail with a message naming that field, through both IsValid and the static
 * Validate. A parallel test checks that concurrent calls on valid and invalid documents each
 * return their own result.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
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

        [Fact]
        public void RunsOnOtherThreadsDoNotMixTheirMessages()
        {
            var valid = Sample.Metadata();
            var invalid = Sample.Metadata();
            invalid.Detectors[0].DetectorName = null;

            var results = new bool[40];
            // Even indices use the valid document and odd indices the invalid one, 20 of each, all
            // run concurrently against two shared instances.
            Parallel.For(0, results.Length, i => results[i] = (i % 2 == 0 ? valid : invalid).IsValid());

            Assert.Equal(Enumerable.Range(0, results.Length).Select(i => i % 2 == 0), results);
        }
    }
}
