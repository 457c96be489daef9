using System;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for ApplicationSettings.
	/// </summary>
	public class ApplicationSettings : MarshalByRefObject, IApplicationSettings
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ApplicationSettings()
		{
            // This constructor does not create m_ApplicationSettingsDB, so getValue and setValue
            // on such an instance fail until it is set up another way.
            m_keepCurrent = false;
		}

        /// <summary>
        /// Constructor
        /// </summary>
        public ApplicationSettings(GlobalSettings gs)
        {
            try
            {
                // When gs.Dsn is null or empty, reading Dsn back goes through the getter, which
                // falls back to Common.getDSN().
                Dsn = gs.Dsn;

                // The listed exceptions are logged and swallowed, so the object can still be built
                // with a null m_ApplicationSettingsDB; later reads and writes then fail when they
                // use it.
                m_ApplicationSettingsDB = new ApplicationSettingsDB(Dsn);
            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                ErrorLog.getInstance().logError(sqle.Message);
            }
            catch (System.ArgumentNullException anullex)
            {
                ErrorLog.getInstance().logError(anullex.Message);
            }
            catch (System.ArgumentOutOfRangeException argoutex)
            {
                ErrorLog.getInstance().logError(argoutex.Message);
            }
            catch (System.ArgumentException argex)
            {
                ErrorLog.getInstance().logError(argex.Message);
            }
            catch (System.NotSupportedException nsex)
            {
                ErrorLog.getInstance().logError(nsex.Message);
            }
            catch (System.Reflection.TargetInvocationException tiex)
            {
                ErrorLog.getInstance().logError(tiex.Message);
            }
            catch (System.MethodAccessException maex)
            {
                ErrorLog.getInstance().logError(maex.Message);
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException icoex)
            {
                ErrorLog.getInstance().logError(icoex.Message);
            }
            catch (System.MissingMethodException mmex)
            {
                ErrorLog.getInstance().logError(mmex.Message);
            }
            catch (System.Runtime.InteropServices.COMException comex)
            {
                ErrorLog.getInstance().logError(comex.Message);
            }
            catch (System.TypeLoadException tlex)
            {
                ErrorLog.getInstance().logError(tlex.Message);
            }

            m_keepCurrent = false;
        }

        /// <summary>
        /// Gets and sets the data source name.
        /// </summary>
        public string Dsn
        {
            get
            {
                // The null-or-empty check means an empty DSN is never kept; it is replaced by the
                // common DSN on the next read.
                if (m_dsn == null || m_dsn.Length == 0)
                {
                    m_dsn = Obrefen.CWW.CWWLib.Common.getDSN();
                }
                return m_dsn;
            }
            set
            {
                m_dsn = value;
            }
        }

        /// <summary>
        /// Returns the value of the specified name.  The value
        /// will always be a string.
        /// </summary>
        public string getValue(string name)
        {
            return getValue(name, false);
        }

        /// <summary>
        /// Returns the value of the specified name.  The value
        /// will always be a string.
        /// </summary>
        public string getValue(string name, bool forceReadFromDB)
        {
            // The lock covers the database read too, so one slow lookup blocks every other
            // settings read and write on this instance.
            lock (nameValuePair.SyncRoot)
            {
                // If the setting should be forced from the database or if we don't have it 
                // in memory yet.
                if (forceReadFromDB || nameValuePair.ContainsKey(name) == false)
                {
                    // A missing or NULL value is not cached, so each later read of that name goes
                    // back to the database.
                    object oTmp = m_ApplicationSettingsDB.GetValueByName(name);
                    if (oTmp != null && oTmp != DBNull.Value)
                    {
                        if (nameValuePair.ContainsKey(name))
                            nameValuePair[name] = oTmp.ToString();
                        else
                            nameValuePair.Add(name, oTmp);

                        return oTmp.ToString();
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // Return the cached value if it exists.
                    if (nameValuePair[name] != null && nameValuePair[name] != DBNull.Value 
                        && nameValuePair.Count > 0 )
                        return nameValuePair[name].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Sets the specified name value pair.  
        /// </summary>
        public void setValue(string name, string val)
        {
            // Set the value.  Store into the database.
            m_ApplicationSettingsDB.UpdateValue(name, val);

            lock (nameValuePair.SyncRoot)
            {
                if (nameValuePair.ContainsKey(name))
                    nameValuePair[name] = val;
                else
                    nameValuePair.Add(name, val);
            }
        }

        /* Settings Properties */
        public string as_SelectedLanguage
        {
            get
            {
                return getValue("as_SelectedLanguage");
            }
            set
            {
                setValue("as_SelectedLanguage", value);
            }
        }

        public string as_UpdatePreference
        {
            get
            {
                return getValue("as_UpdatePreference");
            }
            set
            {
                setValue("as_UpdatePreference", value);
            }
        }

        /// <summary>
        /// Ping does nothing; a remote caller can use it to check that the remoted object is
        /// reachable.
        /// </summary>
        public void Ping()
        {
        }

        private string m_dsn;
        private ApplicationSettingsDB m_ApplicationSettingsDB;
        private bool m_keepCurrent;
        private System.Collections.Hashtable nameValuePair = new System.Collections.Hashtable();
	}
}
