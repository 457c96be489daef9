using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Obrefen.Scheduler;
using Obrefen.SchedulerDB;
using Xunit;

namespace SchedulerTests
{
    /// <summary>Task class the scheduler runs: records what wakeUp received.</summary>
    public class RecordingTask
    {
        public static readonly ConcurrentQueue<string> Calls = new ConcurrentQueue<string>();

        public void wakeUp(string param, string name)
        {
            string line = (param ?? "<null>") + "|" + (name ?? "<null>");
            string outFile = Environment.GetEnvironmentVariable("GARVEVIA_OUT");
            if (outFile != null)
                File.WriteAllText(outFile, line);
            Calls.Enqueue(line);
        }
    }

    public class SchedulerTests
    {
        private static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(SchedulerTests).Assembly.CodeBase).LocalPath);

        static SchedulerTests()
        {
            // The event table is on SQL Server, which can't run here: the event's updates go to this
            // address, fail at once and are logged, as they are when the database is down.
            DatabaseFactory.ConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=Scheduler;User ID=s;Password=s;Connect Timeout=1";
        }

        private static ScheduledEvent NewEvent(string name, IntervalEnum type, long interval, DateTime next)
        {
            ScheduledEvent ev = new ScheduledEvent();
            ev.EventID = Math.Abs(name.GetHashCode());
            ev.Name = name;
            ev.PoolID = 1;
            ev.AssemblyName = typeof(RecordingTask).Assembly.GetName().Name;
            ev.ClassName = typeof(RecordingTask).FullName;
            ev.IntervalType = type;
            ev.Interval = interval;
            ev.NextScheduledTime = next;
            ev.InvokeOnRestart = true;
            return ev;
        }

        internal static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < until)
                Thread.Sleep(50);
            return condition();
        }

        // The job: a pool fires its due event, in this process and through GarveVia.exe; the task
        // gets the event's parameter and name, and the event's next time moves on by its interval.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PoolFiresDueEvent(bool outOfProcess)
        {
            string name = "Nightly Export_" + outOfProcess;
            string outFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            Environment.SetEnvironmentVariable("GARVEVIA_OUT", outFile);
            BradaVia.pathGarveVia = Path.Combine(Bin, "GarveVia.exe");

            ScheduledEvent ev = NewEvent(name, IntervalEnum.Hourly, 2, DateTime.Now.AddSeconds(-1));
            ev.WakeupParam = "site one_a";
            DateTime scheduled = ev.NextScheduledTime;

            var term = new AutoResetEvent(false);
            var pool = new Obrefen.Scheduler.ThreadPool(term, new AutoResetEvent(false), false, outOfProcess);
            pool.PoolID = 1;
            pool.NumThreads = 1;
            pool.eventList.Add(ev);
            pool.Start();
            try
            {
                Assert.True(WaitFor(() => ev.NextScheduledTime > scheduled && !ev.IsRunning, 30));
                string expected = "site one_a|" + name;
                if (outOfProcess)
                    Assert.Equal(expected, File.ReadAllText(outFile));
                else
                    Assert.Contains(expected, RecordingTask.Calls);
                Assert.Equal(scheduled.AddHours(2), ev.NextScheduledTime);
            }
            finally
            {
                term.Set();
                Assert.True(WaitFor(() => !pool.IsAlive, 10));
                File.Delete(outFile);
            }
        }

        // Next wake time: repeating events step from the old time by whole intervals to the first
        // time after now (missed runs are skipped); minute events count from now; None and Once keep
        // their time.
        [Theory]
        [InlineData(IntervalEnum.Hourly, 3, -10 * 60, 2 * 60)]
        [InlineData(IntervalEnum.Daily, 1, -36 * 60, 12 * 60)]
        [InlineData(IntervalEnum.Weekly, 1, -60, 7 * 24 * 60 - 60)]
        [InlineData(IntervalEnum.Minutes, 15, -60, 15)]
        [InlineData(IntervalEnum.SleepMinutes, 5, 30, 5)]
        [InlineData(IntervalEnum.Once, 1, -60, -60)]
        [InlineData(IntervalEnum.None, 1, -60, -60)]
        public void NextWakeTime(IntervalEnum type, long interval, int oldOffsetMinutes, int expectedOffsetMinutes)
        {
            DateTime now = DateTime.Now;
            ScheduledEvent ev = NewEvent("calc", type, interval, now.AddMinutes(oldOffsetMinutes));

            ev.CalculateNextWakeTime(false);

            TimeSpan diff = ev.NextScheduledTime - now.AddMinutes(expectedOffsetMinutes);
            Assert.True(diff.Duration() < TimeSpan.FromSeconds(5), ev.NextScheduledTime + " vs " + now.AddMinutes(expectedOffsetMinutes));
        }

        // Monthly steps follow the calendar: 31 January plus one month is the end of February.
        [Fact]
        public void MonthlyStepsByCalendarMonth()
        {
            ScheduledEvent ev = NewEvent("monthly", IntervalEnum.Monthly, 1, new DateTime(2031, 1, 31, 2, 0, 0));
            // a time in the future is still moved on by one interval
            ev.CalculateNextWakeTime(false);
            Assert.Equal(new DateTime(2031, 2, 28, 2, 0, 0), ev.NextScheduledTime);
        }

        // A run-once event whose time is still ahead keeps its schedule.
        [Fact]
        public void RunOnceKeepsFutureSchedule()
        {
            DateTime next = DateTime.Now.AddHours(5);
            ScheduledEvent ev = NewEvent("once", IntervalEnum.Hourly, 1, next);
            ev.RunOnceWithoutSchedule = true;
            ev.CalculateNextWakeTime(false);
            Assert.Equal(next, ev.NextScheduledTime);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(-5)]
        public void IntervalMustBePositive(long interval)
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new ScheduledEvent().Interval = interval);
        }

        // Wild cards: "-name" selects by suffix, "name-" by prefix; Add refuses a second event with
        // the same id.
        [Fact]
        public void EventListLookups()
        {
            ScheduledEvents list = new ScheduledEvents();
            Assert.True(list.Add(NewEvent("Import-Discovery", IntervalEnum.Daily, 1, DateTime.Now)));
            Assert.True(list.Add(NewEvent("Status-Discovery", IntervalEnum.Daily, 1, DateTime.Now)));
            Assert.True(list.Add(NewEvent("Import-Accounts", IntervalEnum.Daily, 1, DateTime.Now)));
            Assert.False(list.Add(NewEvent("Import-Accounts", IntervalEnum.Daily, 1, DateTime.Now)));

            Assert.Equal(2, list.GetEvents("-Discovery").Count);
            Assert.Equal(2, list.GetEventsByPrefix("Import-").Count);
            Assert.Null(list.GetEvent("import-accounts"));
        }
    }
}
