using System.Collections.Generic;

namespace Obrefen.VELVELIN.Infra.ThreadModel
{
    public class SplitUtils<T>
    {
        /// <summary>
        /// Splits every isolated queue into thread lists in proportion to its share of all queued
        /// items; no list mixes two queues.
        /// </summary>
        public static List<List<T>> SplitRemoveUnmixableLists(Dictionary<string, Queue<T>> _queueList,
            int availableThreads, int MaxElementsPerThread)
        {
            long totalSize = 0;
            Dictionary<string, long> tempSizeList = new Dictionary<string, long>();

            List<List<T>> splitResults = new List<List<T>>();

            foreach (string key in _queueList.Keys)
            {
                totalSize += _queueList[key].Count;
                tempSizeList.Add(key, _queueList[key].Count);
            }

            foreach (string key in _queueList.Keys)
            {
                // Rounded up, so the total can exceed availableThreads; with 3 and 1 items over 2
                // threads each key gets ceil(1.5)=2 and ceil(0.5)=1.
                int split = (int)System.Math.Ceiling((double)tempSizeList[key] / (double)totalSize * availableThreads);

                //Split this isolated groups items as best as possible over the available threads.
                List<List<T>> SplitList = SplitUtils<T>.SplitRemoveList(_queueList[key], split, MaxElementsPerThread);

                foreach (List<T> childList in SplitList)
                {
                    splitResults.Add(childList);
                }
            }

            return splitResults;
        }
        //Helper function that accepts a queue and smartly distributes the queued elements to a list of lists of size 'numBuckets'
        private static List<List<T>> SplitRemoveList(Queue<T> list, int numBuckets, int MaxElementsPerThread)
        {
            // Capped by MaxElementsPerThread, so items beyond numBuckets times the cap stay
            // queued; 10 items, 3 buckets, cap 2 give three lists of two, leaving 4.
            int elementsPerBucket = System.Math.Min(MaxElementsPerThread, (int)System.Math.Ceiling(1.0 * list.Count / numBuckets));

            List<List<T>> listOfLists = new List<List<T>>();

            for (int i = 0; i < numBuckets && list.Count > 0; i++)
            {
                var newList = new List<T>();

                for (int j = 0; j < elementsPerBucket && list.Count > 0; j++)
                {
                    newList.Add(list.Dequeue());
                }

                listOfLists.Add(newList);
            }
            return listOfLists;
        }
    }
}
