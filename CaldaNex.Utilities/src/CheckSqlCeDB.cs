namespace CaldaNex.Utilities
{
    using System;
    using MimeZo.SecurityProvider;

    /// <summary>
    /// class to check the database
    /// </summary>
    public class CheckSqlCeDB : ICheckDB
    {
        /// <summary>
        /// Divisor for turning a byte count into megabytes, so 1048576 bytes report as 1.0.
        /// </summary>
        static long mb_size = 1024 * 1024; //MB
        /// <summary>
        /// performs the database check
        /// </summary>
        /// <returns>DB_CHECK_RESULT_NEW</returns>
        public DB_CHECK_RESULT_NEW PerformCWWDBCheck( )
        {
            // Both connection strings must open for the check to pass; failure of either gives
            // CONNECTION_FAILED.
            DB_CHECK_RESULT_NEW dbCheckResult = DB_CHECK_RESULT_NEW.OK;   
            if ( CheckSqlCeConnection(DBUtils.DBConn) )
            {
                // Only tried when the main database opened, so a failure there skips this second
                // check.
                if ( CheckSqlCeConnection(DBUtils.DBConnDisco) )
                {
                    dbCheckResult = DB_CHECK_RESULT_NEW.OK;
                }
                else
                {
                    dbCheckResult = DB_CHECK_RESULT_NEW.CONNECTION_FAILED;               
                }
            }
            else
            {
                dbCheckResult = DB_CHECK_RESULT_NEW.CONNECTION_FAILED;               
            }

            return dbCheckResult;

        }

        /// <summary>
        /// Opens and closes a connection as a probe. Only SQL Server and SQL Server Compact
        /// exceptions become false; any other exception reaches the caller.
        /// </summary>
        public static bool CheckSqlCeConnection(string connStr)
        {
            bool connectOK = true;

            
            try
            {
                // The connection is not disposed if Open throws; only the success path closes it.
                System.Data.SqlServerCe.SqlCeConnection MDBConn = new System.Data.SqlServerCe.SqlCeConnection(connStr);
                MDBConn.Open();
                MDBConn.Close();
            }
            catch ( System.Data.SqlClient.SqlException )
            {
                connectOK = false;
            }
            catch ( System.Data.SqlServerCe.SqlCeException )
            {
                connectOK = false;
            }

            return connectOK;
        }

        /// <summary>
        /// To get Database Size in MB
        /// </summary>
        /// <param name="connection">MDB Connection</param>
        /// <returns>Size in MB</returns>
        public double GetDataBaseSize( string connection )
        {
            string strBeforeRemoveSubStr = null;
            // A result of 0 counts as not found, so the key must not start the string for this
            // branch to run.
            if ( connection.ToLower( ).IndexOf( "max database size" ) > 0 )
            {
                // The result is lower-cased, so the path handed on below is lower case, and it
                // starts just after the first single quote.
                connection = connection.ToLower( ).Substring( connection.IndexOf( "'" ) + 1 );
                connection = connection.Trim( );
                // Keeps the text up to and including ".sdf", dropping whatever follows the quoted
                // file name.
                strBeforeRemoveSubStr = connection.Substring( 0, connection.IndexOf( ".sdf" ) + 4 );
            }
            else
            {
                // Without the size option, everything after the first '=' is taken as the file
                // path.
                connection = connection.ToLower( ).Substring( connection.IndexOf( "=" ) + 1 );
                strBeforeRemoveSubStr = connection.Trim( );
            }

            // An empty path skips the size lookup and the method returns 0.
            if ( !string.IsNullOrEmpty( strBeforeRemoveSubStr ) )
            {
                string validatedPath = string.Empty;
                
                //  Validate path from insecure sources
                if (SecurityCommon.GetValidatedPath(strBeforeRemoveSubStr, SecurityCommon.PathValidatorDirectories.Full, out validatedPath, true))
                {
                    System.IO.FileInfo fInfo = new System.IO.FileInfo( validatedPath );

                    long numBytes = fInfo.Length;

                    // Example: a 5242880-byte file gives 5242880 / 1048576 = 5.0.
                    return ( ( double ) numBytes / ( double ) mb_size );
                }

                // A path that fails validation is reported by throwing rather than by returning 0.
                string strMsg = "Validate Path: Attempt to access unsafe path: " + validatedPath;
                throw new System.Exception(strMsg);
            }
            return 0;


        }
    }
}
