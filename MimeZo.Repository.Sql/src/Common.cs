using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.SqlClient;

namespace MimeZo.Repository.Sql
{
    public class Common
    {
        static volatile Common instance;

        private Common() { }

        public static Common Instance
        {
            get
            {
                // Two threads can both see null here and each build an instance; nothing stateful
                // is kept, so either one works.
                if (instance == null)
                {
                    instance = new Common();
                }
                return instance;
            }
        }

        /// <summary>
        /// Opens and closes its own connection per call, so the caller keeps no connection open.
        /// </summary>
        public object getGSValue(string dns, string name)
        {
            object _returnValue = null;
            using (SqlConnection connection = new SqlConnection(dns))
            {
                SqlCommand command = null;
                IDataReader reader = null;
                try
                {
                    command = new SqlCommand("GetGlobalSettingsValue", connection);
                    command.Parameters.AddWithValue("@gs_name", name);
                    command.CommandTimeout = 90;
                    command.CommandType = CommandType.StoredProcedure;
                    command.Connection.Open();
                    using (SqlDataReader localvarReader = command.ExecuteReader())
                    {
                        reader = localvarReader;
                        // When the procedure returns several rows, the value from the last row
                        // wins; with no rows the method returns null.
                        while (reader.Read())
                        {
                            // Only the first column is read; a DBNull value is returned as DBNull,
                            // not null.
                            _returnValue = reader.GetValue(0);
                        }
                    }
                    command.Connection.Close();
                }
                catch (SqlException sqlExp)
                {
                    // Rethrowing with throw resets the stack trace to this line.
                    throw sqlExp;
                }
                catch (System.ArgumentException ae)
                {
                    throw ae;
                }
                catch (System.InvalidCastException ie)
                {
                    throw ie;
                }
                catch (System.IndexOutOfRangeException e)
                {
                    throw e;
                }
                catch (System.Configuration.ConfigurationException ce)
                {
                    throw ce;
                }
                catch (System.ObjectDisposedException ode)
                {
                    throw ode;
                }
                catch (System.InvalidOperationException ioe)
                {
                    throw ioe;
                }
                catch (System.IO.IOException ioe)
                {
                    throw ioe;
                }
                return _returnValue;
            }
        }
    }
}
