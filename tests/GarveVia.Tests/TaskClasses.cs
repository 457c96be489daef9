using System;
using System.IO;

namespace GarveViaTests
{
    /// <summary>Task class for the runs: writes what wakeUp received to the file named by GARVEVIA_OUT.</summary>
    public class RecordingTask
    {
        public void wakeUp(string param, string name)
        {
            File.WriteAllText(Environment.GetEnvironmentVariable("GARVEVIA_OUT"),
                (param ?? "<null>") + "|" + (name ?? "<null>"));
        }
    }

    /// <summary>Task class whose wakeUp fails.</summary>
    public class FailingTask
    {
        public void wakeUp(string param)
        {
            throw new InvalidOperationException("task failed");
        }
    }

    /// <summary>Task class with no wakeUp method.</summary>
    public class TaskWithoutWakeUp
    {
    }
}
