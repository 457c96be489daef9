/*
 * Stores usage-status settings as named string values through one shared UsageStatusSettingsDB,
 * and exposes each one as a typed property that converts the value on the way in and out. Every
 * getter and setter goes through getValue and setValue, which forward to the store under a fixed
 * "us_" key, so the store's content decides every read. One process-wide instance is created
 * lazily by whichever getInstance overload runs first, and that first call fixes the data source
 * for all later callers. Several numeric and boolean settings are cached in static fields after
 * their first read, and only their own setters clear that cache. Setting XDAState also rewrites
 * IsDBUsable, so a value written to IsDBUsable before XDAState is overwritten.
 */
using System;
namespace Obrefen.CWW.CWWLib
{
    public class UsageStatusSettings : MarshalByRefObject, IUsageStatusSettings
    {
        private static UsageStatusSettings singleton = null;
        private static object syncRoot = new Object();

        static public UsageStatusSettings getInstance()
        {
            // The lock stops two threads that arrive together from each creating an instance;
            // after the first creation the check always finds the existing object.
            lock (syncRoot)
            {
                if (singleton == null)
                {
                    singleton = new UsageStatusSettings();
                }
            }

            return singleton;
        }

        /// <summary>
        /// This overload shares the singleton with the parameterless one: if an instance already
        /// exists, dsn is ignored and the instance built from the earlier data source is returned.
        /// </summary>
        static public UsageStatusSettings getInstance(string dsn)
        {
            lock (syncRoot)
            {
                if (singleton == null)
                {
                    singleton = new UsageStatusSettings(dsn);
                }
            }

            return singleton;
        }

        private UsageStatusSettings()
        {
            // Common.getDSN supplies the data source when the caller gives none.
            this.usagestatusDB = new UsageStatusSettingsDB(Common.getDSN());
        }

        private UsageStatusSettings(string dsn)
        {
            this.usagestatusDB = new UsageStatusSettingsDB(dsn);
        }

        UsageStatusSettingsDB usagestatusDB;

        #region Set and Get UsageStatus settings
        public DateTime StopWatchStartTime
        {
            set
            {
                // The value is written with the current culture's ToString and read back by
                // Convert.ToDateTime under the current culture, so reading needs a culture that
                // parses the written form.
                this.setValue("us_StopWatchStartTime", value.ToString());
            }
            get
            {
                return Convert.ToDateTime(this.getValue("us_StopWatchStartTime"));
            }
        }

        public TimeSpan StopWatchElapsedTime
        {
            set
            {
                // Stored as a tick count rather than as text, so 1.5 seconds is written as
                // "15000000" and the TimeSpan(long) constructor rebuilds it exactly.
                this.setValue("us_StopWatchElapsedTime", value.Ticks.ToString());
            }
            get
            {
                return new TimeSpan(Convert.ToInt64(this.getValue("us_StopWatchElapsedTime")));
            }
        }
        public DateTime downElapsedTime
        {
            set
            {
                this.setValue("us_downElapsedTime", value.ToString());
            }
            get
            {
                return Convert.ToDateTime(this.getValue("us_downElapsedTime"));
            }
        }



        public string InstanceID
        {
            set
            {
                this.setValue("us_InstanceID", value);
            }
            get
            {
                return this.getValue("us_InstanceID").ToString();
            }
        }

        public XDAStates XDAState
        {
            set
            {
                // The enum is stored as its integer value, so renumbering XDAStates changes what
                // values already stored mean.
                this.setValue("us_XDAState", ((int)value).ToString());

                // The three termination states mark the database unusable with 0, and every other
                // state writes 1, so setting a non-terminated state makes it usable again.
                switch(value)
                {
                    case XDAStates.TerminatedByAccountDisabled:
                    case XDAStates.TerminatedByCommFailure:
                    case XDAStates.TerminatedByRegistrationRejected:
                        this.IsDBUsable = 0;
                        break;
                    default:
                        this.IsDBUsable = 1;
                        break;
                }
            }
            get
            {
                return (XDAStates)Convert.ToInt32(this.getValue("us_XDAState"));
            }
        }

        /// <summary>
        /// This field is static, so the cached value is shared by all instances; it stays null
        /// until the first read loads it.
        /// </summary>
        private static bool? _IsTerminationEnabled = null;
        public bool IsTerminationEnabled
        {
            set
            {
                // Clearing the cache before writing makes the next get reload from the store; a
                // value changed in the store by other means is not seen while the cache holds a
                // value.
                _IsTerminationEnabled = null;
                this.setValue("us_IsTerminationEnabled", value.ToString());
            }
            get
            {
                if(!_IsTerminationEnabled.HasValue)
                _IsTerminationEnabled = Convert.ToBoolean(this.getValue("us_IsTerminationEnabled"));

                return _IsTerminationEnabled.Value;
            }
        }

        private static int? _DisablementThreshold = null;
        public int DisablementThreshold
        {
            set
            {
                _DisablementThreshold = null;
                this.setValue("us_DisablementThreshold", value.ToString());
            }
            get
            {
                // This uses the same cache pattern as IsTerminationEnabled: the store is read
                // once, and the static value is returned until the setter clears it.
                if (!_DisablementThreshold.HasValue)
                _DisablementThreshold = Convert.ToInt32(this.getValue("us_DisablementThreshold"));

                return _DisablementThreshold.Value;
            }
        }

        private static int? _TerminationThreshold = null;
        public int TerminationThreshold
        {
            set
            {
                _TerminationThreshold = null;
                this.setValue("us_TerminationThreshold", value.ToString());
            }
            get
            {
                if (!_TerminationThreshold.HasValue)
                _TerminationThreshold = Convert.ToInt32(this.getValue("us_TerminationThreshold"));

                return _TerminationThreshold.Value;
            }
        }

        private static int? _InitialThreshold = null;
        public int InitialThreshold
        {
            set
            {
                _InitialThreshold = null;
                this.setValue("us_InitialThreshold", value.ToString());
            }
            get
            {
                if (!_InitialThreshold.HasValue)
                    _InitialThreshold = Convert.ToInt32(this.getValue("us_InitialThreshold"));

                return _InitialThreshold.Value;
            }
        }

        private static bool? _IsNoTermination = null;
        public bool IsNoTermination
        {
            set
            {
                _IsNoTermination = null;
                this.setValue("us_IsNoTermination", value.ToString());
            }
            get
            {
                if (!_IsNoTermination.HasValue)
                    _IsNoTermination = Convert.ToBoolean(this.getValue("us_IsNoTermination"));

                return _IsNoTermination.Value;
            }
        }

        public bool IsXDARegistered
        {
            set
            {
                this.setValue("us_IsXDARegistered", value.ToString());
            }
            get
            {
                return Convert.ToBoolean(this.getValue("us_IsXDARegistered"));
            }
        }

        private static int? _EmailWarningThreshold = null;
        public int EmailWarningThreshold
        {
            set
            {
                _EmailWarningThreshold = null;
                this.setValue("us_EmailWarningThreshold", value.ToString());
            }
            get
            {
                if(!_EmailWarningThreshold.HasValue)
                _EmailWarningThreshold = Convert.ToInt32(this.getValue("us_EmailWarningThreshold"));

                return _EmailWarningThreshold.Value;
            }
        }

        public int IsDBUsable
        {
            set
            {
                // The getter decrypts before parsing, so the stored text must have been produced
                // by Crypt.encryptString for the read to succeed.
                this.setValue("us_IsDBUsable", Crypt.encryptString(value.ToString()));
            }
            get
            {
                return Convert.ToInt32(Crypt.decryptString(Convert.ToString(this.getValue("us_IsDBUsable"))));
            }
        }

        public int LastNotificationSentTime
        {
            set
            {
                this.setValue("us_LastNotificationSentTime", value.ToString());
            }
            get
            {
                return Convert.ToInt32(this.getValue("us_LastNotificationSentTime"));
            }
        }

        public int LastUINotificationSentTime
        {
            set
            {
                this.setValue("us_LastUINotificationSentTime", value.ToString());
            }
            get
            {
                return Convert.ToInt32(this.getValue("us_LastUINotificationSentTime"));
            }
        }
        #endregion

        /// <summary>
        /// Returns the raw stored object; each property does its own conversion.
        /// </summary>
        public object getValue(string name)
        {
            return this.usagestatusDB.GetValueByName(name);
        }

        public void setValue(string name, string value)
        {
            this.usagestatusDB.UpdateValue(name, value);
        }

        /// <summary>
        /// The body is empty, so a call does nothing beyond reaching this instance.
        /// </summary>
        public void Ping()
        {
        }
    }
}
