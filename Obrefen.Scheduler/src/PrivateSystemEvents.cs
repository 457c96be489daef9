using System;
using System.Diagnostics;
using System.Threading;

namespace Obrefen.Scheduler
{
    /// <summary>
    /// Raises SystemTimeChanged when the wall clock is set or moves to or from daylight saving
    /// time. Every few seconds the clock is compared with the elapsed time measured since the last
    /// look; a difference beyond the tolerance, or a new UTC offset, is a time change.
    /// </summary>
    public class PrivateSystemEvents
    {
        private static readonly TimeSpan CheckInterval = TimeSpan.FromSeconds(10);
        private static readonly TimeSpan Tolerance = TimeSpan.FromSeconds(5);

        private readonly object sync = new object();
        private Timer timer;
        private Stopwatch elapsed;
        private DateTime lastNow;
        private TimeSpan lastOffset;

        public event EventHandler SystemTimeChanged;

        public void StartListening()
        {
            lock (sync)
            {
                if (timer != null)
                    return;
                Reset();
                timer = new Timer(new TimerCallback(Check), null, CheckInterval, CheckInterval);
            }
        }

        public void StopListening()
        {
            lock (sync)
            {
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        private void Reset()
        {
            lastNow = DateTime.Now;
            lastOffset = TimeZone.CurrentTimeZone.GetUtcOffset(lastNow);
            elapsed = Stopwatch.StartNew();
        }

        private void Check(object state)
        {
            bool changed;
            lock (sync)
            {
                if (timer == null)
                    return;
                DateTime now = DateTime.Now;
                TimeSpan drift = (now - lastNow) - elapsed.Elapsed;
                changed = drift.Duration() > Tolerance || TimeZone.CurrentTimeZone.GetUtcOffset(now) != lastOffset;
                Reset();
            }
            if (changed)
            {
                EventHandler handler = SystemTimeChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }
    }
}
