using System;
using System.Globalization;
using System.Threading;
using Obrefen.CWW.CWWLib;
using Xunit;

namespace CWWLibTests
{
    /// <summary>
    /// The task runner's parameter check and the print agent's date reading, on plain input.
    /// </summary>
    public class AsyncWorkerAndAgentDateTests
    {
        [Fact]
        public void TaskWithAnUnknownMethodIsRefusedAsAParameterError()
        {
            var worker = new AsyncWorkerObject();
            int taskID = 0;

            var status = worker.StartNewAsyncTask(new object(), null, null, "NoSuchMethod",
                new AsyncTaskInfo("UnknownMethodTask", "en-US", "", true), ref taskID, new object[0]);

            Assert.Equal(AsyncWorkerObject.TaskStatus.ParameterError, status);
        }

        [Fact]
        public void AgentDateIsReadMonthFirstOnADayFirstServer()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");

                Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5),
                    PrintAgentProperties.ParseCustomDateTimeString("1/2/2020 3:4:5", ""));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }
    }
}
