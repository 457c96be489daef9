using System;
using System.Data.SqlClient;
using System.Text;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// This interface is for Printer Upgrade Type
    /// </summary>
    interface IPrinterUpgradeTypeDB
    {
        string getPrinterURLByTypeId(int typeId);
        string getPrinterControlName(int typeId);
        string getPrinterControlNameAxf(int typeId);
    }

    /// <summary>
    /// Each call opens and closes its own connection from Dsn; no state is kept between calls.
    /// </summary>
    internal class PrinterUpgradeTypeDB : BaseDB, IPrinterUpgradeTypeDB
    {
        /// <summary>
        /// Constructors
        /// </summary>
        [Obsolete("Don't use PrinterUpgradeTypeDB( GS.Dsn ); use PrinterUpgradeTypeDB( string Dsn ) instead")]
        public PrinterUpgradeTypeDB() { }

        /// <summary>
        /// Dsn overload constructor
        /// </summary>
        /// <param name="Dsn">Dsn</param>
        public PrinterUpgradeTypeDB(string Dsn) : base(Dsn) { }

        /// <summary>
        /// Get printer upgrade URL by id
        /// </summary>
        /// <param name="typeId">type ID</param>
        /// <returns>URL</returns>
        public string getPrinterURLByTypeId(int typeId)
        {
            string url = null;
            using (SqlConnection connection = new SqlConnection(this.Dsn))
            {
                SqlCommand command = new SqlCommand("printerUpgradeType_GetURL", connection);
                // AddWithValue infers the SQL type from int, so @put_id is sent as int.
                command.Parameters.AddWithValue("@put_id", typeId);
                // Allows 90 seconds for the procedure instead of the ADO.NET default of 30.
                command.CommandTimeout = 90;
                command.CommandType = System.Data.CommandType.StoredProcedure;
                // Opened through the command, but the connection is the same object, so the using
                // block still closes it if ExecuteReader throws.
                command.Connection.Open();

                using (System.Data.IDataReader dataReader = command.ExecuteReader())
                {
                    // If the procedure returns several rows, each overwrites the last, so the
                    // value from the final row wins; no rows leaves url null.
                    while (dataReader.Read())
                    {
                        url = dataReader.GetString(0);
                    }
                }                
                // The explicit close is redundant with the using dispose; returning inside the
                // block still disposes the connection.
                command.Connection.Close();
                return url;
            } 
        }

        /// <summary>
        /// Get printer upgrade control name
        /// </summary>
        /// <param name="typeId">type id</param>
        /// <returns>control name</returns>
        public string getPrinterControlName(int typeId)
        {
            string controlName = null;
            using (SqlConnection connection = new SqlConnection(this.Dsn))
            {
                SqlCommand command = new SqlCommand("printerUpgradeType_GetControlName", connection);
                command.Parameters.AddWithValue("@put_id", typeId);
                command.CommandTimeout = 90;
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Connection.Open();

                using (System.Data.IDataReader dataReader = command.ExecuteReader())
                {
                    // Last row wins as in getPrinterURLByTypeId; no rows returns null, and a NULL
                    // column throws SqlNullValueException.
                    while (dataReader.Read())
                    {
                        controlName = dataReader.GetString(0);
                    }
                }
                command.Connection.Close();
                return controlName;
            }
        }

        /// <summary>
        /// Get printer upgrade control name axf
        /// </summary>
        /// <param name="typeId">type id</param>
        /// <returns>control name axf</returns>
        public string getPrinterControlNameAxf(int typeId)
        {
            string controlName = null;
            using (SqlConnection connection = new SqlConnection(this.Dsn))
            {
                SqlCommand command = new SqlCommand("printerUpgradeType_GetInputControlNameAxf", connection);
                command.Parameters.AddWithValue("@put_id", typeId);
                command.CommandTimeout = 90;
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Connection.Open();

                // Only this method catches the null column; in the other two methods a NULL value
                // propagates the exception to the caller.
                try
                {
                    using (System.Data.IDataReader dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            // A NULL in the first column makes GetString throw
                            // SqlNullValueException, which the catch below turns into an empty
                            // string; no rows still leaves null.
                            controlName = dataReader.GetString(0);
                        }
                    }
                }
                catch (System.Data.SqlTypes.SqlNullValueException)
                {
                    controlName = "";
                }
                command.Connection.Close();
                return controlName;
            }
        }
    }
}
