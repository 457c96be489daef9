using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Obrefen.Workplace.IPP.CoreIPP;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Short-lived job status store; every access locks the dictionary because the purge runs on a
    /// timer thread.
    /// </summary>
    public class JobStatusCache
    {
        // cache entry expires after 15 min.
        private const int CACHE_ENTRY_EXPIRATION_MINUTES = 15;

        private Dictionary<string, JobStatusCacheEntry> jobStatusCache = new Dictionary<string, JobStatusCacheEntry>();

        /// <summary>
        /// Purges every 15 minutes, so an entry can live up to about 30 minutes before removal.
        /// </summary>
        private Timer cachePurgeTimer = new Timer(TimeSpan.FromMinutes(CACHE_ENTRY_EXPIRATION_MINUTES).TotalMilliseconds);

        public JobStatusCache()
        {
            this.cachePurgeTimer.Elapsed += cachePurgeTimer_Elapsed;
            this.cachePurgeTimer.Start();
        }

        private void cachePurgeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Purge();
        }

        public void Purge()
        {
            DateTime expDate = DateTime.UtcNow.Subtract(TimeSpan.FromMinutes(CACHE_ENTRY_EXPIRATION_MINUTES));

            lock (this.jobStatusCache)
            {
                // ToList copies the expired entries first, since removing from the dictionary
                // while enumerating it would throw.
                jobStatusCache.Where(w => w.Value.EntryDateTime <= expDate).ToList().ForEach(keyValue => jobStatusCache.Remove(keyValue.Key));
            }
        }

        public JobStatus this[string key]
        {
            get { return Get(key); }
            set { Set(key, value); }
        }

        private JobStatus Get(string key)
        {
            lock (this.jobStatusCache)
            {
                if (this.jobStatusCache.ContainsKey(key))
                {
                    return this.jobStatusCache[key].JobStatus;
                }
            }

            return null;
        }

        private void Set(string key, JobStatus value)
        {
            lock (this.jobStatusCache)
            {
                if (this.jobStatusCache.ContainsKey(key))
                {
                    // Updating keeps the original EntryDateTime, so expiry counts from first
                    // insertion, not last update.
                    this.jobStatusCache[key].JobStatus = value;
                }
                else
                {
                    this.jobStatusCache.Add(key, new JobStatusCacheEntry()
                    {
                        JobStatus = value
                    });
                }
            }
        }

        private class JobStatusCacheEntry
        {
            public JobStatus JobStatus;
            public DateTime EntryDateTime = DateTime.UtcNow;
        }
    }
}
