using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// One object serves as both enumerable and enumerator, so all foreach loops over one instance
    /// share a single position and page counter.
    /// </summary>
    public class EnumerablePagingResultSet<T> : IEnumerableResultSet<T>
    {
        public List<T> CurrentPage
        {
            get { return this.elementList; }
        }

        /// <summary>
        /// Position starts at -1 and page number at -1, so the first MoveNext finds the empty list,
        /// loads page 0 and then reads from index 0.
        /// </summary>
        private int position = -1;
        private List<T> elementList = new List<T>();
        private int pageNumber = -1;

        //DataReader-specific private members
        private readonly string dbConnString;
        private readonly string sqlQuery;
        private readonly CommandType sqlCommandType;
        private readonly int sqlTimeoutSeconds;
        private readonly SqlParameter[] sqlParameters;
        private readonly CreateObjectFromDataReader sqlObjectBuilder;

        //page events
        public delegate void NewPageEventHandler(int pageNumber, List<T> currentPage);
        public event NewPageEventHandler OnNewPageBefore;
        public event NewPageEventHandler OnNewPageAfter;

        //DataReader exceptions handler
        public delegate void CreateObjectFromDREventHandler(SqlDataReader dr, Exception ex);
        public event CreateObjectFromDREventHandler OnCreateObjectError;

        //Constructor is private -- use factory method CreateResultSet(...)
        private EnumerablePagingResultSet(string dbConnStr,
            CommandType commandType, int timeoutSeconds,
            CreateObjectFromDataReader objectBuilder,
            string pageSelectSql, params SqlParameter[] sqlParameterList)
        {
            this.dbConnString = dbConnStr;
            this.sqlQuery = pageSelectSql;
            this.sqlCommandType = commandType;
            this.sqlTimeoutSeconds = timeoutSeconds;
            this.sqlObjectBuilder = objectBuilder;
            this.sqlParameters = sqlParameterList;
        }

        public static EnumerablePagingResultSet<T> CreateResultSet(string dbConnString,
            CommandType commandType, int timeoutSeconds,
            CreateObjectFromDataReader objectBuilder,
            string pageSelectSql, params SqlParameter[] sqlParameterList)
        {
            return new EnumerablePagingResultSet<T>(dbConnString, commandType, timeoutSeconds, objectBuilder, pageSelectSql, sqlParameterList);
        }

        //delegate objectBuilder -- called for each value of data reader
        public delegate T CreateObjectFromDataReader(SqlDataReader dr);

        /// <summary>
        /// Increments the page number and refills the list from a new query; returns false when the
        /// query yields no rows, which ends enumeration. The before-handlers get the previous
        /// page's list before it is cleared.
        /// </summary>
        private bool GetNextResultSetPage()
        {
            this.pageNumber++;
            if (OnNewPageBefore != null)
                OnNewPageBefore(this.pageNumber, this.elementList);

            elementList.Clear();
            using (SqlConnection connection = new SqlConnection(dbConnString))
            {
                string strQuery = "";
                // CommandType is taken from the commandType passed to the constructor.
                // The page number is never sent to the query, so each
                // page is only the same parameters run again.
                SecurityCommon.ValidateSQLCommandText(out strQuery, sqlQuery);

                using (SqlCommand command = new SqlCommand(strQuery, connection))
                {
                    command.CommandTimeout = sqlTimeoutSeconds;
                    command.CommandType = sqlCommandType;

                    if (sqlParameters != null && sqlParameters.Length > 0)
                    {
                        // The shared parameter objects belong to one command at a time; they are
                        // cleared below so the next page's command can add them again.
                        command.Parameters.AddRange(sqlParameters);
                    }

                    command.Connection.Open();

                    using (SqlDataReader dr = command.ExecuteReader())
                    {
                        if (dr != null)
                        {
                            while (dr.Read())
                            {
                                try
                                {
                                    // Only SqlException from the builder is caught and reported;
                                    // the row is skipped and reading continues. Any other
                                    // exception ends the page load.
                                    elementList.Add(sqlObjectBuilder(dr));
                                }
                                catch (SqlException sex)
                                {
                                    if (OnCreateObjectError != null) OnCreateObjectError(dr, sex);
                                }
                            }
                            dr.Close();
                        }
                    }

                    if (command.Parameters != null && command.Parameters.Count > 0)
                    {
                        command.Parameters.Clear();
                    }
                    
                    command.Connection.Close();
                }
            }

            if (OnNewPageAfter != null)
                OnNewPageAfter(this.pageNumber, this.elementList);

            return elementList.Count > 0;
        }
        #region IEnumerable Members

        public IEnumerator<T> GetEnumerator()
        {
            return this;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this;
        }

        #endregion

        #region IEnumerator Members
        public T Current
        {
            get { return elementList[position]; }
        }

        public void Dispose()
        {
        } // Dispose

        object System.Collections.IEnumerator.Current
        {
            get { return elementList[position]; }
        }

        /// <summary>
        /// Past the end of the current list, position resets to 0 and the next page is loaded, so a
        /// true return points at index 0 of the new page.
        /// </summary>
        public bool MoveNext()
        {
            position++;
            if (position < elementList.Count)
            {
                return true;
            }
            else
            {
                position = 0;
                return GetNextResultSetPage();
            }
        }

        /// <summary>
        /// Reset rewinds only within the current page; it does not reload page 0 or reset the page
        /// number.
        /// </summary>
        public void Reset()
        {
            position = -1;
        } // Reset
        #endregion
    }
}
