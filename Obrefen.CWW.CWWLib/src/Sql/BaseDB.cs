using System;
using System.Data;
using Obrefen.CWW.logger;

namespace Obrefen.CWW.CWWLib.Sql
{
    internal class BaseDB
    {
        private string m_dsn;
        /// <summary>Command timeouts in seconds: ADO.NET's default for ordinary calls, 90 for the heavy reads.</summary>
        protected const int WORKLOAD_STANDARD_TIMEOUT = 30;
        protected const int WORKLOAD_HEAVY_DUTY_TIMEOUT = 90;
        [Obsolete("Don't use BaseDB(); use BaseDB( GlobalSettings GS ) instead")]
        public BaseDB()
        {
        }

        public BaseDB(string dsn)
        {
            m_dsn = dsn;
        }

        public string Dsn
        {
            get { return m_dsn; }
        }

        public ErrorLog Logger
        {
            get { return ErrorLog.getInstance(); }
        }

        public static string formatCanonicalDate(DateTime inDate)
        {
            // The "s" pattern gives yyyy-MM-ddTHH:mm:ss, for example 2020-03-05T14:07:09, which
            // sorts correctly as text.
            return inDate.ToString("s"); // see http://msdn2.microsoft.com/en-US/library/9h21f14e.aspx
        }

        public Int64 getDBInt64(IDataReader dReader, string column)
        {
            object val = dReader[column];

            // A DB null column reads as 0, so callers cannot tell a missing value from a stored
            // zero.
            if (Convert.IsDBNull(val))
            {
                return 0;
            }

            if (val is Int64)
            {
                return (Int64)val;
            }

            // Values of other types go through their text form, so a decimal such as "5.0" or a
            // value outside the Int64 range throws here.
            return Int64.Parse(val.ToString());
        }

        public int getDBInt32(IDataReader dReader, string column)
        {
            object val = dReader[column];

            if (Convert.IsDBNull(val))
            {
                return 0;
            }

            if (val is Int32)
            {
                return (Int32)val;
            }

            return Int32.Parse(val.ToString());
        }

        public Int64 getDBInt64(object obj)
        {
            if (Convert.IsDBNull(obj))
            {
                return 0;
            }
            else
            {
                if (obj is Int64)
                {
                    return (Int64)obj;
                }
                else
                {
                    return Int64.Parse(obj.ToString());
                }
            }
        }

        public string EscapeSingleQuotes(string input)
        {
            // Each single quote becomes two, so "O'Brien" becomes "O''Brien" and stays inside a
            // SQL string literal. A null input throws here rather than returning null.
            input = input.Replace("'", "''");
            return input;
        }
    }
}
