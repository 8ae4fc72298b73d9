/*
 * Checks that the queue averages only its newest readings and that Reset brings the average back
 * to zero.
 */
using Xunit;

namespace Thorlabs.TELDEVIA.ZalsaTia.Tests
{
    public class AveragingQueueTests
    {
        [Fact]
        public void AveragesOnlyTheLastReadingsAndResetsToZero()
        {
            var queue = new AveragingQueue(3);
            queue.PushItem(1);
            queue.PushItem(2);
            Assert.Equal(1.5, queue.GetAverage());

            queue.PushItem(3);
            queue.PushItem(4);
            // Pushing 4 drops 1, leaving (2+3+4)/3 = 3.
            Assert.Equal(3.0, queue.GetAverage());

            queue.Reset();
            Assert.Equal(0.0, queue.GetAverage());
        }
    }
}
