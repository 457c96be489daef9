using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Text;

using System.Net.Http;
using System.Net.Http.Headers;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Manages customer chargeback codes.
    /// </summary>
    public class CustomerChargebackCodeManager
    {

        /// <summary>
        /// This is the maximum number of characters read per import line.
        /// </summary>
        public const int 
            MAX_FILELINECHARCOUNT = 256;


        private ErrorLog logger = ErrorLog.getInstance();

        private CustomerChargebackCodeManager()
        {
        }

        private static object syncLock = new object(); 
        private static CustomerChargebackCodeManager singleton = null;

        /// <summary>
        /// Get and return the one and only instance of this object
        /// </summary>
        /// <returns></returns>
        public static CustomerChargebackCodeManager getInstance()
        {
            // The lock makes creation thread-safe, so concurrent first callers all get the same
            // instance.
            lock (syncLock)
            {
                if (singleton == null)
                {
                    singleton = new CustomerChargebackCodeManager();
                }
            }
            return singleton;
        }

        /// <summary>
        /// Get and return all accounting company IDs as CustomerChargebackCode objects in an ArrayList
        /// </summary>
        /// <returns>Array List of sorted CustomerChargebackCode objects</returns>
        public ArrayList GetAll()
        {
            // The list holds one CustomerChargebackCode per ID, in the order GetAllIDs returns
            // them.
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            ArrayList AccountCostIDs = db.GetAllIDs();
            ArrayList AccountCostList = new ArrayList();  

            for (int i = 0; i < AccountCostIDs.Count; i++)  
            {
                AccountCostList.Add(new CustomerChargebackCode((Guid)AccountCostIDs[i]));
            }  
            
            return AccountCostList;

        }



        /// <summary>
        /// Get and return all accounting company IDs as CustomerChargebackCode objects in an List
        /// </summary>
        /// <returns>List of sorted CustomerChargebackCode objects</returns>
        public System.Collections.Generic.List<CustomerChargebackCode> GetAllAsList()
        {
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            ArrayList AccountCostIDs = db.GetAllIDs();
            System.Collections.Generic.List<CustomerChargebackCode> lstCustomerChargebackCode = new System.Collections.Generic.List<CustomerChargebackCode>(AccountCostIDs.Count);

            for (int i = 0; i < AccountCostIDs.Count; i++)
            {
                lstCustomerChargebackCode.Add(new CustomerChargebackCode((Guid)AccountCostIDs[i]));
            }

            return lstCustomerChargebackCode;

        }


        public CustomerChargebackCode Get(string chargebackPIN)
        {
            Guid retCustomerChargebackCodeID = Guid.Empty;
            CustomerChargebackCode retCustomerChargebackCode = null;

            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            // This returns null when no code has this PIN.
            if (db.GetID(chargebackPIN, out retCustomerChargebackCodeID) == true)
            {
                retCustomerChargebackCode = new CustomerChargebackCode(retCustomerChargebackCodeID);
            }

            return retCustomerChargebackCode;
        }

        public CustomerChargebackCode GetCustomerChargebackCode(string chargebackName)
        {
            Guid retCustomerChargebackCodeID = Guid.Empty;
            CustomerChargebackCode retCustomerChargebackCode = null;

            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            // This returns null when no code has this Name.
            if (db.GetIDByName(chargebackName, out retCustomerChargebackCodeID) == true)
            {
                retCustomerChargebackCode = new CustomerChargebackCode(retCustomerChargebackCodeID);
            }

            return retCustomerChargebackCode;
        }

        /// <summary>
        /// Get and return the specified accounting company PIN 
        /// </summary>
        /// <param name="customerChargebackCodeID">ID of the specified accounting company</param>
        /// <returns>CustomerChargebackCode object containing the data representing the persistant ID</returns>
        public CustomerChargebackCode Get(Guid customerChargebackCodeID)
        {
            return new CustomerChargebackCode(customerChargebackCodeID);
        }

        public bool ExistsAny()
        {
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            return db.ExistsAny();
        }

        public bool Exists(string chargebackPIN)
        {
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            return db.Exists(chargebackPIN);
        }

        /// <summary>
        /// Add a new accounting company to the mix ...
        /// We leave it to the caller to set the rest of the data associated
        /// with this accounting company.
        /// </summary>
        /// <returns>id of newly added entry</returns>
        public CustomerChargebackCode Add(string chargebackPIN)
        {
            // Only the PIN is set. Add(data) reads Description.Length, so it depends on
            // CustomerChargebackCodeData supplying a non-null Description by default.
            CustomerChargebackCodeData data = new CustomerChargebackCodeData();
            data.PIN = chargebackPIN;
            return Add(data);
        }

        /// <summary>
        /// Remove the specified accounting company from the DB
        /// </summary>
        /// <param name="customerChargebackCodeID">ID of the specific CustomerChargebackCode to remove</param>
        public void Delete(Guid customerChargebackCodeID)
        {
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);      
            db.Delete(customerChargebackCodeID);
        }

        public void DeleteUnAssignedToCustomers(Guid customerChargebackCodeID)
        {
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            db.DeleteUnAssignedToCustomers(customerChargebackCodeID);
        }

        public void Deleteall()
        {
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            db.Deleteall();
        }

        /// <summary>
        /// Unassign the chargeback code from the specified customer
        /// </summary>
        /// <param name="userID">ID of the specified customer</param>
        /// <returns></returns>
        public bool UnassignCustomer(Guid userID)
        {
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);      
            return db.UnassignCustomer(userID);
        }

        // Handles add to DB and Data Constraint Checking
        public CustomerChargebackCode  Add(CustomerChargebackCodeData data)
        {
            // The PIN must be 1 to 32 characters and the Description at most 255. A null PIN or
            // Description throws NullReferenceException before any database call.
            if (data.PIN.Length < 1 || data.PIN.Length > 32)
            {           
                throw new CustomerChargebackCode.CustomerChargebackCodeException(CustomerChargebackCode.Error.INVALID_PIN);
            }
           
            if (data.Description.Length > 255)
            {
                throw new CustomerChargebackCode.CustomerChargebackCodeException(CustomerChargebackCode.Error.INVALID_DESCRIPTION);
            }
           
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            
            // The Name clash is checked before the PIN clash, so that a record clashing on both
            // reports DUPLICATE_NAME_AND_PIN rather than only one of the two.
            if (db.NameExists(data.Name))
            {
                if (db.Exists(data.PIN))
                {
                    throw new CustomerChargebackCode.CustomerChargebackCodeException(CustomerChargebackCode.Error.DUPLICATE_NAME_AND_PIN);
                }
                throw new CustomerChargebackCode.CustomerChargebackCodeException(CustomerChargebackCode.Error.DUPLICATE_NAME);
            }

            if (db.Exists(data.PIN))
            {
                throw new CustomerChargebackCode.CustomerChargebackCodeException(CustomerChargebackCode.Error.DUPLICATE_PIN);
            }
            
            Guid guid = db.Add(data);           
            return new CustomerChargebackCode(guid);
        }

        /// <summary>
        /// Set the specified accounting company metadata but keep the same PIN
        /// </summary>
        /// <param name="customerChargebackCodeID">ID of specified accounting code</param>
        /// <param name="data">new data to be saved under the same ID</param>
        /// <returns></returns>
        public CustomerChargebackCode.Error SetData(Guid customerChargebackCodeID, CustomerChargebackCodeData data)
        { 
            CustomerChargebackCode.Error err = CustomerChargebackCode.Error.NO_ERROR;


            // These checks only set err and do not return, so a later check can overwrite it. For
            // example, an invalid PIN with a free Name and PIN ends up as INVALID_PIN unless the
            // Description is too long, in which case err becomes INVALID_DESCRIPTION. The write
            // below happens only when err is still NO_ERROR.
            if (data.PIN.Length < 1 || data.PIN.Length > 32)
            {
                err = CustomerChargebackCode.Error.INVALID_PIN;
            }
          
            if (data.Description.Length > 255)
            {
                err = CustomerChargebackCode.Error.INVALID_DESCRIPTION;
            }

            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            

            // The duplicate checks are skipped for the record being edited, so saving a code with
            // its own Name and PIN unchanged is allowed. A clash on Name returns at once. In that
            // case the result is DUPLICATE_NAME_AND_PIN only if the PIN also belongs to another
            // code.
            if (db.NameExists(data.Name))
            {
                CustomerChargebackCode check = GetCustomerChargebackCode(data.Name);
                if (check != null)
                {
                    if (check.ID != customerChargebackCodeID)
                    {
                        err = CustomerChargebackCode.Error.DUPLICATE_NAME;
                        if (db.Exists(data.PIN))
                        {
                            CustomerChargebackCode check1 = Get(data.PIN); 
                            if (check1 != null)
                            {
                                if (check1.ID != customerChargebackCodeID)
                                {
                                    err = CustomerChargebackCode.Error.DUPLICATE_NAME_AND_PIN;
                                }
                            }
                        }
                        return err;
                    }
                }
            }

            if (db.Exists(data.PIN))
            {
                CustomerChargebackCode check1 = Get(data.PIN);
                if (check1 != null)
                {
                    if (check1.ID != customerChargebackCodeID)
                    {
                        err = CustomerChargebackCode.Error.DUPLICATE_PIN;
                    }
                }
            }
            
            if (err == CustomerChargebackCode.Error.NO_ERROR)
            {
                db.SetData(customerChargebackCodeID, data);
			}
            return err;		
        }


        /// <summary>
        /// Handles adds associated with Import 
        /// </summary>
        public FileImportStats Import(Stream stream, CustomerImportFileSettings importSettings, string languageCode, string lastEditedBy, GlobalSettings GS, string Remoteuser, string Remoteuseraddress)
        {
            FileImportStats importResults = new FileImportStats();
            try
            {
                List<string> ErrorRows = new List<string>();

                System.Text.StringBuilder ErrorRows6 = new StringBuilder();

                List<CustomerChargebackCodeData> dataList = new List<CustomerChargebackCodeData>();

                StreamReader sr = new StreamReader(stream);
                
                while (!sr.EndOfStream)
                {
                    // Each line is read with the cap of MAX_FILELINECHARCOUNT characters. A null
                    // result is skipped. Lines that fail request-data validation are dropped
                    // silently, without an entry in ErrorRows.
                    string line = SecurityCommon.GetFileContentLineByLine(sr, MAX_FILELINECHARCOUNT);

                    if (line is null) continue;

                    if (!MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(line, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.String))
                    {
                        continue;
                    }

                    string[] myString = line.Split(',');
                    // A line must split into exactly three comma-separated fields: Name, PIN and
                    // Description. Any other count goes into both error collections and is logged
                    // later as an invalid-format error. Fields cannot contain commas.
                    if (myString.Length != 3)
                    {
                        ErrorRows.Add(line + ";\n");
                        ErrorRows6.AppendLine(line + "; \n");
                        continue;
                    }

                    CustomerChargebackCodeData data = new CustomerChargebackCodeData();

                    data.Name = myString[0].TrimStart().TrimEnd();
                    data.PIN = myString[1].TrimStart().TrimEnd();
                    data.Description = myString[2].TrimStart().TrimEnd();

                    dataList.Add(data);

                }

                if (!(dataList is null) && (dataList.Count > 0)) 
                {
                    // The first parsed row is treated as a header and dropped, whether or not the
                    // file has one. If every line failed the split check, dataList is empty, this
                    // branch is skipped, and the ErrorRows branch below still runs AddImport so
                    // the format errors get logged.
                    dataList.RemoveAt(0);
                    return AddImport(dataList, ((CustomerImportSettings)importSettings).UpdateExistingCustomers, ((CustomerImportSettings)importSettings).CreateNewCustomers, GS, Remoteuser, Remoteuseraddress, ErrorRows, ErrorRows6);
                }

                // This is reached only when dataList is empty, so AddImport runs just to log and
                // report the malformed lines.
                if (ErrorRows.Count > 0)
                {
                    return AddImport(dataList, ((CustomerImportSettings)importSettings).UpdateExistingCustomers, ((CustomerImportSettings)importSettings).CreateNewCustomers, GS, Remoteuser, Remoteuseraddress, ErrorRows, ErrorRows6);
                }

            }
            catch (ArgumentOutOfRangeException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (ArgumentNullException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (ArgumentException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (ObjectDisposedException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (System.IO.IOException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (System.Data.DuplicateNameException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (System.Data.InvalidExpressionException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (System.OverflowException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (System.Data.ConstraintException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (System.Data.NoNullAllowedException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (System.InvalidCastException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (System.InvalidOperationException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            catch (System.Exception ex)
            {
                importResults.Status = FileImportStatus.Failed;
                logger.logError("Error importing Chargeback code:", ex);
            }
            // The result is returned with Failed status only when an exception was caught, or when
            // no usable lines and no error rows were found.
            return importResults;

        }

        public FileImportStats AddImport(List<CustomerChargebackCodeData> dataList, bool Update, bool Create, GlobalSettings GS, string Remoteuser, string Remoteuseraddress, List<string> ErrorRows, StringBuilder ErrorRows6)
        {
            System.Data.DataTable excTable = new System.Data.DataTable("tblTest");
            System.Data.DataColumn excRow1 = new System.Data.DataColumn();
            excRow1.DataType = typeof(System.String);
            excRow1.ColumnName = "Name";

            System.Data.DataColumn excRow2 = new System.Data.DataColumn();
            excRow2.DataType = typeof(System.String);
            excRow2.ColumnName = "Pin";

            System.Data.DataColumn excRow3 = new System.Data.DataColumn();
            excRow3.DataType = typeof(System.String);
            excRow3.ColumnName = "Desc";

            System.Data.DataColumn excRow4 = new System.Data.DataColumn();
            excRow4.DataType = typeof(System.String);
            excRow4.ColumnName = "Flag";

            excTable.Columns.Add(excRow1);
            excTable.Columns.Add(excRow2);
            excTable.Columns.Add(excRow3);
            excTable.Columns.Add(excRow4);

            System.Text.StringBuilder NameMaxLength = new System.Text.StringBuilder();
            System.Text.StringBuilder PinMaxLength = new System.Text.StringBuilder();
            System.Text.StringBuilder DescMaxLength = new System.Text.StringBuilder();

            System.Text.StringBuilder DuplicateMsg = new System.Text.StringBuilder();
            System.Text.StringBuilder ErrorMsg = new System.Text.StringBuilder();
            System.Text.StringBuilder UpdateMsg = new System.Text.StringBuilder();
            System.Text.StringBuilder SuccessMsg = new System.Text.StringBuilder();
            System.Text.StringBuilder ErrorLogMsg = new System.Text.StringBuilder();
            System.Text.StringBuilder InfoLogMsg = new System.Text.StringBuilder();

            Guid guid;
            int ImportCount = 0;
            int Updatecount = 0;
            guid = new Guid();
            FileImportStats importResults = new FileImportStats();

            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);

            foreach (CustomerChargebackCodeData data in dataList)
            {
                // Each data row gets one flag. "1" means rejected: bad length, or it already
                // exists and updates are off. "-1" means update an existing code. "-2" means new,
                // but creation is off. "0" means add. The flag drives the duplicate pass and the
                // write pass below. The first matching check wins, so the order of the checks
                // decides the flag.
                System.Data.DataRow excRow = excTable.NewRow();
                

                // The Name limit here is 545. Add and SetData do not check Name length at all.
                // Rows that fail a length check get a reason code after ";" in ErrorRows: 1 for
                // Name, 2 for PIN, 3 for Description. The Name entry uses "'" as its separator
                // where the others use ",".
                if (data.Name.Trim().Length < 1 || data.Name.Length > 545)
                {
                    
                    ErrorRows.Add((data.Name + "'" + data.PIN + "'" + data.Description + ";" + "1"));
                    NameMaxLength.AppendLine(data.Name + "," + data.PIN + "," + data.Description + "; \n");
                    excRow["Name"] = data.Name;
                    excRow["Pin"] = data.PIN;
                    excRow["Desc"] = data.Description;
                    excRow["Flag"] = "1";
                    excTable.Rows.Add(excRow);
                    continue;
                    
                }
                if (data.PIN.Trim().Length < 1 || data.PIN.Length > 32)
                {
                    
                    ErrorRows.Add((data.Name + "," + data.PIN + "," + data.Description + ";" + "2"));
                    PinMaxLength.AppendLine(data.Name + "," + data.PIN + "," + data.Description + "; \n");
                    excRow["Name"] = data.Name;
                    excRow["Pin"] = data.PIN;
                    excRow["Desc"] = data.Description;
                    excRow["Flag"] = "1";
                    excTable.Rows.Add(excRow);
                    continue;
                    
                }
                if (data.Description.Length > 255)
                {
                    
                    ErrorRows.Add((data.Name + "," + data.PIN + "," + data.Description + ";" + "3"));
                    DescMaxLength.AppendLine(data.Name + "," + data.PIN + "," + data.Description + "; \n");
                    excRow["Name"] = data.Name;
                    excRow["Pin"] = data.PIN;
                    excRow["Desc"] = data.Description;
                    excRow["Flag"] = "1";
                    excTable.Rows.Add(excRow);
                    continue;
                    
                }


                // A match on either Name or PIN counts as existing, so a row can take the update
                // path even if only one of the two fields matches.
                if ((db.NameExists(data.Name) || db.Exists(data.PIN)) && Update == false) 
                {
                    excRow["Name"] = data.Name;
                    excRow["Pin"] = data.PIN;
                    excRow["Desc"] = data.Description;
                    excRow["Flag"] = "1";
                    excTable.Rows.Add(excRow);
                    continue;
                }

                if ((db.NameExists(data.Name) || db.Exists(data.PIN)) && Update == true) 
                {
                    excRow["Name"] = data.Name;
                    excRow["Pin"] = data.PIN;
                    excRow["Desc"] = data.Description;
                    excRow["Flag"] = "-1";
                    excTable.Rows.Add(excRow);
                    continue;
                }

                
                // Rows flagged "-2" are never written and never added to ErrorRows, so they are
                // left out of the returned counts and errors without a trace.
                if (Create == false)
                {
                    excRow["Name"] = data.Name;
                    excRow["Pin"] = data.PIN;
                    excRow["Desc"] = data.Description;
                    excRow["Flag"] = "-2";
                    excTable.Rows.Add(excRow);
                    continue;
                }
                excRow["Name"] = data.Name;
                excRow["Pin"] = data.PIN;
                excRow["Desc"] = data.Description;
                excRow["Flag"] = "0";
                excTable.Rows.Add(excRow);
                continue;
            }

            //mark duplicates within the file
            for (int i = 0; i < excTable.Rows.Count; i++)
            {
                for (int j = i + 1; j < excTable.Rows.Count; j++)
                {
                    // Rows i and j clash when their Name or their PIN match case-insensitively.
                    // Only an earlier row still flagged "0" (add) or "-1" (update) can claim the
                    // value. A later row that also has "0" or "-1" is then set to "1" and is not
                    // processed. For example, if rows A,1,x and a,2,y both have flag "0", the
                    // second becomes "1" and only the first is added. Rows flagged "1" or "-2"
                    // never take part, so a rejected row does not block a later one.
                    if ((excTable.Rows[j][0].ToString().ToLower() == excTable.Rows[i][0].ToString().ToLower() || excTable.Rows[j][1].ToString().ToLower() == excTable.Rows[i][1].ToString().ToLower()) && (excTable.Rows[i][3].ToString() == "0" || excTable.Rows[i][3].ToString() == "-1"))
                    {
                        if (excTable.Rows[j][3].ToString() == "0" || excTable.Rows[j][3].ToString() == "-1")
                        {
                            excTable.Rows[j][3] = "1";
                            // This records row j, the row that was rejected, with code 4, and
                            // DuplicateMsg records the same row.
                            ErrorRows.Add((excTable.Rows[j][0].ToString() + "," + excTable.Rows[j][1].ToString() + "," + excTable.Rows[j][2].ToString() + ";" + "4"));
                            DuplicateMsg.AppendLine(excTable.Rows[j][0].ToString() + "," + excTable.Rows[j][1].ToString() + "," + excTable.Rows[j][2].ToString() + "; \n");
                        }
                    }
                }
            }


            for (int row = 0; row < excTable.Rows.Count; row++)
            {
                CustomerChargebackCodeData data = new CustomerChargebackCodeData();
                data.Name = excTable.Rows[row][0].ToString();
                data.PIN = excTable.Rows[row][1].ToString();
                data.Description = excTable.Rows[row][2].ToString();

                if (excTable.Rows[row][3].ToString() == "0")
                {
                    //Add new rows
                    guid = db.Add(data);

                    ImportCount = ImportCount + 1;
                    SuccessMsg.AppendLine(data.Name + "," + data.PIN + "," + data.Description + "; \n");
                }
                else if ((db.NameExists(data.Name) || db.Exists(data.PIN)) && excTable.Rows[row][3].ToString() == "-1")
                {
                    CustomerChargebackCodeDB db1 = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
                    Guid databasePinID;
                    Guid databaseNameID;
                    
                    bool datafound=true;
                    // When Name and PIN both exist but belong to different codes, the row cannot
                    // update a single record. It is reported with code 5 instead.
                    if ((db.NameExists(data.Name) && db.Exists(data.PIN)))
                    {
                        db1.GetID(data.PIN, out databasePinID);
                        db1.GetIDByName(data.Name, out databaseNameID);
                        if (databasePinID != databaseNameID)
                        {
                            datafound = false;
                        }
                    }

                    // The code is looked up by Name first and by PIN only if the Name is not
                    // found. This matters when just one of the two fields matches the database.
                    Guid id1;
                    db1.GetIDByName(data.Name, out id1);
                    if(Guid.Empty == id1)
                    {
                        db1.GetID(data.PIN, out id1);
                    }
                    if(datafound)
                    {
                        // The Error that SetData returns is not checked. Updatecount and UpdateMsg
                        // go up even if SetData refused the change, for example because the PIN
                        // belongs to another code.
                        CustomerChargebackCode.Error err = SetData(id1, data);

                        Updatecount = Updatecount + 1;
                        UpdateMsg.AppendLine(data.Name + "," + data.PIN + "," + data.Description + "; \n");
                    }
                    else
                    {
                        ErrorRows.Add((data.Name + "," + data.PIN + "," + data.Description + ";" + "5"));
                        ErrorMsg.AppendLine(data.Name + "," + data.PIN + "," + data.Description + "; \n");
                    }
                }
            }
                
            //LOG CUSTOMER EVENT
            if (NameMaxLength.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_USERS_CHARGEBACK_CODES", NameMaxLength.ToString() + "\n" + " SDE_CHARGEBACK_CODE_NAME5", Remoteuser, DateTime.Now, Remoteuseraddress);
                ErrorLogMsg.AppendLine(NameMaxLength.ToString() + "\n" + " Chargeback code not imported since Name fail to satisfy length validation. ");
            }
            if (PinMaxLength.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_USERS_CHARGEBACK_CODES", PinMaxLength.ToString() + "\n" + " SDE_CHARGEBACK_PIN_NOT", Remoteuser, DateTime.Now, Remoteuseraddress);
                ErrorLogMsg.AppendLine(PinMaxLength.ToString() + "\n" + " Chargeback code not imported since Pin fail to satisfy length validation.");
            }
            if (DescMaxLength.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_USERS_CHARGEBACK_CODES", DescMaxLength.ToString() + "\n" + " SDE_CHARGEBACK_CODE_NOT2", Remoteuser, DateTime.Now, Remoteuseraddress);
                ErrorLogMsg.AppendLine(DescMaxLength.ToString() + "\n" + " Chargeback code not imported since Description fail to satisfy length validation.");
            }
            if (DuplicateMsg.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_USERS_CHARGEBACK_CODES", DuplicateMsg.ToString() + "\n" + " SDE_CHARGEBACK_CODE_NOT3", Remoteuser, DateTime.Now, Remoteuseraddress);
                ErrorLogMsg.AppendLine(DuplicateMsg.ToString() + "\n" + " Chargeback code not imported since duplicate record found in the file.");
            }
            if (ErrorMsg.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_USERS_CHARGEBACK_CODES", ErrorMsg.ToString() + "\n" + "  SDE_IMPORT_FAILED_DUE1", Remoteuser, DateTime.Now, Remoteuseraddress);
                ErrorLogMsg.AppendLine(ErrorMsg.ToString() + "\n" + " Import failed due to duplication of Chargeback name or Chargeback pin.");
            }
            if (ErrorRows6.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_USERS_CHARGEBACK_CODES", ErrorRows6.ToString() + "\n" + "  SDE_IMPORT_FAILED_DUE2", Remoteuser, DateTime.Now, Remoteuseraddress);
                ErrorLogMsg.AppendLine(ErrorRows6.ToString() + "\n" + " Import failed due to invalid format of data.");
            }
            if (UpdateMsg.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_USERS_CHARGEBACK_CODES", UpdateMsg.ToString() + "\n" + " SDE_CHARGEBACK_CODE_UPDATED", Remoteuser, DateTime.Now, Remoteuseraddress);
                InfoLogMsg.AppendLine(UpdateMsg.ToString() + "\n" + " Chargeback code updated.");
            }
            if (SuccessMsg.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_USERS_CHARGEBACK_CODES", SuccessMsg.ToString() + "\n" + " SDE_CHARGEBACK_CODE_IMPORTED", Remoteuser, DateTime.Now, Remoteuseraddress);
                InfoLogMsg.AppendLine(SuccessMsg.ToString() + "\n" + " Chargeback code imported.");
            }


            // Messages are written only when the text is longer than one character, meaning
            // something was appended to it.
            if (InfoLogMsg.Length > 1)
            {
                logger.logInfo(InfoLogMsg.ToString());
            }

            if (ErrorLogMsg.Length > 1)
            {
                logger.logError(ErrorLogMsg.ToString());
            }

            // This builds a new result that keeps only the counts and ErrorRows. The Status of the
            // importResults set earlier is not carried over.
            importResults = setimportStatus(ImportCount, Updatecount, ErrorRows);
            
            return importResults;

        }

        /// <summary>
        /// Set import status results.
        /// </summary>
        /// <returns>The import status.</returns>
        /// <param name="ErrorRows">Error rows.</param>
        public FileImportStats setimportStatus(int RowProcessSuccesses, int Updatecount, List<string> ErrorRows)
        {
            FileImportStats importResults = new FileImportStats();
            importResults.RecordsAdded = RowProcessSuccesses;
            importResults.ErrorRows = ErrorRows;
            importResults.RecordsUpdated = Updatecount;
            return importResults;
        }
    


        /// <summary>
        /// Get the account binding fields, field names and attributes.
        /// </summary>
        public CustomerChargebackCodeAccountData GetAccountData()
        {
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            return db.GetAccountData();
        }
    
        public ArrayList GetFields()
        {
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            return db.GetFields();
        }
    
        public System.Collections.Specialized.StringCollection GetFieldTranslations(string languageCode)
        {
            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
            return db.GetFieldTranslations(languageCode);
        }
    
    }

    
}
