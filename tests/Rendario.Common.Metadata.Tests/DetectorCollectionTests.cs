/*
 * Checks that DetectorCollection keeps one list behind its IList<IDetector> and
 * IList<IDetectorQuantified> views. An item added, inserted or removed through either view shows
 * up through the other at the same index. The GetFirst lookups return the first detector of each
 * kind in list order, or null when the list has none.
 */
using System.Collections.Generic;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;
using Xunit;

namespace Rendario.Common.Metadata.Tests
{
    public class DetectorCollectionTests
    {
        [Fact]
        public void DetectorsAreAddedRemovedAndFoundThroughEachView()
        {
            var detectors = new DetectorCollection();
            Assert.Null(detectors.GetFirstScanningDetector());
            Assert.Null(detectors.GetFirstImagingDetector());
            Assert.Null(detectors.GetFirstAnalyticalDetector());

            var first = new ScanningDetectorQuantified { DetectorName = "ETD" };
            var second = new ScanningDetectorQuantified { DetectorName = "TLD" };
            var imaging = new ImagingDetectorQuantified { DetectorName = "Camera" };
            ((IList<IDetector>)detectors).Add(first);
            ((IList<IDetectorQuantified>)detectors).Add(imaging);
            ((IList<IDetector>)detectors).Insert(1, second);

            Assert.Same(first, detectors.GetFirstScanningDetector());
            Assert.Same(imaging, detectors.GetFirstImagingDetector());
            Assert.Null(detectors.GetFirstAnalyticalDetector());
            Assert.Equal(1, ((IList<IDetectorQuantified>)detectors).IndexOf(second));
            Assert.Same(second, ((IList<IDetector>)detectors)[1]);

            Assert.True(((IList<IDetectorQuantified>)detectors).Remove(first));
            Assert.True(((IList<IDetector>)detectors).Remove(imaging));
            // With ETD removed, TLD becomes the first scanning detector, and no imaging detector
            // is left.
            Assert.Same(second, detectors.GetFirstScanningDetector());
            Assert.Null(detectors.GetFirstImagingDetector());
            Assert.Equal(new IDetector[] { second }, (IEnumerable<IDetector>)detectors);
        }
    }
}
