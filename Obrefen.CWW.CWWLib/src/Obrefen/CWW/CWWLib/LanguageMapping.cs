using System;
using System.Linq;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Provides mapping for Languages
    /// </summary>
    public class LanguageMapping : Base
    {
        [Obsolete("Don't use LanguageMapping(); use LanguageMapping( GlobalSettings GS ) instead")]
        public LanguageMapping()
            : base()
        {
        }

        public LanguageMapping(IGlobalSettings GS)
            : base(GS)
        {
        }

        /// <summary>
        /// Replaces old enum names in the given table with the new enum names from the languageMapping table.
        /// </summary>
        /// <param name="tableName"></param>
        public void UpdateTable(string tableName)
        {
            // Every mapping row is applied to every string column of every row, so the cost is
            // rows x mappings x columns.
            DataSet enumSet = SqlHelper.ExecuteDataset(Dsn, CommandType.Text, "select * from languageMapping");
            SqlConnection conn = new SqlConnection(Dsn);

            //get the table here
            SqlCommand cmd = new SqlCommand("getTableName", conn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@tableName", SqlDbType.VarChar).Value = tableName;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            // The command builder generates the update commands that da.Update uses; the table
            // needs a primary key for this.
            SqlCommandBuilder sb = new SqlCommandBuilder(da);
            DataSet mainSet = new DataSet();
            da.Fill(mainSet, tableName);
            foreach (DataRow row in mainSet.Tables[0].Rows)
            {
                foreach (DataRow enumRow in enumSet.Tables[0].Rows)
                {
                    foreach(DataColumn column in mainSet.Tables[0].Columns)
                    {
                        if (column.DataType == typeof(string))
                        {
                            // Mappings apply in table order, so a chain old->mid->new within one
                            // pass can change a value twice.
                            if (row[column].ToString().Equals(enumRow["l_oldEnumName"]))
                                row[column] = enumRow["l_enumName"];
                        }
                    }
                }
            }

            // Only changed rows are written back; the connection is closed afterwards and not on
            // exceptions.
            da.Update(mainSet, tableName);

            conn.Close();
        }
    }
}
