using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Obrefen.VELVELIN.Infra.ThreadModel;
using Xunit;

namespace Obrefen.VELVELIN.Infra.ThreadModel.Tests
{
    public class ThreadModelTests
    {
        // Items of one queue id never share a thread list with another id's, each list holds at
        // most the cap, and items beyond buckets x cap stay queued.
        [Theory]
        [InlineData(new[] { 3, 1 }, 2, 10, new[] { 2, 1, 1 }, 0)]
        [InlineData(new[] { 10 }, 3, 2, new[] { 2, 2, 2 }, 4)]
        [InlineData(new[] { 4, 4 }, 4, 10, new[] { 2, 2, 2, 2 }, 0)]
        public void SplitKeepsQueuesApartAndHonoursCap(int[] queueSizes, int threads, int cap, int[] expectedSizes, int leftQueued)
        {
            var queues = new Dictionary<string, Queue<string>>();
            for (int q = 0; q < queueSizes.Length; q++)
            {
                var queue = new Queue<string>();
                for (int i = 0; i < queueSizes[q]; i++) queue.Enqueue("q" + q + "-" + i);
                queues.Add("q" + q, queue);
            }

            List<List<string>> lists = SplitUtils<string>.SplitRemoveUnmixableLists(queues, threads, cap);

            Assert.Equal(expectedSizes, lists.Select(l => l.Count).ToArray());
            foreach (var list in lists)
                Assert.Single(list.Select(item => item.Split('-')[0]).Distinct());
            Assert.Equal(leftQueued, queues.Values.Sum(q => q.Count));
        }

        private class Worker : ThreadManagerWorker<List<int>>
        {
            public static int Sum;
            public Worker(List<int> items) : base(items) { }
            public override void OnStart() { Interlocked.Add(ref Sum, InputParam.Sum()); }
            public override void StopGently() { }
        }

        private class WorkerFactory : ThreadManagerWorkerFactory<List<int>>
        {
            public override ThreadManagerWorker<List<int>> CreateWorker(List<int> data) { return new Worker(data); }
            public override void SetAdditionalSettings(object settings) { }
        }

        private class Manager : ThreadManager<List<int>>
        {
            public override int GetNumAvailableThreads() { return 2 - GetRunningThreads(); }
            public override int GetMaxElementsPerThread() { return 2; }
            public override bool ThreadError(Guid threadId, Exception ex) { return true; }
            protected override ThreadManagerWorkerFactory<List<int>> WorkerFactory { get { return new WorkerFactory(); } }
        }

        // Items added while threads are busy are queued and handed out by the bucket's own loop;
        // every item is worked once and the manager ends with no running threads.
        [Fact]
        public void BucketRunsEveryItemOnce()
        {
            Worker.Sum = 0;
            var bucket = new BucketBase<int>(new Manager(), ex => true);
            bucket.Start();
            for (int i = 1; i <= 6; i++) bucket.AddItem(i, i % 2 == 0 ? "even" : "odd");

            DateTime until = DateTime.Now.AddSeconds(10);
            while (!bucket.WorkDone && DateTime.Now < until) Thread.Sleep(50);
            bucket.StopGently();

            Assert.True(bucket.WorkDone);
            Assert.Equal(21, Worker.Sum);
        }
    }
}
