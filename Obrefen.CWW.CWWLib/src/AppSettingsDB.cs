namespace Obrefen.CWW.CWWLib
{
	using System;
	using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlServerCe;
	using System.Globalization;
	using Obrefen.CWW.Discovery;

	/// <summary>
	/// Provides access to the background of the Command Central® Utilities applicatin as read from the data
	/// storeage system (DSS). 
	/// </summary>
	public class AppSettingsDB:BaseDB
	{
		#region constructors
        /// <summary>
        /// Unlike the facades, this class queries the appsettings table directly through
        /// XDADbHelper.
        /// </summary>
        public AppSettingsDB(string Dsn) : base(Dsn) { }
		#endregion

		#region methods
		/// <summary>Updates the application setting table with the new value</summary>
		/// <param name="name">Name of the value to update</param>
		/// <param name="value">The value to set</param>
		/// <returns>true if the update was successful</returns>
		public bool UpdateValue(string name, string value)
		{
            // This is an upsert: it first tries an UPDATE and falls back to INSERT only when no
            // row was affected. It is not atomic, so two concurrent first writes of the same key
            // could both insert.
            string strQuery = "UPDATE [appsettings] SET SettingValue = @Value WHERE SettingKey = @Name";
            object valueTmp = value;
            // A null value is stored as SQL NULL, which readers below treat as "unset" and replace
            // with their default.
            if (value == null)
                valueTmp = System.Convert.DBNull;

            // A row count below 1 means the key does not exist yet. It does not signal an error.
            if (XDADbHelper.ExecuteNonQuery(Dsn,CommandType.Text,strQuery,
                new System.Collections.Generic.KeyValuePair<string, object>("@Name", name),
                new System.Collections.Generic.KeyValuePair<string, object>("@Value", valueTmp)) < 1)
			{
                strQuery = "INSERT INTO [appsettings] (SettingValue, SettingKey) VALUES (@Value, @Name)";
                if (XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strQuery,
                     new System.Collections.Generic.KeyValuePair<string, object>("@Name", name),
                     new System.Collections.Generic.KeyValuePair<string, object>("@Value", valueTmp)) < 1)
                return false;
				
			}
			// Returns true when either the update or the insert touched at least one row.
			return true;
		}
		/// <summary>
		/// Gets the value for a set in the application setting table
		/// </summary>
		/// <param name="name">Name of the setting to get</param>
		/// <returns>The value of the setting or a DBNull.Value if the item does not exist.</returns>
		public object GetValueByName(string name)
		{
            string strQuery = "SELECT SettingValue FROM [appsettings] WHERE SettingKey = @Name";
            // ExecuteScalar yields null when no row matches. This is mapped to DBNull so callers
            // see one "missing" marker for both an absent key and a NULL value.
            object value = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strQuery, new System.Collections.Generic.KeyValuePair<string, object>("@Name", name));
            if (value == null)
                return DBNull.Value;
            else
                return value;
		}
        #endregion
		#region Properties

        /// <summary>
        /// Missing, NULL, or unparsable values all come back as DateTime.MinValue.
        /// </summary>
        public System.DateTime LastPollDate
        {
            get
            {
                // Initialised to an empty string so the catch blocks can test it when the read
                // itself fails.
                object datePostUpgrade="";
                try
                {
                    // All dates in this class are written and read with the invariant culture. A
                    // value written under another culture's format would fail to parse here.
                    datePostUpgrade = GetValueByName("as_StatusReadLastPollDate");
                    // Determine if this is a null value
                    datePostUpgrade = datePostUpgrade is DBNull 
                        ? System.DateTime.MinValue 
                        : Convert.ToDateTime(datePostUpgrade, CultureInfo.InvariantCulture.DateTimeFormat);

                    // Return value
                    return (System.DateTime)datePostUpgrade;
                }
                catch (FormatException fEx)
                {
                    // This cast assumes the stored value is a string. If it has already become a
                    // DateTime, the cast throws a new InvalidCastException out of this handler.
                    if (!string.IsNullOrEmpty((string)datePostUpgrade))
                        ErrorLog.getInstance().logError("", fEx, "AppSettingsDB");
                    return System.DateTime.MinValue;
                }
                catch (InvalidCastException iEx)
                {
                    if (!string.IsNullOrEmpty((string)datePostUpgrade))
                        ErrorLog.getInstance().logError("", iEx, "AppSettingsDB");
                    return System.DateTime.MinValue;
                }
            }
            set
            {
				// Round-trips with the getter because both sides use InvariantCulture.
				UpdateValue("as_StatusReadLastPollDate", value.ToString(CultureInfo.InvariantCulture.DateTimeFormat));
            }
        }
        /// <summary>
        /// A missing or non-numeric value reads as 0. TryParse overwrites the default with 0 when
        /// it fails.
        /// </summary>
        public int PrintersRead
        {
            get
            {
                int intPrintersRead = 0;
                object objValue = GetValueByName("as_StatusReadPrintersRead");

                if (!(objValue is DBNull))
                    Int32.TryParse(objValue.ToString(), out intPrintersRead);

                return intPrintersRead;
            }
            set
            {
                UpdateValue("as_StatusReadPrintersRead", value.ToString());
            }
        }
        public int PrintersResponded
        {
            get
            {
                int intPrintersResponded = 0;
                object objValue = GetValueByName("as_StatusReadPrintersResponded");

                if (!(objValue is DBNull))
                    Int32.TryParse(objValue.ToString(), out intPrintersResponded);

                return intPrintersResponded;
            }
            set
            {
                UpdateValue("as_StatusReadPrintersResponded", value.ToString());
            }
        }

        /// <summary>
        /// A missing value yields TimeSpan.Zero, since Now minus Now is zero. A failed TryParse
        /// also leaves zero.
        /// </summary>
        public TimeSpan Duration
        {
            get
            {
                try
                {
                    TimeSpan tsDuration;
                    tsDuration = new TimeSpan();
                    object objValue = GetValueByName("as_StatusReadDuration");

                    if (!(objValue is DBNull))
                        TimeSpan.TryParse(objValue.ToString(), out tsDuration);
                    else
                    {
                        tsDuration = DateTime.Now.Subtract(DateTime.Now);
                    }
                    return tsDuration;
                }
                catch (ArgumentOutOfRangeException ArOutOfEx)
                {
                    ErrorLog.getInstance().logError(ArOutOfEx);
                    DateTime now = DateTime.Now;
                    TimeSpan ts = now.Subtract(now);
                    return ts;
                }
            }
            // Drops everything from the first '.', so fractional seconds are not stored. For
            // example, 00:01:05.4200000 is saved as 00:01:05. A span of a day or more, such as
            // 1.02:00:00, is also cut at its day separator and saved as "1".
            set
            {
                int period;
                string tmpValue = value.ToString();
                period = tmpValue.IndexOf('.');
                if (period > -1)
                {
                    tmpValue = tmpValue.Remove(period);
                }
                UpdateValue("as_StatusReadDuration", tmpValue);
            }
        }

        /// <summary>
        /// Unlike LastPollDate, this logs every parse failure, including one on an empty string.
        /// </summary>
        public System.DateTime StartDate
        {
            get
            {
                try
                {
                    object datePostUpgrade = GetValueByName("as_StatusReadStartDate");
                    // Determine if this is a null value
                    datePostUpgrade = datePostUpgrade is DBNull
                        ? System.DateTime.MinValue
                        : Convert.ToDateTime(datePostUpgrade, CultureInfo.InvariantCulture.DateTimeFormat);

                    // Return value
                    return (System.DateTime)datePostUpgrade;
                }
                catch (FormatException fEx)
                {
                    ErrorLog.getInstance().logError("", fEx, "AppSettingsDB");
                    return System.DateTime.MinValue;
                }
                catch (InvalidCastException iEx)
                {
                    ErrorLog.getInstance().logError("", iEx, "AppSettingsDB");
                    return System.DateTime.MinValue;
                }
            }
            set
            {
                UpdateValue("as_StatusReadStartDate", value.ToString(CultureInfo.InvariantCulture.DateTimeFormat));
            }
        }

        /// <summary>
        /// A missing value yields DISC_SERVICE_ERR. TryParse failure yields 0, which is cast to the
        /// enum without range checking. The catch blocks return DISC_SUCCESS instead.
        /// </summary>
        public E_DiscoveryStatus LastSearchStatus
        {
            get
            {
                try
                {
                    // This default survives only when the key is absent or NULL. A present but
                    // non-numeric value is overwritten with 0 by TryParse.
                    int intStatus = (int)E_DiscoveryStatus.DISC_SERVICE_ERR;
                    object objValue = GetValueByName("as_StatusReadLastResult");

                    if (!(objValue is DBNull))
                        Int32.TryParse(objValue.ToString(), out intStatus);
                    return (E_DiscoveryStatus)intStatus;
                }
                catch (FormatException)
                {
                    return E_DiscoveryStatus.DISC_SUCCESS;
                }
                catch (ArgumentException)
                {
                    return E_DiscoveryStatus.DISC_SUCCESS;
                }
                catch (InvalidCastException)
                {
                    return E_DiscoveryStatus.DISC_SUCCESS;
                }
				catch (SqlException)
				{
					return E_DiscoveryStatus.DISC_SUCCESS;
				}
				catch (System.Configuration.ConfigurationErrorsException)
				{
					return E_DiscoveryStatus.DISC_SUCCESS;
				}
				catch (System.IO.IOException)
				{
					return E_DiscoveryStatus.DISC_SUCCESS;
				}
			}
            set
            {
                // Stored as the enum's integer value, which matches how the getter parses it.
                UpdateValue("as_StatusReadLastResult", ((int)value).ToString());
            }
        }
		/// <summary>Gets or sets the selected language to use</summary>
		public string Language
		{
			get
			{
                // Falls back to "en" when the value is missing, NULL, or empty.
                string strLang = "en";
                object objValue = GetValueByName("as_SelectedLanguage");
                if (!(objValue is DBNull) && !String.IsNullOrEmpty(objValue.ToString()))
                    strLang = objValue.ToString();
                return strLang;
			}
			set
			{
                // A null value throws here before any write happens.
                UpdateValue("as_SelectedLanguage", value.ToString());

			}
		}

        public System.DateTime LastCheck
        {
            get
            {
                try
                {
                    object datePostUpgrade = GetValueByName("as_LastUpdateCheck");
                    // Determine if this is a null value
                    datePostUpgrade = datePostUpgrade is DBNull
                        ? System.DateTime.MinValue
                        : Convert.ToDateTime(datePostUpgrade, CultureInfo.InvariantCulture.DateTimeFormat);

                    // Return value
                    return (System.DateTime)datePostUpgrade;
                }
                catch (FormatException fEx)
                {
					ErrorLog.getInstance().logError("", fEx, "AppSettingsDB");
					return System.DateTime.MinValue;
				}
                catch (InvalidCastException iEx)
                {
					ErrorLog.getInstance().logError("", iEx, "AppSettingsDB");
					return System.DateTime.MinValue;
                }
            }
            set
            {
				UpdateValue("as_LastUpdateCheck", value.ToString(CultureInfo.InvariantCulture.DateTimeFormat));
            }
        }

        /// <summary>
        /// A missing value yields MEDIUM, but an unparsable value yields 0.
        /// </summary>
        public int UpdatePreference
        {
            get
            {
                int intUpdatePref = (int)Obrefen.CWW.CWWLib.AddInManager.UPDATE_OPTION.MEDIUM;
                object objValue = GetValueByName("as_UpdatePreference");

                if (!(objValue is DBNull))
                    Int32.TryParse(objValue.ToString(), out intUpdatePref);

                return intUpdatePref;
            }
            set
            {
                UpdateValue("as_UpdatePreference", value.ToString());
            }
        }

        /// <summary>
        /// Stored as "True" or "False" by Convert.ToString. bool.TryParse accepts these
        /// case-insensitively, and anything else reads as false.
        /// </summary>
        public bool DownloadAvailable
        {
            get
            {
                bool blnAvail = false;
                object objValue = GetValueByName("DownloadAvailable");

                if (!Convert.IsDBNull(objValue))
                    bool.TryParse(objValue.ToString(), out blnAvail);

                 return blnAvail;
            }
            set
            {
                UpdateValue("DownloadAvailable", Convert.ToString(value));
            }
        }

        public bool UpdateOccurred
        {
            get
            {
                bool blnAvail = false;
                object objValue = GetValueByName("as_UpdateOccurred");

                if (!(objValue is DBNull))
                    bool.TryParse(objValue.ToString(), out blnAvail);

                return blnAvail;
            }
            set
            {
                UpdateValue("as_UpdateOccurred", Convert.ToString(value));
            }
        }

        /// <summary>
        /// A missing value yields UNINITIALIZED, while a non-numeric value yields 0.
        /// </summary>
        public int UpgradeStatus
        {
            get
            {
                int intUpgrade = (int)Obrefen.CWW.CWWLib.AddInManager.E_UpdateStatus.UNINITIALIZED;
                object objValue = GetValueByName("UpgradeStatus");

                if (!(objValue is DBNull))
                    Int32.TryParse(objValue.ToString(), out intUpgrade);

                return intUpgrade;
            }
            set
            {
                UpdateValue("UpgradeStatus", value.ToString());
            }
        }

        public System.DateTime LastUpdated
        {
            get
            {
                try
                {
                    object datePostUpgrade = GetValueByName("as_LastUpdated");
                    // Determine if this is a null value
                    datePostUpgrade = datePostUpgrade is DBNull
                        ? System.DateTime.MinValue
                        : Convert.ToDateTime(datePostUpgrade, CultureInfo.InvariantCulture.DateTimeFormat);

                    // Return value
                    return (System.DateTime)datePostUpgrade;
                }
                catch (FormatException fEx)
                {
					ErrorLog.getInstance().logError("", fEx, "AppSettingsDB");
					return System.DateTime.MinValue;
				}
                catch (InvalidCastException iEx)
                {
					ErrorLog.getInstance().logError("", iEx, "AppSettingsDB");
					return System.DateTime.MinValue;
                }
            }
            set
            {
				UpdateValue("as_LastUpdated", value.ToString(CultureInfo.InvariantCulture.DateTimeFormat));
            }
        }

        public bool FirstRun
        {
            get
            {
                bool blnFirstRun = false;
                object objValue = GetValueByName("FirstRun");
                
                if (!Convert.IsDBNull(objValue))
                    bool.TryParse(objValue.ToString(), out blnFirstRun);

                return blnFirstRun;
            }
            set
            {
                UpdateValue("FirstRun", Convert.ToString(value));
            }
        }

        /// <summary>
        /// Defaults to DISCOVERY_ALL only when the key is missing or NULL.
        /// </summary>
        public int PrinterSearchSettings
        {
            get
            {
                int intPrinterSearchType = (int)E_DiscoveryTypes.DISCOVERY_ALL;
                object objValue = GetValueByName("as_PrinterSearchType");

                if (!(objValue is DBNull))
                    Int32.TryParse(objValue.ToString(), out intPrinterSearchType);

                return intPrinterSearchType;
            }
            set
            {
                UpdateValue("as_PrinterSearchType", value.ToString());
            }
        }

		/// <summary>
		/// -1 marks "not recorded". A non-numeric stored value still becomes 0.
		/// </summary>
		public int PrinterCountPreDiscovery
		{
			get
			{
				int intPrinterCountPreDiscovery = -1;
				object objValue = GetValueByName("as_PrinterCountPreDiscovery");

				if (!(objValue is DBNull))
					Int32.TryParse(objValue.ToString(), out intPrinterCountPreDiscovery);

				return intPrinterCountPreDiscovery;
			}
			set
			{
                UpdateValue("as_PrinterCountPreDiscovery", Convert.ToString(value));
			}
		}
        /// <summary>
        /// -1 means unset. The getter does not validate the size range.
        /// </summary>
        public int MaxDSCMainDBSize
        {
            get
            {
                int intMaxDiscoveryDBSize = -1;
                object objValue = GetValueByName("as_MaxDSCMainDBSize");

                if (!(objValue is DBNull))
                    Int32.TryParse(objValue.ToString(), out intMaxDiscoveryDBSize);

                return intMaxDiscoveryDBSize;
            }
            set
            {
                UpdateValue("as_MaxDSCMainDBSize", value.ToString());
            }
        }

        public int MaxDSCDiscDBSize
        {
            get
            {
                int intMaxDiscoveryDBSize = -1;
                object objValue = GetValueByName("as_MaxDSCDiscDBSize");

                if (!(objValue is DBNull))
                    Int32.TryParse(objValue.ToString(), out intMaxDiscoveryDBSize);

                return intMaxDiscoveryDBSize;
            }
            set
            {
                UpdateValue("as_MaxDSCDiscDBSize", value.ToString());
            }
        }

		/// <summary>
		/// Read-only. Missing, NULL, or empty values give "".
		/// </summary>
		public string ShowRegServerURLProductType
		{
			get
			{
				string strURLProductType = "";
				object objValue = GetValueByName("as_ShowRegServerURLProductType");

				if (!(objValue is DBNull) && !String.IsNullOrEmpty(objValue.ToString()))
					strURLProductType = objValue.ToString();

				return strURLProductType;
			}
		}

        /// <summary>
        /// This getter can write. A stored date more than 1000 days before now is replaced by the
        /// current time and persisted. An empty value, or any logged error, returns
        /// DateTime.MaxValue.
        /// </summary>
        public System.DateTime LastDiscoveryStartedDate
        {
            get
            {
                System.DateTime LastDiscoveryStartedDateVal = System.DateTime.MaxValue;
                try
                {
                    string lastDiscovery = GetValueByName("as_LastDiscoveryStartedDate").ToStringNullSafe();
                    // Trim is called on the result of ToStringNullSafe, which must not return null
                    // for this to work.
                    if (!string.Empty.Equals(lastDiscovery.Trim()))
                    {
                        LastDiscoveryStartedDateVal = System.Convert.ToDateTime(lastDiscovery, CultureInfo.InvariantCulture.DateTimeFormat);

                        // this will check to see if the date stored is too old, if it is
                        // update it with current date.
                        if ((DateTime.Now - LastDiscoveryStartedDateVal).TotalDays > 1000)
                        {
                            LastDiscoveryStartedDateVal = DateTime.Now;
                            UpdateValue("as_LastDiscoveryStartedDate", DateTime.Now.ToString(CultureInfo.InvariantCulture.DateTimeFormat));
                        }
                    }
                }
                catch (SqlCeException ex)
                {
					ErrorLog.getInstance().logError("", ex, "AppSettingsDB");
				}
                catch (SqlException ex)
                {
					ErrorLog.getInstance().logError("", ex, "AppSettingsDB");
				}
                catch (FormatException ex)
                {
					ErrorLog.getInstance().logError("", ex, "AppSettingsDB");
				}
                catch (ArgumentOutOfRangeException ex)
                {
					ErrorLog.getInstance().logError("", ex, "AppSettingsDB");
				}
                return LastDiscoveryStartedDateVal;
            }
            set
            {
                UpdateValue("as_LastDiscoveryStartedDate", value.ToString(CultureInfo.InvariantCulture.DateTimeFormat));
            }
        }

        /// <summary>
        /// Stored verbatim. A missing value reads as "".
        /// </summary>
        public string LastDiscoveryDuration
        {
            get
            {
                string strDuration = "";
                object strValue = GetValueByName("as_LastDiscoveryDuration");

                if (!(strValue is DBNull))
                    strDuration = strValue.ToString();

                return strDuration;
            }
            set
            {
                UpdateValue("as_LastDiscoveryDuration", value);
            }
        }
		public string LastPrinterSearchType
		{
			get
			{
				string strLastPrinterSearchType = "";
				object strValue = GetValueByName("as_LastPrinterSearchType");

				if (!(strValue is DBNull))
					strLastPrinterSearchType = strValue.ToString();

				return strLastPrinterSearchType;
			}
			// The assigned value is ignored. The setter copies the current as_PrinterSearchType
			// into as_LastPrinterSearchType unless that type is empty or "2". The setting is read
			// up to three times, so a concurrent change could mix values.
			set
			{
				if (!string.IsNullOrEmpty(Convert.ToString(GetValueByName("as_PrinterSearchType"))))
					if (!(GetValueByName("as_PrinterSearchType").ToString()).Equals("2"))
					{
						UpdateValue("as_LastPrinterSearchType", GetValueByName("as_PrinterSearchType").ToString());
					}
			}
		}

		#endregion
	}

}
