using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Obrefen.Cloud.CommonVPClient;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Task;

namespace Obrefen.Cloud.JobSubmission.AzureIOTHub
{
    /// <summary>
    /// Runs single release jobs and batch messages on two separate background tasks, each draining
    /// its own queue in arrival order, so a slow batch never holds up single jobs.
    /// </summary>
    public class AzureIotHubCallScheduler
    {
        private const string LOG_SOURCE = "AzureIoTHub";
        private const string LOG_CATEGORY = "IoTHub";

        private readonly ConcurrentQueue<JobReleaseContext> _taskQueue;
        private System.Threading.Tasks.Task _dequeueTask;

        private readonly ConcurrentQueue<BatchJobReleaseMessage> _batchJobTaskQueue;
        private System.Threading.Tasks.Task _dequeueBatchJobTask;
        private string _cloudWebServiceUrl;

        public AzureIotHubCallScheduler()
        {
            _taskQueue = new ConcurrentQueue<JobReleaseContext>();
            _batchJobTaskQueue = new ConcurrentQueue<BatchJobReleaseMessage>();
        }

        public void Run()
        {
            // The lock keeps two callers from both seeing a finished task and starting two drain
            // loops over the same queue.
            lock (_taskQueue)
            {
                // A new loop starts only when none exists or the last one has ended; while one is
                // running, the item just queued is picked up by that loop.
                if (IsTaskFinished())
                {
                    _dequeueTask = new System.Threading.Tasks.Task(RunSchedule);
                    _dequeueTask.Start();
                }
            }
        }

        public void Enqueue(JobReleaseContext workItem)
        {
            ClientLogger.Log($"Enqueue work item:{workItem.SerializeToLog()}",
                LOG_SOURCE, ClientLogLevel.Debug, LOG_CATEGORY);
            _taskQueue.Enqueue(workItem);
            Run();
        }

        private bool IsTaskFinished()
        {
            return _dequeueTask == null ||
                   _dequeueTask.Status == TaskStatus.Canceled ||
                   _dequeueTask.Status == TaskStatus.Faulted ||
                   _dequeueTask.Status == TaskStatus.RanToCompletion;
        }

        private bool TryDequeueWorkItem(out JobReleaseContext workItem)
        {
            lock (_taskQueue)
            {
                if (_taskQueue.TryDequeue(out workItem))
                {
                    return true;
                }
                _dequeueTask = null;
                return false;
            }
        }

        private void RunSchedule()
        {
            JobReleaseContext workItem;
            // The loop ends as soon as the queue is empty, which is why every enqueue calls Run to
            // restart it.
            while (TryDequeueWorkItem(out workItem))
            {

                ClientLogger.Log($"Process work item:{workItem.SerializeToLog()}", 
                    LOG_SOURCE, ClientLogLevel.Debug, LOG_CATEGORY);

                // Catching here keeps one failing job from ending the loop and stranding the items
                // behind it.
                try
                {
                    JobReleaseTask.ReleaseJobToDevice(workItem);
                }
                catch (Exception e)
                {
                    ClientLogger.Log($"faile to process work item:{workItem.SerializeToLog()}" +
                                     $" with error:{e.Message}-{e.StackTrace}", 
                        LOG_SOURCE, ClientLogLevel.Error, LOG_CATEGORY);
                }

                // The returned task is not awaited, so this line adds no pause between items.
                System.Threading.Tasks.Task.Delay(10).ConfigureAwait(false);
            }
        }

        public void RunBatchJob()
        {
            lock (_batchJobTaskQueue)
            {
                if (IsBatchJobTaskFinished())
                {
                    // The service URL is read once per drain loop and used for every batch that
                    // loop handles.
                    _cloudWebServiceUrl = LocalUser.GetCloudServiceUrl();
                    _dequeueBatchJobTask = new System.Threading.Tasks.Task(RunBatchJobSchedule);
                    _dequeueBatchJobTask.Start();
                }
            }
        }

        private bool IsBatchJobTaskFinished()
        {
            return _dequeueBatchJobTask == null ||
                   _dequeueBatchJobTask.Status == TaskStatus.Canceled ||
                   _dequeueBatchJobTask.Status == TaskStatus.Faulted ||
                   _dequeueBatchJobTask.Status == TaskStatus.RanToCompletion;
        }

        private bool TryDequeueBatchJobMessage(out BatchJobReleaseMessage batchJobMessage)
        {
            lock (_batchJobTaskQueue)
            {
                if (_batchJobTaskQueue.TryDequeue(out batchJobMessage))
                {
                    return true;
                }
                _dequeueBatchJobTask = null;
                return false;
            }
        }

        private void RunBatchJobSchedule()
        {
            BatchJobReleaseMessage batchJobMessage;
            while (TryDequeueBatchJobMessage(out batchJobMessage))
            {
                // Assumes each batch holds at least one job; an empty Jobs array throws here,
                // outside the try, and faults the loop.
                ClientLogger.Log($"Start process batch message:[job1={batchJobMessage.Jobs[0].SerializeToLog()}][total={batchJobMessage.Jobs.Length}]",
                    LOG_SOURCE, ClientLogLevel.Debug, LOG_CATEGORY);

                try
                {
                    new BatchJobMessagePrintTask(batchJobMessage, _cloudWebServiceUrl).print();

                    ClientLogger.Log($"Finish batch message:[job1={batchJobMessage.Jobs[0].SerializeToLog()}][total={batchJobMessage.Jobs.Length}]",
                        LOG_SOURCE, ClientLogLevel.Debug, LOG_CATEGORY);
                }
                catch (Exception e)
                {
                    ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.AzureIotHub, e,
                        $"failed to batch message:[job1={batchJobMessage.Jobs[0].SerializeToLog()}][total={batchJobMessage.Jobs.Length}]",
                        LOG_CATEGORY);
                }
                
                System.Threading.Tasks.Task.Delay(10).ConfigureAwait(false);
            }
        }

        public void EnqueueBatchJob(BatchJobReleaseMessage message)
        {
            // An empty Jobs array throws here, before the message is queued.
            ClientLogger.Log("Enqueue batch message:[job1=" +
                message.Jobs[0].SerializeToLog() +"]",
                LOG_SOURCE, ClientLogLevel.Debug, LOG_CATEGORY);
           
            _batchJobTaskQueue.Enqueue(message);
            RunBatchJob();
        }
    }
}
