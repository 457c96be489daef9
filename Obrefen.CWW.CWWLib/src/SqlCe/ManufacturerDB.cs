/*
 * Looks up manufacturer rows by ID or by name with single scalar queries, using the data source
 * name held by BaseDB. EscapeSqlLiteral prepares the name before it is placed inside a quoted SQL
 * literal. getManufacturerID reports through a ref flag whether a row was found, because its
 * return value of 0 alone cannot mark a missing row.
 */
namespace Obrefen.CWW.CWWLib.SqlCe
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    internal class ManufacturerDB : BaseDB, IManufacturerDB
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">Data source name</param>
        public ManufacturerDB(String Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Doubles single quotes so the value can be embedded between quotes; for example "O'Neil"
        /// becomes "O''Neil". Null is passed through as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The integer ID is appended to the SQL as digits. A null scalar result gives null, and
        /// any result that is not a string makes the cast throw InvalidCastException.
        /// </summary>
        public string getManufacturerName(int intManfID)
        {
            string strDbCmd = "";

            // build up the select clause
            strDbCmd = "select m_manufacturerName from [manufacturer] where ( [manufacturer].[m_manufacturerID] = " + intManfID + " )";

            // Get the manufacturer name
            return (string)XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strDbCmd);
        }

        public int addManufacturer(string strManfName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getAllManufacturer()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getAllManufacturersInUse()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getAllNameAndID()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getManufacturerByID(int intManfID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// When the name is null, EscapeSqlLiteral returns null, string concatenation treats it as
        /// empty, and the query compares against ''.
        /// </summary>
        public int getManufacturerID(string strManfName, ref bool boolFoundManufacturerID)
        {
            string strDbCmd = "select [m_manufacturerID] from [manufacturer] where [m_manufacturerName] = '" + EscapeSqlLiteral(strManfName) + "'";

            object oScalerResult = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strDbCmd);
            // A null scalar is treated as no match: the flag is cleared and 0 is returned, so
            // callers must read the flag and not the 0.
            if (oScalerResult == null)
            {
                boolFoundManufacturerID = false;
                return 0;
            }
            else
            {
                boolFoundManufacturerID = true;
                // Convert.ToInt32 accepts other numeric types the provider may return, and throws
                // OverflowException if the value does not fit in an int.
                return Convert.ToInt32(oScalerResult);
            }
        }

        public bool updateManufacturer(int intManfID, string strManfName,
            string strRef1Name, string strRef1URL, string strRef1Desc,
            string strRef2Name, string strRef2URL, string strRef2Desc,
            string strRef3Name, string strRef3URL, string strRef3Desc,
            string strRef4Name, string strRef4URL, string strRef4Desc,
            string strRef5Name, string strRef5URL, string strRef5Desc)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateManufacturerName(string strRef1Name, string strRef2Name, string strRef3Name, string strRef4Name, string strRef5Name)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
