using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace CaldaNex.Utilities
{
	/// <summary>
	/// Settings store shared by the database back ends. The SQL text is built here, and subclasses
	/// supply only statement execution and value formatting.
	/// </summary>
	public abstract class CommonAppGlobalSettingsUtils: IGlobalSettingsDBUtils
	{

        protected abstract IDataReader GetDataReader(string connectionStr, CommandType cmdType, string command);

        protected abstract object ExecuteScalar(string connectionStr, CommandType cmdType, string command);

        protected abstract int ExecuteNonQuery(string connectionStr, CommandType cmdType, string command);

        protected abstract void AddDBValue(ref System.Text.StringBuilder str, object value);

        /// <summary>
        /// Doubles single quotes so a key stays inside its quoted literal, for example it's becomes
        /// it''s. Null is returned as null.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Gets the a value from the db based on the key
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
		public virtual string GetValueForKey( string keyName ) 
        {  
            //make sure keyname is escaped
            string returnValue = null;
            try 
            {
                // Returns null when ExecuteScalar gives null or DBNull. The caught errors are
                // logged and not rethrown, so they also yield null.
                object val = ExecuteScalar(DBUtils.DBConn, CommandType.Text, "Select gs_value From [globalSettings] Where [gs_name]='"+EscapeSqlString(keyName)+"'");


                if (val == DBNull.Value) 
                {
                    returnValue = null;
                }
                else 
                {
                    // A gs_value that is not a string raises InvalidCastException, which is
                    // logged, and null is returned.
                    returnValue= (string)val;
                }
		    }
            catch (SqlException ec)
            {

                LogUtils.LogException( ec );
            }
            catch (System.IO.IOException ec)
            {
                LogUtils.LogException( ec );
            }
            catch (InvalidCastException ec)
            {
                LogUtils.LogException( ec );
            }
            catch (InvalidOperationException ec)
            {
                LogUtils.LogException( ec );
            }


            return returnValue;
        }

        /// <summary>
        /// Determines if a key exists in the database
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public virtual bool SettingExists(string key)
        {
            // Database errors here are not caught and reach the caller. Both null and DBNull count
            // as absent.
            bool settingExists = false;
            //check to see if the key exists. null means it doesnt
            object id = ExecuteScalar(DBUtils.DBConn, CommandType.Text,
                "Select [gs_id] From [globalSettings] Where [gs_name]='" + EscapeSqlString(key) + "'");
            
            //check if id is null strings only
            if( id !=null && id != DBNull.Value)
            {
                settingExists = true;
            }
            return settingExists;
            
        }
        
        /// <summary>
        /// Changes only a row that already exists, so a missing key is left untouched. The affected
        /// row count is not used, and the caught errors are logged, not rethrown.
        /// </summary>
        public virtual void UpdateValue (string key, object value)
        {
            try
            {
                StringBuilder buff = new StringBuilder("UPDATE [globalSettings] Set [gs_value]=");
                AddDBValue(ref buff, value);
                // Removes the one character AddDBValue leaves after the value. The WHERE clause
                // must come after this removal.
                buff = buff.Remove(buff.Length - 1, 1);
                buff.Append(" WHERE gs_name='" + EscapeSqlString(key) + "'");
                int numrows = ExecuteNonQuery(DBUtils.DBConn, CommandType.Text, buff.ToString());
            }
            catch (System.Data.SqlClient.SqlException ep)
            {
                LogUtils.LogException(ep);
            }
            catch (System.IO.IOException ep)
            {
                LogUtils.LogException(ep);
            }
            catch (InvalidCastException ep)
            {
                LogUtils.LogException(ep);
            }
            catch (InvalidOperationException ep)
            {
                LogUtils.LogException(ep);
            }
            catch (ArgumentException ep)
            {
                LogUtils.LogException(ep);
            }

        }
        

        /// <summary>
        /// Sets the key value in the db.
        /// If the key does not exist then it creates it
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
		public virtual void SetKeyValue( string key, object value, bool restorable) 
        {  
            // key and value must be escaped
            try 
            {
                // The existence check and the insert are separate statements. Two callers setting
                // the same new key at once can therefore both take the insert branch.
                if (SettingExists(key))
                {
                    UpdateValue(key, value);
                }
                else
                {

                    System.Text.StringBuilder strBuffer = new System.Text.StringBuilder("INSERT INTO [globalSettings]");
                    strBuffer.Append("( [gs_name],[gs_value], [gs_type], [gs_restorable]");

                    strBuffer.Append(") values ( ");
                     
                    AddDBValue(ref strBuffer, key);
                    AddDBValue(ref strBuffer, value);
                    // gs_type stores the CLR type name of the value, for example "System.String".
                    // A null value throws NullReferenceException here, and none of the catches
                    // below handle it.
                    AddDBValue(ref strBuffer, value.GetType().ToString());
                    AddDBValue(ref strBuffer, restorable);
                    // Drops the character left after the last value so that the closing
                    // parenthesis follows it directly.
                    strBuffer = strBuffer.Remove(strBuffer.Length - 1, 1);
                     
                    strBuffer.Append(")");
                    int numrows = ExecuteNonQuery(DBUtils.DBConn, CommandType.Text, strBuffer.ToString());
                }
                 
			}
            catch( SqlException ep ) 
            {
                LogUtils.LogException( ep );
            }
            catch (System.IO.IOException ep)
            {
                LogUtils.LogException(ep);
            }
            catch (InvalidCastException ep)
            {
                LogUtils.LogException(ep);
            }
            catch (InvalidOperationException ep)
            {
                LogUtils.LogException(ep);
            }
            catch (ArgumentException ep)
            {
                LogUtils.LogException(ep);
            }
		}
	}
}
