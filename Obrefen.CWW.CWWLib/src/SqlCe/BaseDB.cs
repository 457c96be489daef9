using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;

using Obrefen.CWW.CWWLib.DbHelper;

using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    internal class BaseDB
    {
        private string m_dsn;

        private IDbHelper m_XDADbHelper;

        public BaseDB(string dsn)
        {
            m_dsn = dsn;

            DbConnectionStringBuilder dbCSB = new DbConnectionStringBuilder();
            dbCSB.ConnectionString = m_dsn.ToLower();

            if (dbCSB.ContainsKey("server"))
            {
                m_XDADbHelper = new DbHelperSql();
            }
            else
            {
                m_XDADbHelper = new DbHelperOleDb();
            }
        }

        public string ConverToDBFormat(string value)
        {
            if (value == null)
            {
                return "NULL";
            }

            StringBuilder sb = new StringBuilder();

            string str = value;
            str = str.Replace("'", "''");

            sb.AppendFormat("'{0}'", str);

            return sb.ToString();
        }

        public void AddOleDbValue(ref StringBuilder strCommand, object value)
        {
            if (value is String)
            {
                string str = ((string)value).Replace("'", "''");

                str = str.Trim(new char[] { '\0' });

                strCommand.AppendFormat("'{0}',", str.Replace("\"", string.Empty));
            }
            else if (value is DateTime)
            {
                strCommand.AppendFormat("'{0}',", formatCanonicalDate((DateTime)value));
            }
            else if (value is bool)
            {
                if ((bool)value)
                {
                    strCommand.AppendFormat("{0},", 1);
                }
                else
                {
                    strCommand.AppendFormat("{0},", 0);
                }
            }
            else if (value == null)
            {
                strCommand.Append("Null,");
            }
            else
            {
                strCommand.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0},", value);
            }
        }

        /// <param name="dReader">Useing like this:
        /// string id = null;
        /// dReader.GetValue(dReader.GetOrdinal("id"));
        /// </param>
        public string getDBString(IDataReader dReader, string column)
        {
            if (!dReader.IsDBNull(dReader.GetOrdinal(column)))
            {
                return (string)dReader[column];
            }

            return null;
        }
        
        public int getDBInt32(DataRow row, string column)
        {
            if (!Convert.IsDBNull(row[column]))
            {
                return (int)row[column];
            }

            return 0;
        }

        public int getDBInt32(IDataReader dReader, string column)
        {
            object obj = dReader[column];

            if (Convert.IsDBNull(obj))
            {
                return 0;
            }

            if (obj is int)
            {
                return (int)obj;
            }


            return int.Parse(obj.ToString());
        }

        public DateTime getDBDateTime(IDataReader dReader, string column)
        {
            object obj = dReader[column];

            if (Convert.IsDBNull(obj))
            {
                return DateTime.MinValue;
            }

            if (obj is DateTime)
            {
                return (DateTime)obj;
            }

            return DateTime.MinValue;
        }

        public long getDBInt64(IDataReader dReader, string column)
        {
            object obj = dReader[column];

            if (Convert.IsDBNull(obj))
            {
                return 0;
            }

            if (obj is long)
            {
                return (long)obj;
            }


            return long.Parse(obj.ToString());
        }

        public string Dsn
        {
            get
            {
                return m_dsn;
            }
        }

        internal IDbHelper XDADbHelper
        {
            get
            {
                return m_XDADbHelper;
            }
        }

        public static string formatCanonicalDate( DateTime inDate)
        {
            // standard ISO format.
            //yyyy-MM-ddTHH:mm:ss
        return inDate.ToString("s");
        }

        public static string formatSQLCEEmbeddedString(string embeddedString)
        {
            return embeddedString.Replace("'", "''");
            
        }


    }
}
