using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    public class ConfigSetRunManager
    {
        /// <summary>
        /// this is an in memory data strucut to store ConfigSetRunData based on the running ConfigSet.
        /// this will help managers to ease off their responsibility on data exchange among different levels.
        /// 
        /// requirement: this data map will have to be cleaned up once a run(all proceeses/operatitons) has finished.
        /// 
        /// </summary>
        private static Dictionary<Guid, ConfigSetRunData> _dataMap = new Dictionary<Guid, ConfigSetRunData>();

        private static readonly object _dataMapLock = new object();

        /// <summary>
        /// initialize a ConfigSetRunData to an RunID
        /// </summary>
        public static ConfigSetRunData InitializeRun(Guid runId)
        {
            // Re-initializing an existing run replaces its data with a fresh, empty instance
            // rather than keeping the old one.
            lock (_dataMapLock)
            {
                if (_dataMap.ContainsKey(runId))
                {
                    _dataMap[runId] = new ConfigSetRunData(runId);
                }
                else
                {
                    _dataMap.Add(runId, new ConfigSetRunData(runId));
                }
                return _dataMap[runId];
            }
        }
        
        /// <summary>
        /// remove data from the memory map when a run has finished
        /// </summary>
        public static void CleanRun(Guid runId)
        {
            // Removing an unknown run ID does nothing, so calling this twice is harmless.
            lock (_dataMapLock)
            {
                if (_dataMap.ContainsKey(runId))
                {
                    _dataMap.Remove(runId);
                }
            }
        }

        /// <summary>
        /// get memory data map by runID
        /// </summary>
        public static ConfigSetRunData GetDataByRunID(Guid runId) {
            // Returns null rather than throwing for an unknown or already cleaned run, so callers
            // must check the result.
            lock (_dataMapLock)
            {
                if (_dataMap.ContainsKey(runId))
                {
                    return _dataMap[runId];
                }
                return null;
            }
        }
    }

    /// <summary>
    /// data map that blind ConfigSet
    /// </summary>
    public class ConfigSetRunData
    {
        /// <summary>
        /// unqiue ID for a configSet run
        /// </summary>
        public Guid RunID { get; set; }
        /// <summary>
        /// a map to defioen a set of data with ConfigSet run scope, such as "deviceInfo" set, "fileFeatures" set, "lastUpdateInfo" etc.      
        /// </summary>
        public Dictionary<string, Object> DataMap { get; set; }

        /// <summary>
        /// Starts false for each new run; nothing in this class sets it to true.
        /// </summary>
        public bool Complete { get; set; }

        /// <summary>
        /// task detail
        /// </summary>
        public ConfigSetTask Task { get; set; }

        /// <summary>
        /// task status
        /// </summary>
        public ConfigSetTaskStatus TaskStatus { get; set; }

        public ConfigSetRunData(Guid runId)
        {
            this.RunID = runId;
            // DataMap starts empty, never null; Task and TaskStatus stay null until a caller sets
            // them.
            this.DataMap = new Dictionary<string, Object>();
            this.Complete = false;
        }
    }
}
