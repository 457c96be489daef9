using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Reads and maintains the printerUpgradeModel catalogue, keyed for updates and deletes by
    /// pum_sysObjectID.
    /// </summary>
    internal class PrinterUpgradeModelDB : BaseDB, IPrinterUpgradeModelDB
    {
        public PrinterUpgradeModelDB(string Dsn)
            : base(Dsn)
        {
        }

        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region IPrinterUpgradeModelDB Members

        public IDataReader getAllModels()
        {
            // Rows whose pum_sysObjectID equals this exact string are excluded; results are
            // ordered by model name.
            string SQL = string.Format(@"SELECT pum_model, pum_sysObjectID, pum_putID FROM printerUpgradeModel
	                                        WHERE (pum_sysObjectID <> '1.3.6.1.4.1.11')
	                                        ORDER BY pum_model");
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL);
        }
        /// <summary>
        /// Obsolete
        /// </summary>
        public IDataReader getSelectedModels(int manufacturerID)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Takes the modelName and returns the pum_id from printerUpgradeModel table
        /// </summary>
        public int getIDByModelName(string modelName)
        {
            int printerId = -1;
            string SQL = string.Format("SELECT pum_id FROM printerUpgradeModel WHERE pum_model = '{0}'", EscapeSqlLiteral(modelName));

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                // With duplicate model names the last pum_id read is returned; -1 when none match.
                while (myReader.Read())
                    printerId = myReader.GetInt32(0);
            }

            return printerId;
        }

        public IDataReader getManufacturers()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<string> getModelByContainsList(string containsModel)
        {
            // The search term is escaped for quotes only, so % and _ inside it still act as LIKE
            // wildcards.
            string SQL = string.Format(@"  SELECT pum_model FROM printerUpgradeModel WHERE pum_model  LIKE '%{0}%'", EscapeSqlLiteral(containsModel));

            List<string> containsModelList = new List<string>();

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    containsModelList.Add(myReader.GetString(0));
            }

            return containsModelList;
        }

        /// <summary>
        /// Returns the modelName from printerUpgradeModel table
        /// </summary>
        public string getModelNameByModelId(int pum_id)
        {
            // Returns an empty string, not null, when no row matches.
            string modelName = "";
            string SQL = string.Format("SELECT pum_model FROM printerUpgradeModel WHERE pum_id = {0}", pum_id);

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    modelName = myReader.GetString(0);
            }
            return modelName;
        }
        public string getModelSysObjectidByModelId(int pum_id)
        {
            string sysobjectid = "";
            string SQL = string.Format("SELECT pum_sysObjectID FROM printerUpgradeModel WHERE pum_id = {0}", pum_id);

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    sysobjectid = myReader.GetString(0);
            }
            return sysobjectid;
        }

        public string getModelNameByPrinterID(int printerID)
        {
            string modelName = "";
            string SQL = string.Format("SELECT p_model FROM printer WHERE p_printerID = {0}", printerID);

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    modelName = myReader.GetString(0);
            }
            return modelName;
        }

        public List<string> getNicModel(string containsNicModel)
        {
            string SQL = string.Format(@"  SELECT nic_Model FROM printerNetworkInterfaceCard WHERE nic_model  LIKE '%{0}%'", EscapeSqlLiteral(containsNicModel));

            List<string> containsNicModelList = new List<string>();

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    containsNicModelList.Add(myReader.GetString(0));
            }

            return containsNicModelList;

        }

        public List<string> getNonObrefenModelByContainsList(string containsModel, string manufacturerID)
        {
            // Matches printers, not catalogue models, restricted to the given manufacturer ID.
            string SQL = string.Format(@"  SELECT p_model FROM printer WHERE (p_model  LIKE '%{0}%') AND (p_manufacturerID = '{1}')", EscapeSqlLiteral(containsModel), EscapeSqlLiteral(manufacturerID));

            List<string> containsModelList = new List<string>();

            using (IDataReader myReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, SQL))
            {
                while (myReader.Read())
                    containsModelList.Add(myReader.GetString(0));
            }

            return containsModelList;
        }

        public void DeleteAll()
        {
            string SQL = string.Format(@"DELETE printerUpgradeModel");
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, SQL);
        }

        public System.Collections.Generic.List<PrinterUpgradeModel> GetAll()
        {
            List<PrinterUpgradeModel> pums = new List<PrinterUpgradeModel>();
            // GetAll shares getAllModels' filter, so excluded sysObjectIDs never appear here; a
            // null column would make GetString or GetInt32 throw.
            using (IDataReader myReader = getAllModels())
            {
                while (myReader.Read())
                {
                    PrinterUpgradeModel pum = new PrinterUpgradeModel();
                    pum.SysObjectID = myReader.GetString(myReader.GetOrdinal("pum_sysObjectID"));
                    pum.Model = myReader.GetString(myReader.GetOrdinal("pum_model"));
                    pum.PutID = myReader.GetInt32(myReader.GetOrdinal("pum_putID"));
                    pums.Add(pum);
                }
                myReader.Close();
            }
            return pums;
        }

        public void DeleteAllWithInvalidUpgradeTypes()
        {
            // Removes catalogue rows whose type no longer exists in printerUpgradeType.
            string SQL = string.Format(@"DELETE printerUpgradeModel WHERE pum_putID NOT IN ( SELECT put_id FROM printerUpgradeType )");
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, SQL);
        }

        /// <summary>
        /// One statement per model with no transaction; a failure part way leaves earlier rows
        /// inserted.
        /// </summary>
        public void Insert(List<PrinterUpgradeModel> pums)
        {
            foreach (PrinterUpgradeModel pum in pums)
            {
                string SQL = @"INSERT INTO printerUpgradeModel (pum_model,pum_sysObjectID,pum_putID) VALUES(@Model, @SysObjectID, @Type)";
                XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn, SQL,
                    new KeyValuePair<string,object>("@Model", pum.Model),
                    new KeyValuePair<string,object>("@SysObjectID", pum.SysObjectID),
                    new KeyValuePair<string,object>("@Type", pum.PutID));
            }
        }

        public void Update(List<PrinterUpgradeModel> pums)
        {
            foreach (PrinterUpgradeModel pum in pums)
            {
                // Matches on sysObjectID, so an entry not already present is silently skipped
                // rather than inserted.
                string SQL = @"UPDATE printerUpgradeModel SET pum_model=@Model, pum_putID=@Type WHERE (pum_sysObjectID = @SysObjectID)";
                XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn, SQL,
                    new KeyValuePair<string,object>("@Model", pum.Model),
                    new KeyValuePair<string,object>("@SysObjectID", pum.SysObjectID),
                    new KeyValuePair<string,object>("@Type", pum.PutID));
            }
        }

        /// <summary>
        /// Deletes every catalogue row sharing each given sysObjectID, one statement per ID.
        /// </summary>
        public void Delete(List<string> sysObjectIDs)
        {
            foreach (string sysObjectID in sysObjectIDs)
            {
                string SQL = @"DELETE printerUpgradeModel WHERE (pum_sysObjectID = @SysObjectID)";
                XDADbHelper.ExecuteNonQueryReturnRecordID(Dsn, SQL,
                    new KeyValuePair<string,object>("@SysObjectID", sysObjectID));
            }
        }
        #endregion
    }
}
