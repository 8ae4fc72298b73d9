using System;
using System.Collections.Generic;

namespace Thorlabs.TELDEVIA.ZalsaTia
{
    /// <summary>
    /// This is a queue that will average values pushed onto it.
    /// 
    /// The queue for averaging is based on a FIFO queue, so that as new values are added, they will
    /// replace the oldest of the values the queue is holding for averaging. 
    /// </summary> 
    public class AveragingQueue
    {
        /// <summary>
        /// Upper bound on how many readings are kept. Once it is reached, each push drops the
        /// oldest reading.
        /// </summary>
        private int MaxQueueSize;
        // Queue of values that we will have a lock on
        Queue<double> InternalQueue;
        /// <summary>
        /// Guards the queue, the cached average and the dirty flag together, so a push and a read
        /// never interleave.
        /// </summary>
        private object QueueLock;
        private double AverageValue;
        /// <summary>
        /// True when the queue has changed since the average was last computed. GetAverage only
        /// sums again when this is set.
        /// </summary>
        bool IsAverageDirty;

        public AveragingQueue(int maxSize)
        {
            MaxQueueSize = maxSize;
            // A negative maxSize makes the Queue constructor throw. With maxSize 0, every push is
            // dequeued at once, so GetAverage always returns 0.0.
            InternalQueue = new Queue<double>(maxSize);
            AverageValue = 0.0;
            IsAverageDirty = false;
            QueueLock = new object();
        }

        /// <summary>
        /// Pushes the item onto the queue 
        /// </summary>
        /// <param name="item">item to push onto the queue</param>
        public void PushItem(double item)
        {
            lock (QueueLock)
            {
                InternalQueue.Enqueue(item);
                // Enqueue comes before the trim, so the queue briefly holds MaxQueueSize + 1
                // items. For example, with a size of 3, pushing 1, 2, 3, 4 leaves 2, 3, 4.
                if (InternalQueue.Count > MaxQueueSize)
                {
                    InternalQueue.Dequeue();
                }
                // Marks the cache stale so the next GetAverage sums again instead of returning the
                // old mean.
                IsAverageDirty = true;
            }
        }

        /// <summary>
        /// returns the average of the queue.
        /// </summary>
        /// <returns>Average as a double</returns>
        public double GetAverage()
        {
            lock (QueueLock)
            {
                // Update 
                if (IsAverageDirty)
                {
                    // compute the mean
                    if (InternalQueue.Count > 0)
                    {
                        // Sum the contents of the queue
                        double queueSum = 0.0;
                        foreach (double value in InternalQueue)
                        {
                            queueSum += value;
                        }

                        // Example: a queue holding 2, 3, 4 gives 9 / 3 = 3.0. Count is greater
                        // than zero here, so there is no division by zero.
                        AverageValue = queueSum / InternalQueue.Count;
                        IsAverageDirty = false;
                    }
                    else
                    {
                        // An empty queue reports 0.0 and leaves the dirty flag set. The stale
                        // AverageValue is never returned until new items arrive.
                        return 0.0;
                    }
                }
                return AverageValue;
            }
        }

        /// <summary>
        /// Resets the queue to an empty state
        /// </summary>
        public void Reset()
        {
            lock (QueueLock)
            {
                InternalQueue.Clear();
                // After a reset, GetAverage hits the empty branch and returns 0.0 rather than the
                // previous mean.
                IsAverageDirty = true; // invalidate the cache
            }
        }
    }
}
