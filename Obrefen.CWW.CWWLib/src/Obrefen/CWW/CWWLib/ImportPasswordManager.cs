using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Xml.Serialization;
using Obrefen.DeviceManagement.Entities.UserAccounts;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    public class ImportPasswordManager
    {
        #region Variables

        public const int MAX_FILELINECHARCOUNT = 1000;
        private static object syncLock = new object();

        #endregion Variables

        private static ImportPasswordManager singleton = null;
        private ErrorLog logger = ErrorLog.getInstance();

        /// get instance
        public static ImportPasswordManager getInstance()
        {
            lock (syncLock)
            {
                if (singleton == null)
                {
                    singleton = new ImportPasswordManager();
                }
            }
            return singleton;
        }

        private ImportPasswordManager()
        {
        }

        public FileImportStats Import(Stream stream,
        CustomerImportFileSettings importSettings,
        string languageCode, string lastEditedBy, GlobalSettings GS, string Remoteuser, string Remoteuseraddress)
        {
            FileImportStats status = new FileImportStats();
            try
            {
                DataTable PasswordContent = new DataTable("tblImportPassword");
                DataColumn AdminUserName = new DataColumn();
                AdminUserName.DataType = typeof(string);
                AdminUserName.ColumnName = "AdminUserName";
                DataColumn SerialNumber = new DataColumn();
                SerialNumber.DataType = typeof(string);
                SerialNumber.ColumnName = "SerialNumber";
                DataColumn Password = new DataColumn();
                Password.DataType = typeof(string);
                Password.ColumnName = "Password";
                DataColumn Macaddress = new DataColumn();
                Macaddress.DataType = typeof(string);
                Macaddress.ColumnName = "Macaddress";
                DataColumn Result = new DataColumn();
                Result.DataType = typeof(string);
                Result.ColumnName = "Result";
                DataColumn flag = new DataColumn();
                flag.DataType = typeof(string);
                flag.ColumnName = "Flag";

                PasswordContent.Columns.Add(AdminUserName);
                PasswordContent.Columns.Add(SerialNumber);
                PasswordContent.Columns.Add(Password);
                PasswordContent.Columns.Add(Macaddress);
                PasswordContent.Columns.Add(Result);
                PasswordContent.Columns.Add(flag);

                StreamReader reader = new StreamReader(stream);
                List<string> ErrorRows = new List<string>();
                StringBuilder emptyfield = new StringBuilder();
                StringBuilder errorRows1 = new StringBuilder();
                int LineNum = 0;
                while(!reader.EndOfStream)
                {
                    LineNum++;
                // Each read is capped at MAX_FILELINECHARCOUNT characters, so a longer physical
                // line arrives in pieces and each piece is counted as its own line number.
                var text = SecurityCommon.GetFileContentLineByLine(reader, MAX_FILELINECHARCOUNT);
                    if (LineNum == 1)
                    {
                        // The first line is taken as a header and never parsed, so a file with no
                        // header loses its first data row. Because LineNum is already past 1
                        // below, the LineNum == 1 branches further down never run.
                        continue;
                    }

                    if (text != null)
                    {
                        // A line that fails this check is dropped silently: it is neither stored
                        // nor listed in ErrorRows, so it does not show up in the import totals.
                        bool result = SecurityCommon.ValidateRequestData(text, SecurityCommon.ObjectDataType.General);

                        if (result)
                        {
                            DataRow newRow = PasswordContent.NewRow();

                            // A bare line break ends the whole import, so any rows after a blank
                            // line are never read.
                            if (text == "\r\n")
                            {
                                break;
                            }
                            // The layout is user, password, serial, MAC. With 3 or 5 comma fields
                            // the row only goes to the format report, and a password that contains
                            // a comma always lands here.
                            if (text.Split(',').Length != 4)
                            {
                                if (LineNum != 1)
                                {
                                    ErrorRows.Add(" Line no " + LineNum);
                                    emptyfield.AppendLine(" Line no " + LineNum);
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else if (text.Split(',')[1].Trim().Length < 4 || text.Split(',')[1].Trim().Length > 64)
                            {
                                ErrorRows.Add(text.Split(',')[0] + "," + text.Split(',')[2] + "," + text.Split(',')[3] + ";" + "1");
                                errorRows1.AppendLine(text.Split(',')[0] + "'" + text.Split(',')[2] + "'" + text.Split(',')[3] + ";" + "            \n");
                            }
                            else if (text.Split(',').Length == 4)
                            {
                                // These ValidateRequestData results are discarded, so a field that
                                // fails its check is still stored.
                                SecurityCommon.ValidateRequestData(text.Split(',')[0].Trim(), SecurityCommon.ObjectDataType.General);
                                newRow["AdminUserName"] = text.Split(',')[0].Trim();
                                // Only the encrypted form is kept. Duplicate checks later compare
                                // these encrypted strings, not the plain passwords.
                                newRow["Password"] = Common.Encrypt(text.Split(',')[1].Trim());
                                SecurityCommon.ValidateRequestData(text.Split(',')[2].Trim(), SecurityCommon.ObjectDataType.SerialNumber);
                                newRow["SerialNumber"] = text.Split(',')[2].Trim();
                                var mac = text.Split(',')[3].Trim();
                                // Drops everything from the first carriage return on, then any
                                // stray line feed, so both "\r\n" and "\n" endings give a clean
                                // MAC.
                                if (mac.Contains('\r')) mac = mac.Substring(0, mac.IndexOf('\r'));
                                if (mac.Contains('\n')) mac = mac.Replace("\n", string.Empty);
                                SecurityCommon.ValidateRequestData(mac, SecurityCommon.ObjectDataType.HexString);
                                newRow["Macaddress"] = mac;
                                newRow["Result"] = "0";
                                newRow["Flag"] = "0";
                                PasswordContent.Rows.Add(newRow);
                            }
                            else if (text.Split(',').Length != 4 && LineNum == 1)
                            {
                                break;
                            }
                        }
                    }
                }

                if (PasswordContent != null)
                {
                    // PasswordContent is never null here, so every pass that gets this far goes to
                    // AddImport, even when no rows were accepted.
                    return AddImport(PasswordContent, GS, Remoteuser, Remoteuseraddress, ErrorRows, errorRows1, emptyfield);
                }
            }
            catch (ArgumentException asEx)
            {
                status.Status = FileImportStatus.Failed;
                logger.logError("Error importing Password:", asEx);
            }
            catch (DuplicateNameException asEx)
            {
                status.Status = FileImportStatus.Failed;
                logger.logError("Error importing Password:", asEx);
            }
            catch (InvalidExpressionException asEx)
            {
                status.Status = FileImportStatus.Failed;
                logger.logError("Error importing Password:", asEx);
            }
            catch (InvalidOperationException asEx)
            {
                status.Status = FileImportStatus.Failed;
                logger.logError("Error importing Password:", asEx);
            }
            return status;
        }

        /// <summary>
        /// ErrorRows1 holds the password-length failures and ErrorRows7 holds the line numbers with
        /// a bad layout, both as built by Import. ErrorRows already lists both and receives every
        /// further rejection.
        /// </summary>
        public FileImportStats AddImport(DataTable dtImport, GlobalSettings GS, string Remoteuser, string Remoteuseraddress, List<string> ErrorRows, StringBuilder ErrorRows1, StringBuilder ErrorRows7)
        {
            StringBuilder rowmac = new StringBuilder();
            StringBuilder row1 = new StringBuilder();
            StringBuilder row2 = new StringBuilder();
            StringBuilder row3 = new StringBuilder();
            StringBuilder row4 = new StringBuilder();
            StringBuilder addedrow = new StringBuilder();
            StringBuilder errorMac = new StringBuilder();
            Guid g;
            int count = 0;
            int Updatecount = 0;
            g = new Guid();
            FileImportStats status = new FileImportStats();
            DeviceDB _DAO = new DeviceDB(GlobalSettings.getInstance().Dsn);
            DeviceDB _DAO1 = new DeviceDB(GlobalSettings.getInstance().Dsn);
            // This clone keeps the columns, so an empty import still sends a correctly shaped
            // table to ImportPassword.
            DataTable dt = dtImport.Clone();
            if (dtImport.Rows.Count > 0)
            {
                // Every row in a group that shares a MAC is rejected, including the first. For
                // example, three rows with one MAC means all three are held back.
                var getduplicatedmacaddress = dtImport.AsEnumerable()
                      .GroupBy(dr => dr.Field<string>("Macaddress"))
                      .Where(newdr => newdr.Count() > 1);
                DataTable dtduplicatemac = dtImport.Clone();
                foreach (var item in getduplicatedmacaddress)
                {
                    item.CopyToDataTable(dtduplicatemac, LoadOption
                      .OverwriteChanges);
                }
                var GetSerialnumbers = dtImport.AsEnumerable()
                      .GroupBy(dr => dr.Field<string>("SerialNumber"))
                      .Where(newdr => newdr.Count() > 1);
                DataTable dtserialnumber = dtImport.Clone();
                foreach (var item in GetSerialnumbers)
                {
                    item.CopyToDataTable(dtserialnumber, LoadOption
                      .OverwriteChanges);
                }
                // Except with DataRowComparer compares all column values. Rows that are identical
                // in every column collapse to one, and only rows that share a MAC are removed.
                IEnumerable<DataRow> query = dtImport.AsEnumerable().Except(dtduplicatemac.AsEnumerable(), DataRowComparer.Default);
                // CopyToDataTable throws InvalidOperationException when the sequence is empty. So
                // a file where every row is a MAC or serial duplicate fails the whole import, and
                // the caller only gets status Failed.
                dt = query.CopyToDataTable<DataRow>();
                IEnumerable<DataRow> query1 = dt.AsEnumerable().Except(dtserialnumber.AsEnumerable(), DataRowComparer.Default);
                dt = query1.CopyToDataTable<DataRow>();
                foreach (DataRow row in dtImport.Rows)
                {
                    foreach (DataRow row1m in dtduplicatemac.Rows)
                    {
                        // Matching is by value across the first four columns, because
                        // dtduplicatemac holds copies and not the original row objects.
                        if (row[0].ToString() == row1m[0].ToString() && row[1].ToString() == row1m[1].ToString() && row[2].ToString() == row1m[2].ToString() && row[3].ToString() == row1m[3].ToString())
                        {
                            row["Result"] = "Mac";
                        }
                    }
                    foreach (DataRow row2s in dtserialnumber.Rows)
                    {
                        if (row[0].ToString() == row2s[0].ToString() && row[1].ToString() == row2s[1].ToString() && row[2].ToString() == row2s[2].ToString() && row[3].ToString() == row2s[3].ToString())
                        {
                            // This runs after the MAC check, so a row that repeats both its MAC
                            // and its serial is reported as "Ser" only.
                            row["Result"] = "Ser";
                        }
                    }                       
                }
            }
            // Only rows without duplicates reach the database. Result column 4 of the returned
            // table means 1 = printer missing, 2 = already in database, 3 = reuses a previous
            // password, and anything else counts as added.
            DataTable importconfigs = _DAO1.ImportPassword(dt);
            for (int i = 0; i < dtImport.Rows.Count; i++)
            {
                if (dtImport.Rows[i]["Result"].ToString() == "Mac")
                {
                    // Columns 0, 1 and 3 are user, serial and password, so the stored encrypted
                    // password goes into the report and the MAC does not.
                    ErrorRows.Add(dtImport.Rows[i][0].ToString() + "," + dtImport.Rows[i][1].ToString() + "," + dtImport.Rows[i][3].ToString() + ";" + "1");
                    rowmac.AppendLine(dtImport.Rows[i][0].ToString() + "," + dtImport.Rows[i][1].ToString() + "," + dtImport.Rows[i][3].ToString() + ";" + "            \n");
                    continue;
                }
                else if(dtImport.Rows[i]["Result"].ToString() == "Ser")
                {
                    ErrorRows.Add(dtImport.Rows[i][0].ToString() + "," + dtImport.Rows[i][1].ToString() + "," + dtImport.Rows[i][3].ToString() + ";" + "1");
                    row1.AppendLine(dtImport.Rows[i][0].ToString() + "," + dtImport.Rows[i][1].ToString() + "," + dtImport.Rows[i][3].ToString() + ";" + "            \n");
                    continue;
                }
            }
            for (int i = 0; i < importconfigs.Rows.Count; i++)
            {
                if (importconfigs.Rows[i][4].ToString().Equals("1"))
                {
                    ErrorRows.Add(importconfigs.Rows[i][0].ToString() + "," + importconfigs.Rows[i][1].ToString() + "," + importconfigs.Rows[i][3].ToString() + ";" + "1");
                    row2.AppendLine(importconfigs.Rows[i][0].ToString() + "," + importconfigs.Rows[i][1].ToString() + "," + importconfigs.Rows[i][3].ToString() + ";" + "            \n");
                }
                else if (importconfigs.Rows[i][4].ToString().Equals("2"))
                {
                    ErrorRows.Add(importconfigs.Rows[i][0].ToString() + "," + importconfigs.Rows[i][1].ToString() + "," + importconfigs.Rows[i][3].ToString() + ";" + "1");
                    row3.AppendLine(importconfigs.Rows[i][0].ToString() + "," + importconfigs.Rows[i][1].ToString() + "," + importconfigs.Rows[i][3].ToString() + ";" + "            \n");
                }
                else if (importconfigs.Rows[i][4].ToString().Equals("3"))
                {
                    ErrorRows.Add(importconfigs.Rows[i][0].ToString() + "," + importconfigs.Rows[i][1].ToString() + "," + importconfigs.Rows[i][3].ToString() + ";" + "1");
                    row4.AppendLine(importconfigs.Rows[i][0].ToString() + "," + importconfigs.Rows[i][1].ToString() + "," + importconfigs.Rows[i][3].ToString() + ";" + "            \n");
                }
                else
                {
                    addedrow.AppendLine(importconfigs.Rows[i][0].ToString() + "," + importconfigs.Rows[i][1].ToString() + "," + importconfigs.Rows[i][3].ToString() + ";" + "            \n");
                    count = count + 1;
                }
            }
            // Each category is written to the action log with its key first, and then the readable
            // reason is appended for the error log below. Reordering these would put the reason
            // text into the audit entry.
            if (ErrorRows1.Length > 0)
            {
                ActionLog.addActionLog(GS,
            "SDE_ADMINISTRATION",
            "SDE_PASSWORD_IMPORTED",
            ErrorRows1 + "\n SDE_PASSWORD_NOT_IMPORTED",
            Remoteuser, DateTime.Now, Remoteuseraddress);
                ErrorRows1.AppendLine("\n Password not imported since password filed to satisfy length validation.           ");
            }
            if (rowmac.Length > 0)
            {
                ActionLog.addActionLog(GS,
            "SDE_ADMINISTRATION",
            "SDE_PASSWORD_IMPORTED",
            rowmac + "\n SDE_PASSWORD_NOT_IMPORTED1",
            Remoteuser, DateTime.Now, Remoteuseraddress);
                rowmac.AppendLine("\n Password not imported due to duplicate macaddress in file.           ");
            }
            if (row1.Length > 0)
            {
                ActionLog.addActionLog(GS,
            "SDE_ADMINISTRATION",
            "SDE_PASSWORD_IMPORTED",
             row1 + "\n SDE_PASSWORD_NOT_IMPORTED2",
            Remoteuser, DateTime.Now, Remoteuseraddress);
                row1.AppendLine("\n Password not imported due to duplicate serial number in file.           ");
            }
            if (row2.Length > 0)
            {
                ActionLog.addActionLog(GS,
             "SDE_ADMINISTRATION",
             "SDE_PASSWORD_IMPORTED",
              row2 + "\n SDE_PASSWORD_NOT_IMPORTED3", Remoteuser, DateTime.Now, Remoteuseraddress);
                row2.AppendLine("\n Password not imported due to printer does not exist in database.           ");
            }
            if (row3.Length > 0)
            {
                ActionLog.addActionLog(GS,
            "SDE_ADMINISTRATION",
            "SDE_PASSWORD_IMPORTED",
             row3 + "\n  SDE_PASSWORD_NOT_IMPORTED4",
            Remoteuser, DateTime.Now, Remoteuseraddress);
                row3.AppendLine("\n  Password not imported due to duplication in database.           ");
            }
            if (row4.Length > 0)
            {
                ActionLog.addActionLog(GS,
            "SDE_ADMINISTRATION",
            "SDE_PASSWORD_IMPORTED",
            row4 + "\n  SDE_PASSWORD_PROVIDED_SAME1",
            Remoteuser, DateTime.Now, Remoteuseraddress);
                row4.AppendLine("\n  The password provided is the same as one of the previous passwords.           ");
            }
            if (ErrorRows7.Length > 0)
            {
                // A row3 that is not empty is logged a second time here under the format key, and
                // the bad-layout line numbers in ErrorRows7 are not included in that entry.
                if (row3.Length > 0)
                {
                    ActionLog.addActionLog(GS,
                "SDE_ADMINISTRATION",
                "SDE_PASSWORD_IMPORTED",
                row3 + "\n  SDE_DATA_NOT_PROPER",
                Remoteuser, DateTime.Now, Remoteuseraddress);
                }
                else
                {
                    ActionLog.addActionLog(GS,
                 "SDE_ADMINISTRATION",
                 "SDE_PASSWORD_IMPORTED",
                 "SDE_DATA_NOT_PROPER",
                 Remoteuser, DateTime.Now, Remoteuseraddress);
                }
                ErrorRows7.AppendLine("\n  Data is not in proper format in file.           ");
            }
            if (addedrow.Length > 0)
            {
                ActionLog.addActionLog(GS,
                "SDE_ADMINISTRATION",
                "SDE_PASSWORD_IMPORTED",
                addedrow + "\n SDE_PASSWORD_IMPORTED",
                Remoteuser, DateTime.Now, Remoteuseraddress);
                logger.logInfo(addedrow + "\n Password imported.           ");
            }
            // Every category's text, readable reasons included, goes into one combined error
            // entry.
            if ((ErrorRows1.ToString() + rowmac.ToString() + row1.ToString() + row2.ToString() + row3.ToString() + row4.ToString() + ErrorRows7.ToString()).Length > 0)
            {
                logger.logError(ErrorRows1.ToString() + rowmac.ToString() + row1.ToString() + row2.ToString() + row3.ToString() + row4.ToString() + ErrorRows7.ToString());
            }
            // Updatecount is never changed, so RecordsUpdated is always 0.
            status = setimportStatus(count, Updatecount, ErrorRows);
            return status;
        }

        #region Utility Methods

        /// <summary>
        /// Columns come from the runtime type of the first item. An empty sequence or a null first
        /// item gives a table with no columns, and later items of a different type fail on the
        /// property lookup.
        /// </summary>
        public DataTable AsDataTable<T>(IEnumerable<T> enumberable)
        {
            DataTable dataTable = new DataTable("Generated");

            T entry = enumberable.FirstOrDefault();
            if (entry == null)
                return dataTable;

            PropertyInfo[] infos = entry.GetType().GetProperties();

            foreach (PropertyInfo info in infos)
                dataTable.Columns.Add(info.Name, info.PropertyType);

            foreach (T local in enumberable)
            {
                DataRow dataRow = dataTable.NewRow();
                foreach (PropertyInfo info in infos)
                    dataRow[info.Name] = local.GetType().InvokeMember(
                        info.Name, BindingFlags.GetProperty,
                        null, local, null);

                dataTable.Rows.Add(dataRow);
            }

            return dataTable;
        }

        #endregion Utility Methods

        #region Import Methods

        public CustomerChargebackCode.Error SetData(Guid customerChargebackCodeID, CustomerChargebackCodeData data)
        {
            CustomerChargebackCode.Error error = CustomerChargebackCode.Error.NO_ERROR;
            return error;
        }

        public FileImportStats setimportStatus(int RowProcessSuccesses, int Updatecount, List<string> ErrorRows)
        {
            FileImportStats result = new FileImportStats();
            result.RecordsAdded = RowProcessSuccesses;
            result.ErrorRows = ErrorRows;
            result.RecordsUpdated = Updatecount;
            return result;
        }

        #endregion Import Methods
    }
}
