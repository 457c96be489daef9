namespace Obrefen.CWW.CWWLib.Sql
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    /// <summary>
    /// Data access for one clone job's per-printer status rows and their post-clone check rows.
    /// Every method opens its own connection and closes it before returning, so no state is kept
    /// between calls and instances can be shared.
    /// </summary>
    class PrinterCloneStatusDB : BaseDB, IPrinterCloneStatusDB
    {
        /// <summary>
        /// Uses the base class's default connection string instead of one passed in by the caller.
        /// </summary>
        [Obsolete("Don't use PrinterCloneStatusDB( GS.Dsn ); use PrinterCloneStatusDB( string Dsn ) instead")]
        public PrinterCloneStatusDB()
            : base()
        {
        }

        public PrinterCloneStatusDB( string Dsn )
            : base( Dsn )
        {
        }

        /// <summary>
        /// Calls run one by one with no transaction. If one call fails, the printers before it stay
        /// stored and the rest are not added.
        /// </summary>
        public void addClonePrinters( string printerList, int taskId )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {
                // Each comma-separated entry becomes one status row, passed to the procedure as
                // the text found between the commas. Spaces are not trimmed, and an empty list
                // still yields one call with an empty printer id. A duplicate entry is sent twice,
                // and whatever the procedure does with it decides the outcome.
                string[] splitted = printerList.Split( ',' );
                foreach ( string curPrinter in splitted )
                {
                    SqlCommand cmd = new SqlCommand( "printerCloneStatus_addClonePrinter", sqlConn );
                    cmd.Parameters.AddWithValue( "@pcs_pctid", taskId );
                    cmd.Parameters.AddWithValue( "@pcs_printerID", curPrinter );
                    // New printers always start with operation status 0, whatever the job's
                    // earlier state.
                    cmd.Parameters.AddWithValue( "@pcs_operationStatus", 0 );
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The one connection is opened and closed again for every printer. Open must
                    // follow Close on each pass, because opening a connection that is already open
                    // throws.
                    cmd.Connection.Open();
                    int data = cmd.ExecuteNonQuery();
                    cmd.Connection.Close();

                }
            }
        }

        /// <summary>
        /// Inserts one check result per status id and check number. This method does not look for
        /// an existing pair first; use UpdatePrinterClonePostStatusByCheckEveryTotal when the row
        /// may already exist.
        /// </summary>
        public void AddPrinterClonePostStatus ( int printerCloneStatusID, int checkEveryTotal, int status)
        {
            using ( SqlConnection sqlConn = new SqlConnection( Dsn ) )
            {

                SqlCommand cmd = new SqlCommand ( "insert into PrinterClonePostStatus (PrinterCloneStatusID, CheckEveryTotal, Status) values (@PrinterCloneStatusID, @CheckEveryTotal, @Status)", sqlConn );
                cmd.Parameters.AddWithValue ( "@PrinterCloneStatusID", printerCloneStatusID );
                cmd.Parameters.AddWithValue ( "@CheckEveryTotal", checkEveryTotal );
                cmd.Parameters.AddWithValue ( "@Status", status);
                cmd.CommandTimeout   = 90;
                cmd.CommandType      = CommandType.Text;
                cmd.Connection.Open  ();
                cmd.ExecuteNonQuery  ();
                cmd.Connection.Close ();

            }
        }
        public int GetPrinterClonePostStatusByCheckEveryTotal( int printerStatusCloneID, int checkEveryTotal)
        {
            // Stays -1 when no row matches this status id and check number, so callers can tell
            // "never recorded" apart from a stored status.
            int retStatus = -1;
            using ( SqlConnection sqlConn = new SqlConnection( Dsn ) )
            {

                SqlCommand cmd = new SqlCommand ( "select Status from PrinterClonePostStatus where PrinterCloneStatusID = @PrinterCloneStatusID and CheckEveryTotal = @CheckEveryTotal", sqlConn );
                cmd.Parameters.AddWithValue ( "@PrinterCloneStatusID", printerStatusCloneID );
                cmd.Parameters.AddWithValue ( "@CheckEveryTotal",      checkEveryTotal );
                cmd.CommandTimeout   = 90;
                cmd.CommandType      = CommandType.Text;
                cmd.Connection.Open  ();
                using ( IDataReader sqlReader = cmd.ExecuteReader ())
                {
                    // Only the first row is read. If the same pair was inserted twice, later rows
                    // are ignored here but all of them are changed by the update method.
                    if ( sqlReader.Read())
                    {
                        retStatus = getDBInt32( sqlReader, "Status" );
                    }
                }
                cmd.Connection.Close ();
            }
            return retStatus;
        }
        /// <summary>
        /// Changes every row matching the pair and reports nothing. When no row matches, nothing
        /// happens and no error is raised.
        /// </summary>
        public void UpdatePrinterClonePostStatusByCheckEveryTotal ( int printerStatusCloneID, int checkEveryTotal, int status)
        {
            using ( SqlConnection sqlConn = new SqlConnection( Dsn ) )
            {

                SqlCommand cmd = new SqlCommand ( "update PrinterClonePostStatus set Status = @Status where PrinterCloneStatusID = @PrinterCloneStatusID and CheckEveryTotal = @CheckEveryTotal", sqlConn );
                cmd.Parameters.AddWithValue ( "@Status", status );
                cmd.Parameters.AddWithValue ( "@PrinterCloneStatusID", printerStatusCloneID );
                cmd.Parameters.AddWithValue ( "@CheckEveryTotal", checkEveryTotal );
                cmd.CommandTimeout   = 90;
                cmd.CommandType      = CommandType.Text;
                cmd.Connection.Open  ();
                cmd.ExecuteNonQuery  ();
                cmd.Connection.Close ();
            }
        }

        public void setOperationStatus( int status, int pusId )
        {

            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                SqlCommand cmd = new SqlCommand( "printerCloneStatus_setOperationStatus", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pusId );
                cmd.Parameters.AddWithValue( "@pcs_operationStatus", status );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                int stuff = cmd.ExecuteNonQuery();
                cmd.Connection.Close();

            }
        }

        /// <summary>
        /// The single-value readers below share one pattern. The value starts at -1 (or an empty or
        /// default value), and each row read overwrites it, so the last row returned wins and -1
        /// means no row came back.
        /// </summary>
        public int getOperationStatus( int pusId )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                int value = -1;
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetOperationStatusById", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pusId );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        // GetInt32 throws when the column is NULL, so this reader expects a
                        // non-null integer in the first column.
                        value = rdr.GetInt32( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }
        }

        public void setPreStatus( int status, int pusId )
        {

            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                SqlCommand cmd = new SqlCommand( "printerCloneStatus_setPreStatus", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pusId );
                cmd.Parameters.AddWithValue( "@pcs_preStatus", status );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                int stuff = cmd.ExecuteNonQuery();
                cmd.Connection.Close();

            }
        }

        public void setSendStatus( int status, int pusId )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                SqlCommand cmd = new SqlCommand( "printerCloneStatus_setSendStatusById", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pusId );
                cmd.Parameters.AddWithValue( "@pcs_sendStatus", status );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                int stuff = cmd.ExecuteNonQuery();
                cmd.Connection.Close();

            }
        }

        public DataTable getDataTableByTaskId( int taskId )
        {
            // The table is named "Task" plus the id, for example "Task42", so that tables for
            // several jobs can sit in one DataSet without a name clash.
            DataTable data = new DataTable( "Task" + taskId.ToString() );
            // taskId is put into the text directly rather than passed as a parameter. Because it
            // is an int it can only add digits and a minus sign. Only printers that still have a
            // matching printer and task row appear, because both joins are inner joins.
            using ( SqlDataAdapter adapter = new SqlDataAdapter( "select printerCloneStatus.*, p_model, p_ipAddress, pct_name from printerCloneStatus "
                + "inner join printer on pcs_printerID = p_printerID "
                + "inner join printerCloneTasks on pcs_pctid = pct_id "
                + "where pcs_pctid = " + taskId.ToString( ), this.Dsn ) )
            {

                adapter.Fill( data );
            }
            return data;
        }

        public DataSet getDataSetByPrinterCloneStatusId ( int printerCloneStatusID )
        {
            DataSet data = new DataSet();

            // Returns every check row for one status id, ordered by check number so that the
            // checks appear in the order they were taken.
            using ( SqlDataAdapter adapter = new SqlDataAdapter ( "select PrinterClonePostStatus.* from PrinterClonePostStatus "
                + "inner join printerCloneStatus on pcs_id = PrinterClonePostStatus.PrinterCloneStatusID "
                + "where pcs_id = @printerCloneStatusID "
                + "order by PrinterClonePostStatus.PrinterCloneStatusID, PrinterClonePostStatus.CheckEveryTotal", this.Dsn ) )
            {
                adapter.SelectCommand.Parameters.AddWithValue( "@printerCloneStatusID", printerCloneStatusID );
                adapter.Fill( data );

            }
            return data;
        }

        public DataSet getFinalPrinterCloneStatusId( int printerCloneStatusID )
        {
            DataSet data = new DataSet();

            // Sorting by CheckEveryTotal DESC and keeping the top row gives the latest check. For
            // example, with checks 1, 2 and 3 stored, only check 3 is returned, together with the
            // printer's current operation status. The DataSet holds no rows when no check has been
            // stored.
            using ( SqlDataAdapter adapter = new SqlDataAdapter ( "select top (1) PrinterClonePostStatus.*, pcs_operationStatus from PrinterClonePostStatus "
                + "inner join printerCloneStatus on pcs_id = PrinterClonePostStatus.PrinterCloneStatusID "
                + "where pcs_id = @printerCloneStatusID "
                + "order by PrinterClonePostStatus.PrinterCloneStatusID, PrinterClonePostStatus.CheckEveryTotal DESC", this.Dsn ) )
            {
                adapter.SelectCommand.Parameters.AddWithValue( "@printerCloneStatusID", printerCloneStatusID );
                adapter.Fill( data );

            }
            return data;

        }

        public List<int> getPrinterIdsByTaskId( int taskId )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                List<int> ids = new List<int>();
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetPrinterIDsByTaskId", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_pctid", taskId );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        ids.Add( rdr.GetInt32( 0 ) );
                    }
                }
                cmd.Connection.Close();
                return ids;
            }
        }

        public int getCloneTypeByPrinterId( int printerId, int manufacturerID, int taskId )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                int value = -1;
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetCloneType", sqlConn );
                cmd.Parameters.AddWithValue( "@p_printerId", printerId );
                cmd.Parameters.AddWithValue( "@manufacturerID", manufacturerID );
                cmd.Parameters.AddWithValue( "@taskId", taskId );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        value = rdr.GetInt32( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }
        }



        public int getPrinterCloneStatusId( int printerId, int taskId )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                int value = -1;
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetStatusId", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_printerID", printerId );
                cmd.Parameters.AddWithValue( "@pcs_pctid", taskId );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        value = rdr.GetInt32( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }
        }

        public int getSendStatus( int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                int value = -1;
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetSendStatus", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        value = rdr.GetInt32( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }
        }
        /// <summary>
        /// Like the other counters, this gives -1 when no row is returned, which is not the same as
        /// a count of zero.
        /// </summary>
        public int getNotSucceededCount( int pcs_ptId )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                int value = -1;
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetNotSucceededCount", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_pctid", pcs_ptId );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        value = rdr.GetInt32( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }
        }

        public int getPollCount( int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                int value = -1;
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetPollCount", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        value = rdr.GetInt32( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }
        }
        public int getAttempts( int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                int value = -1;
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetAttempts", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        value = rdr.GetInt32( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }
        }
        public DateTime getPollDate( int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                // Returns DateTime.MinValue when the procedure returns no row, so callers should
                // treat that value as "never polled".
                DateTime value = new DateTime();
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetPollDate", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        // A NULL poll date throws here instead of falling back to the default
                        // value.
                        value = rdr.GetDateTime( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }
        }

        public string getPreviousCloneInstallDate( int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                string value = "";
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetPreviousCloneInstallDate", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        // GetString throws on NULL. The final-date reader below maps NULL to null,
                        // but this reader does not.
                        value = rdr.GetString( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }
        }
        public string getFinalCloneInstallDate( int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {
                // Three results are possible: "" when no row comes back, null when the row holds
                // NULL, or the stored text.
                string value = "";
                using ( SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetFinalCloneInstallDate", sqlConn ) )
                {
                    cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );

                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using ( IDataReader rdr = cmd.ExecuteReader() )
                    {
                        while ( rdr.Read() )
                        {
                            value = rdr.IsDBNull( 0 ) ? null : rdr.GetString( 0 );
                        }
                    }
                    cmd.Connection.Close();
                }
                return value;
            }
        }

        public void setPollDate( DateTime time, int pcs_id )
        {

            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_setPollDate", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_pollDate", time );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                int stuff = cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }

        }
        public void setPollCount( int count, int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_setPollCount", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                cmd.Parameters.AddWithValue( "@pcs_pollCount", count );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                int stuff = cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
        public void setAttempts( int attempt, int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_setAttempts", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_attempt", attempt );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
        public string setPreviousCloneInstallDate( int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_SetPreviousCloneInstallDate", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                // The output size has to be declared for NVarChar output parameters, and a result
                // longer than 255 characters is cut off. The value is read only after
                // ExecuteNonQuery, once the procedure has filled it in.
                SqlParameter param = new SqlParameter( "@firmware", SqlDbType.NVarChar, 255 );
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add( param );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
                // A NULL output value arrives as DBNull, and its ToString gives "", so this method
                // never returns null.
                return param.Value.ToString();
            }
        }
        public string setFinalCloneInstallDate( int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_SetFinalCloneInstallDate", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                SqlParameter param = new SqlParameter( "@firmware", SqlDbType.NVarChar, 255 );
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add( param );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
                // As with the previous date, DBNull turns into "" here.
                return param.Value.ToString();
            }
        }

        public List<int> getAllVerifyingPrinterClones()
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                List<int> ids = new List<int>();
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetAllVerifyingPrinterClones", sqlConn );
                // The status filter is passed in from the enum, so the procedure only sees the
                // number given to Verifying. If that enum member is renumbered, this query
                // selects different rows.
                cmd.Parameters.AddWithValue( "@pcs_operationStatus", (int)Obrefen.CWW.CWWLib.PrinterClone.PrinterCloneEnums.PrinterCloneStatus.Verifying );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        ids.Add( rdr.GetInt32( 0 ) );
                    }
                }
                cmd.Connection.Close();
                return ids;
            }

        }
        public int getPrinterId( int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                int value = -1;
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetPrinterId", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        value = rdr.GetInt32( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }

        }
        public int getTaskId( int pcs_id )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                int value = -1;
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetTaskId", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_id", pcs_id );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        value = rdr.GetInt32( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }
        }
        /// <summary>
        /// Returns -1 rather than 0 when the procedure yields no row. Callers that add counts
        /// together must check for -1 first.
        /// </summary>
        public int getTotalClones( int taskId )
        {
            using ( SqlConnection sqlConn = new SqlConnection( this.Dsn ) )
            {

                int value = -1;
                SqlCommand cmd = new SqlCommand( "printerCloneStatus_GetTotalClones", sqlConn );
                cmd.Parameters.AddWithValue( "@pcs_pctid", taskId );
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using ( IDataReader rdr = cmd.ExecuteReader() )
                {
                    while ( rdr.Read() )
                    {
                        value = rdr.GetInt32( 0 );
                    }
                }
                cmd.Connection.Close();
                return value;
            }
        }
    }
}
