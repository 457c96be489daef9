using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

using System.DirectoryServices;
using System.Web;
using System.Web.Services;
using MimeZo.SecurityProvider;


using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ImportExportSettings;

using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Utilities;
using Obrefen.DeviceManagement.Business.UserAccounts;
using Obrefen.DeviceManagement.Data.Users;
using Obrefen.DeviceManagement.Entities.UserAccounts;
using Obrefen.DeviceManagement.Enums.UserAccounts;
using MimeZo.SecurityProvider;
using User = Obrefen.DeviceManagement.Entities.UserAccounts.User;

namespace Obrefen.CWW.CWWLib
{
    // ********** CLASS Customers ................
    public class Customers : Base
    {

        #region configuration constants
        public const int ErrorEventLogMaxErrors = 100;
        public const int ErrorEventLogMaxCharacters = 5000;
        /// <summary>
        /// A chargeback column holding only this character means all accounts are allowed.
        /// </summary>
        const string AllowAllAccountsChar = "*";
        /// <summary>
        /// Event ID for audit entries from interactive (uploaded) imports. Scheduled imports use
        /// AUDIT_LOG_CUSTOMER_AUTO_IMPORT_EVENTID.
        /// </summary>
        public const short AUDIT_LOG_CUSTOMER_IMPORT_EVENTID = 900;
        public const short AUDIT_LOG_CUSTOMER_AUTO_IMPORT_EVENTID = 1100;
        #endregion

        public const int MAX_FILELINECHARCOUNT = 1000;

        #region constructors and misc
        public Customers(IGlobalSettings gs) : base(gs)
        {
            // The language is taken from the current thread's culture when the object is built and
            // is used for every later heading and error lookup.
            LangID = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }
        #endregion


        #region LDAP Settings
        //*********************************************************************************
        public CustomerImportLdapSettings GetCustomerImportLdapSettings()
        {
            CustomersDB db = new CustomersDB(this.Dsn);
            return db.GetCustomerImportLdapSettings();
        }

        //*********************************************************************************
        public IList<CustomerImportLdapContainer> GetCustomerImportLdapContainers()
        {
            CustomersDB db = new CustomersDB(this.Dsn);
            return db.GetCustomerImportLdapContainers();
        }

        //*********************************************************************************
        public void SaveCustomerImportLdapSettings(CustomerImportLdapSettings settings)
        {
            CustomersDB db = new CustomersDB(this.Dsn);
            db.SaveCustomerImportLdapSettings(settings);
        }

        //*********************************************************************************
        public void UpdateCustomerImportLdapContainer(CustomerImportLdapContainer container)
        {
            CustomersDB db = new CustomersDB(this.Dsn);
            db.UpdateCustomerImportLdapContainer(container);
        }
        //*********************************************************************************
        public void SaveCustomerImportLdapContainers(IList<CustomerImportLdapContainer> containers)
        {
            CustomersDB db = new CustomersDB(this.Dsn);
            db.SaveCustomerImportLdapContainers(containers);
        }
        #endregion LDAP Settings

        #region File Settings
        //*********************************************************************************
        public CustomerImportFileSettings GetCustomerImportFileSettings()
        {
            CustomersDB db = new CustomersDB(this.Dsn);
            return db.GetCustomerImportFileSettings();
        }

        //*********************************************************************************
        public void SaveCustomerImportFileSettings(CustomerImportFileSettings settings)
        {
            CustomersDB db = new CustomersDB(this.Dsn);
            db.SaveCustomerImportFileSettings(settings);
        }

        //*********************************************************************************
        public List<CustomerImportMapping> GetCustomerImportMappings()
        {
            CustomersDB db = new CustomersDB(this.Dsn);
            return db.GetCustomerImportMappings();
        }

        //*********************************************************************************
        public void SaveCustomerImportMappings(List<CustomerImportMapping> map)
        {
            CustomersDB db = new CustomersDB(this.Dsn);
            db.SaveCustomerImportMappings(map);
        }
        #endregion File Settings

        #region Import Methods (Common)

        //*********************************************************************************
        public CustomerImportStats ImportToXsm(List<XdmCustomerIdentificationType> customers, CustomerImportSettings settings)
        {

            if (!GS.gs_CustomerImportToXsm_IncludeDisabled)
            {
                // RemoveAll changes the caller's list, so after this call the caller no longer
                // holds the disabled customers either.
                customers.RemoveAll(c => c.IsEnabled == false);
            }

            CustomerImportStats status = new CustomerImportStats();

            Obrefen.GALDELOR.RemoteDeviceManagement.CustomerExportPkgType exportPackage = new Obrefen.GALDELOR.RemoteDeviceManagement.CustomerExportPkgType();
            exportPackage.updateExistingCustomers = settings.UpdateExistingCustomers;
            exportPackage.createNewCustomers = settings.CreateNewCustomers;
            // One send date is stamped before the loop, so every chunk of this import carries the
            // same date.
            exportPackage.sendDate = System.DateTime.Now;

            int customerCount = customers.Count;

            int chunkSize = GS.gs_ActiveDirectoryCustomerImport_ChunkSize;

            Obrefen.GALDELOR.RemoteDeviceManagement.CustomerIdentificationType[] chunkOfCustomers = new Obrefen.GALDELOR.RemoteDeviceManagement.CustomerIdentificationType[chunkSize];

            string xml;
            bool success = true;
            // Sends the customers in chunks of gs_ActiveDirectoryCustomerImport_ChunkSize, one
            // message per chunk. Example: 250 customers with a chunk size of 100 go out as 100,
            // 100 and 50. The loop stops after the first send that fails, but chunks already sent
            // are not taken back, so a failed result can still mean part of the list arrived.
            for (int i = 0; i < customerCount & success; )
            {
                // The last, shorter chunk gets a new array of exactly the remaining size. Reusing
                // the full-size array would send entries left over from the previous chunk.
                if (customerCount - i < chunkSize)
                {
                    chunkSize = customerCount - i;
                    chunkOfCustomers = new Obrefen.GALDELOR.RemoteDeviceManagement.CustomerIdentificationType[chunkSize];
                }

                for (int arrayIndex = 0; arrayIndex < chunkSize; arrayIndex++)
                    chunkOfCustomers[arrayIndex] = customers[i + arrayIndex].GetCustomerIdentificationType();

                exportPackage.customerData = chunkOfCustomers;
                xml = XMLSerializerUtils.SerializeObject(exportPackage);

                // A false return ends the loop, and the whole import is then reported as Failed
                // with 0 percent.
                success = CommunicationManager.Instance().SendMessage("GALDELOR_XDM_CustomerDataExport", xml);
                xml = "";

                i += chunkSize;
            }

            if (success)
            {
                status.Status = CustomerImportStatus.Successful;
                status.PercentCompleted = 100;
            }
            else
            {
                status.Status = CustomerImportStatus.Failed;
                status.PercentCompleted = 0;
            }

            return status;
        }

        //*********************************************************************************
        public void LogImportErrors(List<string> errors)
        {
            // A null or empty list logs nothing.
            if (errors == null || errors.Count == 0) return;

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Errors ({0}) importing customers: ", errors.Count);

            int errorCount = 0;
            try
            {
                foreach (string error in errors)
                {
                    // Entries are numbered from 1, each on its own line.
                    sb.AppendFormat("{0}[{1}] {2}. ", Environment.NewLine, ++errorCount, error);
                    // Once the text passes ErrorEventLogMaxCharacters (5000), it is cut to exactly
                    // that length, a truncation note is added, and the remaining errors are not
                    // listed.
                    if (sb.Length > Customers.ErrorEventLogMaxCharacters)
                    {
                        sb.Length = Customers.ErrorEventLogMaxCharacters;
                        sb.Append("... [message truncated -- exceeded maximun length]");
                        break;
                    }
                }
            }
            catch (ArgumentException ae1)
            {
                ErrorLog.getInstance().logError(ae1.Message);
            }
            catch (FormatException fe1)
            {
                ErrorLog.getInstance().logError(fe1.Message);
            }

            this.Logger.logError(sb.ToString());
        }

        //*********************************************************************************
        //*
        //*  GetKeyFieldValue
        //*
        //*  Get the value of the key field from the CustomerIdentificationType object.
        //*
        //*********************************************************************************
        public static string GetKeyFieldValue(XdmCustomerIdentificationType customer, CustomerField keyField)
        {
            switch (keyField)
            {
                case CustomerField.Uid:
                    return customer.uid;

                case CustomerField.NetworkUserName:
                    return customer.NetworkUserName;
            }
            // Key fields other than Uid and NetworkUserName give null.
            return null;
        }

        //*********************************************************************************
        //*
        //*  CustomersEqual
        //*
        //*  Compare two customer objects for equality.
        //*
        //*********************************************************************************
        public bool CustomersEqual(XdmCustomerIdentificationType cust1, XdmCustomerIdentificationType cust2, bool includeIsEnabledField, bool includeChargebackFields, bool isConnectedMode)
        {
            // Nullable comparison: null equals only null, so null and false count as different.
            if (includeIsEnabledField)
            {
                bool? e1 = cust1.IsEnabled;
                bool? e2 = cust2.IsEnabled;
                if (!(e1 == e2)) return false;
            }

            if (!StringCompare(cust1.FirstName, cust2.FirstName)) return false;
            if (!StringCompare(cust1.LastName, cust2.LastName)) return false;
            if (!StringCompare(cust1.NetworkUserName, cust2.NetworkUserName)) return false;
            if (!StringCompare(cust1.AccountingUserName, cust2.AccountingUserName)) return false;

            if (includeChargebackFields)
            {
                if (!StringCompare(cust1.ChargebackName, cust2.ChargebackName)) return false;
                if (!StringCompare(cust1.ChargebackPIN, cust2.ChargebackPIN)) return false;
            }

            if (!StringCompare(cust1.FileStore, cust2.FileStore)) return false;

            if (isConnectedMode)
            {
                if (!StringCompare(cust1.UserName, cust2.UserName)) return false;
                if (!StringCompare(cust1.Description, cust2.Description)) return false;
                if (!StringCompare(cust1.Email, cust2.Email)) return false;
                if (!StringCompare(cust1.PhonePrimary, cust2.PhonePrimary)) return false;
                if (!StringCompare(cust1.PhoneMobile, cust2.PhoneMobile)) return false;
                if (!StringCompare(cust1.PhoneFax, cust2.PhoneFax)) return false;
                if (!StringCompare(cust1.PhonePager, cust2.PhonePager)) return false;
                if (!StringCompare(cust1.StreetAddress1, cust2.StreetAddress1)) return false;
                if (!StringCompare(cust1.StreetAddress2, cust2.StreetAddress2)) return false;
                if (!StringCompare(cust1.StreetAddress3, cust2.StreetAddress3)) return false;

                if (!StringCompare(cust1.PhoneMobile, cust2.PhoneMobile)) return false;
                if (!StringCompare(cust1.PhoneFax, cust2.PhoneFax)) return false;
                if (!StringCompare(cust1.PhonePager, cust2.PhonePager)) return false;

                if (!StringCompare(cust1.City, cust2.City)) return false;
                if (!StringCompare(cust1.State, cust2.State)) return false;
                if (!StringCompare(cust1.PostalCode, cust2.PostalCode)) return false;
                if (!StringCompare(cust1.Country, cust2.Country)) return false;
                if (!StringCompare(cust1.CountryCode, cust2.CountryCode)) return false;
            }

            return true;
        }

        //*********************************************************************************
        //*
        //*  StringCompare
        //*
        //*  Compares two strings for equality, but first replaces any nulls with empty strings.
        //*
        //*********************************************************************************
        private bool StringCompare(string str1, string str2)
        {
            // Null and empty are treated as equal, so a missing value does not register as a
            // change.
            if (str1 == null) str1 = "";
            if (str2 == null) str2 = "";
            return str1 == str2;
        }

        //*********************************************************************************
        //*
        //*  UpdateCustomer
        //*
        //*  Updates an existing customer in the customer database.
        //*
        //*********************************************************************************
        public void UpdateCustomer(XdmCustomerIdentificationType customer)
        {
            CustomersDB custDB = new CustomersDB(this.Dsn);
            custDB.UpdateCustomer(customer);
        }

        //*********************************************************************************
        //*
        //*  InsertCustomer
        //*
        //*  Inserts a customer into the customer database.
        //*
        //*********************************************************************************
        public void InsertCustomer(XdmCustomerIdentificationType customer)
        {
            CustomersDB custDB = new CustomersDB(this.Dsn);
            custDB.InsertCustomer(customer);
        }

        public StringCollection GetCustomerNetworkUserNames(List<Guid> customerGuids)
        {
            CustomersDB db = new CustomersDB(this.Dsn);
            return db.GetCustomerNetworkUserNames(customerGuids);
        }
        /// <summary>
        /// Get all chargeback code fields, as defined by the Chargeback Code Configuration page, keyed by ChargebackCodeField
        /// GUID, in the given language code.
        /// </summary>
        /// <param name="languageCode"></param>
        /// <returns></returns>
        public Dictionary<Guid, string> GetCustomerChargebackCodeFields(string languageCode)
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();

            CustomersDB db = new CustomersDB(this.Dsn);
            using (System.Data.IDataReader dr = db.GetCustomerChargebackCodeFields(languageCode))
            {
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        // Add throws if the reader returns the same field GUID twice.
                        result.Add(new Guid(Common.getDBString(dr, "CustomerChargebackCodeFieldID")), Common.getDBString(dr, "Name"));
                    }
                }
            }

            return result;
        }

        //*********************************************************************************
        //*
        //*  CreateColumnDefinitions
        //*
        //*  Takes a headings row from a customer import file and figures out which columns
        //*  correspond to which customer fields.
        //*
        //*********************************************************************************
        private Dictionary<CustomerField, FileColumn> CreateColumnDefinitions(string headingRow)
        {
            Dictionary<CustomerField, FileColumn> colDefs = new Dictionary<CustomerField, FileColumn>();

            string[] colHeadings = Obrefen.CWW.Discovery.ImportExportSettings.Import.ParseCsvLine(headingRow, ',');

            Array enumValues = Enum.GetValues(typeof(CustomerField));
            foreach (CustomerField field in enumValues)
            {
                FileColumn c = CreateColumnDefinition(field, colHeadings);
                // Fields whose heading is not in the file are left out, so CreateCustomer never
                // touches them and their existing values remain.
                if (c != null && c.Position != -1)
                    colDefs.Add(field, c);
            }

            return colDefs;
        }

        //*********************************************************************************
        //*
        //*  CreateFieldColumnDefinitions
        //*
        //*  Takes a headings row from a customer import file and figures out which columns
        //*  correspond to which chargeback fields.
        //*
        //*********************************************************************************
        private Dictionary<Guid, FileColumn> CreateFieldColumnDefinitions(string headingRow, string languageCode)
        {
            Dictionary<Guid, FileColumn> colDefs = new Dictionary<Guid, FileColumn>();

            string[] colHeadings = Obrefen.CWW.Discovery.ImportExportSettings.Import.ParseCsvLine(headingRow, ',');

            Customers c = new Customers(GS);
            Dictionary<Guid, string> chargebackFieldNames = c.GetCustomerChargebackCodeFields(languageCode);

            foreach (KeyValuePair<System.Guid, string> pair in chargebackFieldNames)
            {
                FileColumn fc = CreateColumnDefinition(pair.Value, colHeadings);
                if (fc != null && fc.Position != -1)
                    colDefs.Add(pair.Key, fc);
            }

            return colDefs;
        }

        //*********************************************************************************
        //*
        //*  CreateColumnDefinition
        //*
        //*  Takes a headings row from a customer import file and figures out which columns
        //*  correspond to which customer fields.
        //*
        //*********************************************************************************
        private FileColumn CreateColumnDefinition(CustomerField field, string[] colHeadings)
        {
            try
            {
                // Matches the localized heading for the current language, falling back to the enum
                // name when no localized text exists.
                string fieldAttributeString = CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(CustomerField).FullName, field.ToString(), LangID, GS);
                if (string.IsNullOrEmpty(fieldAttributeString))
                    fieldAttributeString = field.ToString();
                return CreateColumnDefinition(fieldAttributeString, colHeadings);
            }
            catch (ArgumentNullException)
            {
                FileColumn newFileColumn = new FileColumn();
                newFileColumn.HeadingText = field.ToString();
                newFileColumn.Position = -1;

                return newFileColumn;
            }
            catch (ArgumentException)
            {
                FileColumn newFileColumn = new FileColumn();
                newFileColumn.HeadingText = field.ToString();
                newFileColumn.Position = -1;

                return newFileColumn;
            }
            catch (InvalidOperationException)
            {
                FileColumn newFileColumn = new FileColumn();
                newFileColumn.HeadingText = field.ToString();
                newFileColumn.Position = -1;

                return newFileColumn;
            }
            catch (FormatException)
            {
                FileColumn newFileColumn = new FileColumn();
                newFileColumn.HeadingText = field.ToString();
                newFileColumn.Position = -1;

                return newFileColumn;
            }
            catch (OverflowException)
            {
                FileColumn newFileColumn = new FileColumn();
                newFileColumn.HeadingText = field.ToString();
                newFileColumn.Position = -1;

                return newFileColumn;
            }
        }

        //*********************************************************************************
        //*
        //*  CreateColumnDefinition
        //*
        //*  Takes a headings row from a customer import file and figures out which columns
        //*  correspond to which customer fields.
        //*
        //*********************************************************************************
        private FileColumn CreateColumnDefinition(string fieldName, string[] colHeadings)
        {
            FileColumn colDef = new FileColumn();
            colDef.HeadingText = fieldName;
            colDef.Position = -1;

            try
            {
                // The match ignores case, and the first matching column wins when headings repeat.
                string headingText = colDef.HeadingText.ToLower();
                for (int i = 0; i < colHeadings.Length; i++)
                {
                    if (headingText.Equals(colHeadings[i].ToLower(), StringComparison.CurrentCulture))
                    {
                        colDef.Position = i;
                        break;
                    }
                }
            }
            catch (ArgumentException ae1)
            {
                ErrorLog.getInstance().logError(ae1.Message);
            }
            catch (OverflowException oe1)
            {
                ErrorLog.getInstance().logError(oe1.Message);
            }
            
            return colDef;
        }

        #endregion Import Methods (Common)

        #region Import From File
        //*********************************************************************************
        public FileImportStats Import(Stream stream, CustomerImportFileSettings importSettings, string languageCode, string lastEditedBy, bool isValidateOnly)
        {
            FileImportStats importStats = new FileImportStats();

            try
            {
                List<string> customersManualList = new List<string>();

                StreamReader sr = new StreamReader(stream);

                while (!sr.EndOfStream)
                {
                    // Each line is read with a length limit of MAX_FILELINECHARCOUNT characters.
                    // Lines that fail request validation are silently dropped, and the rest are
                    // HTML-decoded.
                    string customerLine = SecurityCommon.GetFileContentLineByLine(sr, Customers.MAX_FILELINECHARCOUNT);

                    if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(customerLine, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Customer))
                    {
                        customersManualList.Add(MimeZo.SecurityProvider.SecurityCommon.DecodeHTML(customerLine));
                    }
                }

                // When no line passes, the default stats are returned unchanged, with no import
                // attempted.
                if (customersManualList != null && customersManualList.Count > 0)
                {
                    return ImportFile(customersManualList, importSettings, languageCode, lastEditedBy, isValidateOnly, Customers.AUDIT_LOG_CUSTOMER_IMPORT_EVENTID, Entities.LogEntrySubSubCategories.Customers);
                }
            }
            catch (ArgumentException ae1)
            {
                importStats.Status = FileImportStatus.Failed;
                this.Logger.logError("Error importing customers:", ae1);
            }
            catch (ObjectDisposedException ode1)
            {
                importStats.Status = FileImportStatus.Failed;
                this.Logger.logError("Error importing customers:", ode1);
            }
            catch (IOException io1)
            {
                importStats.Status = FileImportStatus.Failed;
                this.Logger.logError("Error importing customers:", io1);
            }
            catch (InvalidCastException ice1)
            {
                importStats.Status = FileImportStatus.Failed;
                this.Logger.logError("Error importing customers:", ice1);
            }
            catch (InvalidOperationException ioe1)
            {
                importStats.Status = FileImportStatus.Failed;
                this.Logger.logError("Error importing customers:", ioe1);
            }
            catch (System.Data.SqlClient.SqlException sql1)
            {
                importStats.Status = FileImportStatus.Failed;
                this.Logger.logError("Error importing customers:", sql1);
            }
            catch (System.Configuration.ConfigurationErrorsException ce1)
            {
                importStats.Status = FileImportStatus.Failed;
                this.Logger.logError("Error importing customers:", ce1);
            }
            catch (Exception e)
            {
                importStats.Status = FileImportStatus.Failed;
                this.Logger.logError("Error Importing customers:", e);
            }
            return importStats;
        }

        public FileImportStats Import(String fileName, CustomerImportFileSettings importSettings, string languageCode, string lastEditedBy)
        {
            Import impHelper = new Import();

            StringCollection lines = impHelper.ReadFile(fileName);
            // A missing or empty file counts as a successful import of zero records.
            if (lines == null || lines.Count == 0)
            {
                FileImportStats noFileStats = new FileImportStats(FileImportStatus.Successful, 100, 0, 0, 0, 0, 0);

                return noFileStats;
            }
            string[] mArray = new string[lines.Count];
            lines.CopyTo(mArray, 0);
            List<string> myLines = new List<string>(mArray);

            return ImportFile(myLines, importSettings, languageCode, lastEditedBy, false /*isValidateOnly*/, AUDIT_LOG_CUSTOMER_AUTO_IMPORT_EVENTID, Entities.LogEntrySubSubCategories.CustomersAuto);
        }

        private FileImportStats ImportFile(List<string> fileRows, CustomerImportFileSettings importSettings, string languageCode, string lastEditedBy, bool validateOnly, short eventID, Entities.LogEntrySubSubCategories logEntrySubSubCategoryID)
        {
            FileImportStats fileStats = new FileImportStats();
            fileStats.Status = FileImportStatus.Failed;
            fileStats.ErrorRows = new List<string>();

            CustomerImportDestination importDest = GetImportDestination(GS);

            // The first line is always taken as the header. The list must hold at least one row,
            // and when the header fails validation during upload, the first data row becomes the
            // header.
            string headerRow = fileRows[0];
            var colDefs = CreateColumnDefinitions(headerRow);
            Dictionary<Guid, FileColumn> fieldColDefs = null;
            // Columns for individual chargeback fields are looked up only for the remote (XSM)
            // destination. For the local store fieldColDefs stays null.
            if (GetImportDestination(GS) == CustomerImportDestination.ImportToXsm)
            {
                fieldColDefs = CreateFieldColumnDefinitions(headerRow, languageCode);
            }

            fileStats.HeaderRow = headerRow;

            //Find the number of columns in the header for Error Log padding when error occurs
            int numColumnsInHeader = 0;
            // A blank header gives a width of 0, which switches off padding in the error rows.
            if (headerRow.Trim().Length > 0)
                numColumnsInHeader = Obrefen.CWW.Discovery.ImportExportSettings.Import.ParseCsvLine(headerRow, ',').Length;

            //Do not read the header
            fileRows.RemoveAt(0);

            CustomerImportStats importStats = new CustomerImportStats();

            // Used when Importing to XSM
            List<XdmCustomerIdentificationType> customersToConvert = new List<XdmCustomerIdentificationType>();
            Dictionary<UserEquatable, int> lastEditedByDict = new Dictionary<UserEquatable, int>();

            // Used when Importing to XDM
            List<User> addedOrUpdatedCustomers = new List<User>();

            //format import setting before passed to CreateCustomer 
            CustomerImportSettings cis = new CustomerImportSettings();
            cis.CreateNewCustomers = importSettings.CreateNewCustomers;
            cis.UpdateExistingCustomers = importSettings.UpdateExistingCustomers;

            string chargebackCodeFieldSeparator = null;
            CustomerChargebackCodeAccountData chargebackAccountData = CustomerChargebackCodeManager.getInstance().GetAccountData();
            if (chargebackAccountData != null) chargebackCodeFieldSeparator = chargebackAccountData.FieldSeparator;

            var usersToSave = new List<IUser>();
            var usersToUpdate = new List<IUser>();
            var mobilePrintUsersToSave = new List<IMobilePrintUser>();
            var mobilePrintUsersToUpdate = new List<IMobilePrintUser>();
            Dictionary<User, string> customerRowRecord = new Dictionary<User, string>();
            foreach (string row in fileRows)
            {
                // Null and whitespace-only rows are skipped without an error row, and they are not
                // counted as errors.
                if (row == null)
                {
                    continue;
                }
                else if (row != null && row.Trim().Length == 0) //skip this record
                {
                    continue;
                }

                try
                {
                    string[] columnValues = Obrefen.CWW.Discovery.ImportExportSettings.Import.ParseCsvLine(row, ',');

                    UserEquatable user = CreateCustomer(importDest, colDefs, fieldColDefs, columnValues, importSettings, chargebackCodeFieldSeparator);
                    if (user != null)
                    {
                        try
                        {
                            // Adding a key equal to one already present throws. Such a failure is
                            // only logged, and the row still goes on to customerRowRecord.
                            lastEditedByDict.Add(user, 0);
                        }
                        catch (ArgumentException ae1)
                        {
                            ErrorLog.getInstance().logError(ae1.Message);
                        }
                        catch (OverflowException oe1)
                        {
                            ErrorLog.getInstance().logError(oe1.Message);
                        }
                        catch (InvalidOperationException iope1)
                        {
                            ErrorLog.getInstance().logError(iope1.Message);
                        }
                        catch (Exception ex1) when (ex1 is System.Data.SqlClient.SqlException ||
                                ex1 is ArgumentException ||
                                ex1 is ArgumentNullException ||
                                ex1 is InvalidOperationException ||
                                ex1 is NullReferenceException ||
                                ex1 is ArgumentOutOfRangeException)
                        {
                            ErrorLog.getInstance().logError(ex1.Message);

                        }
                        // A key equal to an earlier row's makes this Add throw ArgumentException,
                        // and the outer catch then turns the row into an error row.
                        customerRowRecord.Add(user, row);
                    }
                }
                catch (ArgumentException ae1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(row, ae1, numColumnsInHeader));
                }
                catch (OverflowException oe1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(row, oe1, numColumnsInHeader));
                }
                catch (InvalidOperationException ioe1)
                {
                    ErrorLog.getInstance().logError(ioe1.Message);
                }
                catch (Exception ex1) when (ex1 is System.Data.SqlClient.SqlException ||
                        ex1 is ArgumentException ||
                        ex1 is ArgumentNullException ||
                        ex1 is InvalidOperationException ||
                        ex1 is NullReferenceException ||
                        ex1 is ArgumentOutOfRangeException)
                {
                    ErrorLog.getInstance().logError(ex1.Message);

                }
            }

            // Start -------- create ChargeBack Error file -------------
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataColumn[] columns = new System.Data.DataColumn[2];
            System.Data.DataColumn column;
            // Create new DataColumn, set DataType, ColumnName and add to DataTable.
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "CBNAME";
            dt.Columns.Add(column);
            columns[0] = column;

            // Create second column.
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "CBPIN";
            dt.Columns.Add(column);
            columns[1] = column;

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "CBERROR";
            dt.Columns.Add(column);


            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "CBUSER";
            column.DefaultValue = "";
            dt.Columns.Add(column);

            // End -------- create ChargeBack Error file -------------

            // Create customer records (XSM) or insert/update customer records (XDM)
            foreach (KeyValuePair<User, string> kvpair in customerRowRecord)
            {
                User usr = kvpair.Key;
                string custRow = kvpair.Value;
                try
                {
                    switch (importDest)
                    {
                        case CustomerImportDestination.ImportToXdm:

                            if (usr.Errors.Count == 0)
                            {
                                User user2 = null;
                                bool usersArrayHasChanged = false;
                                // ImportUser also returns the stored version of the customer in
                                // user2. That version is used as the "old" values in the audit
                                // entry.
                                usr = UserManager.ImportUser(usr, cis,ref importStats, lastEditedBy, validateOnly, out user2);
                                if (usr.Errors.Count == 0)
                                {
                                    // A new customer is queued only when creating is allowed, and
                                    // an existing one only when updating is allowed. An existing
                                    // customer with updates off gets the not-imported error
                                    // instead.
                                    if (usr.IsNew && cis.CreateNewCustomers)
                                    {
                                        usersToSave.Add(usr);
                                        mobilePrintUsersToSave.Add(usr.MobilePrintUser);
                                        addedOrUpdatedCustomers.Add(usr);
                                        usersArrayHasChanged = true;
                                    }
                                    else if (!usr.IsNew && cis.UpdateExistingCustomers)
                                    {
                                        usersToUpdate.Add(usr);
                                        mobilePrintUsersToUpdate.Add(usr.MobilePrintUser);
                                        addedOrUpdatedCustomers.Add(usr);
                                        usersArrayHasChanged = true;
                                    }
                                    else if (!usr.IsNew && !cis.UpdateExistingCustomers)
                                    {
                                        kvpair.Key.Errors.Add(UserErrors.UncheckupdateNotImported);
                                    }

                                    // The audit entry is written only for a real import and only
                                    // when the customer was queued for saving.
                                    if (!validateOnly & usersArrayHasChanged)
                                    {
                                        LogCustomerImport(usr, user2 , importSettings.EventLogUsername, importSettings.EventLogSourceIPAddress, eventID, logEntrySubSubCategoryID);
                                    }

                                }
                            }

                            // The group column is read by splitting on plain commas, not with the
                            // CSV parser used for the other fields.
                            string groupNameColumnValue = "";
                            foreach (CustomerField key in colDefs.Keys)
                            {
                                switch (key)
                                {
                                    case CustomerField.GroupName:
                                        groupNameColumnValue = GetColumnValue(custRow.Split(','), colDefs[key].Position);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            bool isCustomerGroup = false;
                            if (!string.IsNullOrEmpty(groupNameColumnValue))
                            {
                                isCustomerGroup = CustomerGroupManager.getInstance().Exists(groupNameColumnValue);
                                if (isCustomerGroup)
                                {
                                    int customerGroupID;
                                    customerGroupID = CustomerGroupManager.getInstance().GetGroupIDByName(groupNameColumnValue);
                                    CustomerGroupDB cGroupDB = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
                                    // On an update, the customer is first removed from all groups,
                                    // so the file's group replaces earlier memberships. A new
                                    // customer is only added.
                                    if (!validateOnly && usr.Errors.Count == 0 && !usr.IsNew && cis.UpdateExistingCustomers)
                                    {
                                        cGroupDB.UnassignCustomerFromAllGroups(usr.UserID);
                                        cGroupDB.AssignCustomer(usr.UserID, customerGroupID);
                                    }
                                    else if (!validateOnly && usr.Errors.Count == 0 && usr.IsNew && cis.CreateNewCustomers)
                                    {
                                        cGroupDB.AssignCustomer(usr.UserID, customerGroupID);
                                    }
                                }
                                else
                                {
                                    // An unknown group name adds an error after ImportUser has
                                    // already run, so the customer can still be saved while the
                                    // row is reported with this error.
                                    usr.Errors.Add(UserErrors.GroupNameDoesNotExists);
                                }
                            }

                            if (usr.PendingChangebackList != null)
                            {
                                foreach (CustomerChargebackEntry cbentry in usr.PendingChangebackList)
                                {
                                    // Single quotes are doubled so that names or PINs containing a
                                    // quote stay valid inside the DataTable filter expression.
                                    string filter = "CBNAME = '" + cbentry.Name.Trim().Replace("'", "''") + "' AND CBPIN = '" + cbentry.ChargebackPIN.Trim().Replace("'", "''") + "'";
                                    System.Data.DataRow[] foundRows;

                                    // Use the Select method to find all rows matching the filter.
                                    foundRows = dt.Select(filter);

                                    // The table holds one row per distinct trimmed name and PIN
                                    // pair. A repeated pair only appends the customer's name to
                                    // CBUSER, separated by ";".
                                    if (foundRows.Length == 0)
                                    {
                                        //Add the new record
                                        System.Data.DataRow ndr = dt.NewRow();
                                        ndr["CBNAME"] = cbentry.Name.Trim();
                                        ndr["CBPIN"] = cbentry.ChargebackPIN.Trim();
                                        ndr["CBERROR"] = "";
                                        // Customers with no first or last name are not listed in
                                        // CBUSER.
                                        if ((usr.FirstName != null) && (usr.LastName != null))
                                            ndr["CBUSER"] = usr.FirstName + " " + usr.LastName;
                                        dt.Rows.Add(ndr);
                                    }
                                    else
                                    {
                                        //Find and update the Row
                                        System.Data.DataRow[] foundRow;

                                        // Use the Select method to find all rows matching the filter.
                                        foundRow = dt.Select(filter);
                                        if (foundRow != null && foundRow.Length > 0)
                                        {
                                            string userList = foundRow[0]["CBUSER"].ToString();
                                            if (usr.FirstName != null && usr.LastName != null)
                                                foundRow[0]["CBUSER"] = userList + ";" + usr.FirstName + " " + usr.LastName;
                                        }
                                    }
                                }
                            }
                            break;
                        case CustomerImportDestination.ImportToXsm:

                            if (usr.Errors.Count == 0)
                            {
                                // In the XSM path, each valid customer is saved locally first and
                                // then converted for sending.
                                usr.IgnoreCheckForSimilar = true;
                                usr.IgnoreSaveOnlyValidate = true;
                                usr.Save();
                                customersToConvert.Add(UserManager.ConvertUserToXdmCustomerIdType(usr));
                            }
                            if (usr.Errors.Count > 0)
                            {
                                fileStats.ErrorRows.Add(CreateErrorRow(custRow, usr.Errors, numColumnsInHeader));
                            }

                            break;
                        default:
                            break;
                    }


                }
                catch (System.Security.SecurityException se1)//We want to catch if user.Save throws an error, else process won't know a record failed.
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, se1, numColumnsInHeader));
                }
                catch (ArgumentException ae1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, ae1, numColumnsInHeader));
                }
                catch (System.IO.DirectoryNotFoundException dnf1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, dnf1, numColumnsInHeader));
                }
                catch (InvalidOperationException ioe1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, ioe1, numColumnsInHeader));
                }
                catch (UriFormatException uf1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, uf1, numColumnsInHeader));
                }
                catch (System.IO.PathTooLongException iop1) // path too long exception
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, iop1, numColumnsInHeader));
                }
                catch (UnauthorizedAccessException uae1) // unauthorized access
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, uae1, numColumnsInHeader));
                }
                catch (NotSupportedException ns1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, ns1, numColumnsInHeader));
                }
                catch (AppDomainUnloadedException ap1) // AppDomain has been unloaded
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, ap1, numColumnsInHeader));
                }
                catch (FormatException fe1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, fe1, numColumnsInHeader));
                }
                catch (System.IO.IOException ioe1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, ioe1, numColumnsInHeader));
                }
                catch (System.Data.DuplicateNameException ioe1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, ioe1, numColumnsInHeader));
                }
                catch (System.Data.InvalidExpressionException ioe1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, ioe1, numColumnsInHeader));
                }
                catch (System.Data.SqlClient.SqlException sqle1)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, sqle1, numColumnsInHeader));
                }
                catch (Exception ex1) when (ex1 is System.Data.SqlClient.SqlException ||
                        ex1 is ArgumentException ||
                        ex1 is ArgumentNullException ||
                        ex1 is InvalidOperationException ||
                        ex1 is NullReferenceException ||
                        ex1 is ArgumentOutOfRangeException)
                {
                    fileStats.ErrorRows.Add(CreateErrorRow(custRow, ex1, numColumnsInHeader));

                }
            }

            CustomerChargebackCodeDB db = new CustomerChargebackCodeDB(GS.Dsn);
            // The table is handed to the database check before it is written, and the error file
            // is built from the CBERROR values it holds afterwards.
            db.CheckChargebackCodeNameExist(dt);

            // Start -------- create ChargeBack Error file -------------

            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(importSettings.ImportDirectory))
                    {
                        importSettings.ImportDirectory = AutoFileImport.CreateDefaultImportDirectory(SchedCustomerAutoFileImport.IMPORT_DIR_NAME);
                    }

                    writeToErrorLogFile(importSettings.ImportDirectory, dt);
                }
            }



            // End -------- create ChargeBack Error file -------------
            if (importDest == CustomerImportDestination.ImportToXsm && !validateOnly)
            {
                // The row map is cleared before sending, and in this path the status and error
                // count come only from ImportToXsm.
                customerRowRecord.Clear();

                if (customersToConvert.Count > 0)
                {
                    Customers c = new Customers(GS);
                    importStats = c.ImportToXsm(customersToConvert, cis);
                }
            }
            else // validateOnly might be false or true. 
            {
                // Nothing reaches the database while validating. Updates are bulk-saved before
                // inserts, and users before their mobile-print records.
                if (usersToUpdate.Count > 0 && !validateOnly) Obrefen.DeviceManagement.Data.Users.User.BulkSave(usersToUpdate, true);
                if (usersToSave.Count > 0 && !validateOnly) Obrefen.DeviceManagement.Data.Users.User.BulkSave(usersToSave, false);
                if (mobilePrintUsersToUpdate.Count > 0 && !validateOnly) Obrefen.DeviceManagement.Data.Users.MobilePrintUser.BulkSave(mobilePrintUsersToUpdate, true);
                if (mobilePrintUsersToSave.Count > 0 && !validateOnly) Obrefen.DeviceManagement.Data.Users.MobilePrintUser.BulkSave(mobilePrintUsersToSave, false);
                // Pending chargeback lists are assigned only after the users are saved.
                if (addedOrUpdatedCustomers.Count > 0 && !validateOnly) ChargebackManager.BulkAssignPendingChargebackList(ref addedOrUpdatedCustomers, ref importStats, (cis.CreateNewCustomers || cis.UpdateExistingCustomers));
                List<User> usrV = new List<User>();
                // The error count is reset and then recounted from customer validation errors
                // only. Rows that failed with an exception appear in ErrorRows but not in this
                // count.
                importStats.ErrorCount = 0;
                foreach (KeyValuePair<User, string> kvpair2 in customerRowRecord)
                {
                    User usr2 = kvpair2.Key;
                    string custRow2 = kvpair2.Value;

                    if (usr2.Errors.Count > 0)
                    {
                        fileStats.ErrorRows.Add(CreateErrorRow(custRow2, (usr2.Errors as List<UserErrors>), numColumnsInHeader));
                        usrV.Add(usr2);
                        importStats.ErrorCount++;

                    }
                }
                if (importStats.ErrorCount > 0)
                {
                    LogUserErrors(usrV);
                    importStats.Status = CustomerImportStatus.SuccessfulWithErrors;
                }
                else
                {
                    importStats.Status = CustomerImportStatus.Successful;
                }
            }

            fileStats.PercentCompleted = Customers.ErrorEventLogMaxErrors;

            fileStats.RecordsTotal = fileRows.Count;
            fileStats.RecordsAdded = importStats.CustomersAdded;
            fileStats.RecordsUpdated = importStats.CustomersUpdated;
            fileStats.RecordsDeleted = importStats.CustomersDeleted;
            fileStats.RecordsErrorCount = importStats.ErrorCount;

            fileStats.Status = ConvertCustToFileStatus(importStats.Status);

            // Invalidate the XDM cached customer list because a customer has been added or modified.
            UserData.Instance.AllUsers.Clear();

            return fileStats;
        }

        private void LogCustomerImport(User customer,
            User prevCustomer,
            string username,
            string sourceIPAddress,
            short eventID,
            Entities.LogEntrySubSubCategories logEntrySubSubCategoryID)
        {
            string eventlaSubCategoryID = "";
            Entities.LogEntryTypes eventlaTypeID;

            if (customer.IsNew)
            {
                // Added customers are logged as configuration entries, and changed ones as change
                // entries.
                eventlaSubCategoryID = "SDE_CUSTOMER_ADDED";
                eventlaTypeID = Entities.LogEntryTypes.Configuration;
            }
            else
            {
                eventlaSubCategoryID = "SDE_CUSTOMER_CHANGED";
                eventlaTypeID = Entities.LogEntryTypes.Change;
            }


            List<LogEntryDetailChange> LogEntryDetailChangeList = new List<LogEntryDetailChange>();
            LogEntryDetailChange logEntryDetailChange = null;
            // For a new customer the old values are empty. For an existing one prevCustomer must
            // not be null.
            string oldValue = customer.IsNew ? string.Empty : prevCustomer.IsEnabled.ToString();
            logEntryDetailChange = LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ENABLED", oldValue, customer.IsEnabled.ToString());
            LogEntryDetailChangeList.Add(logEntryDetailChange);

            oldValue = customer.IsNew ? string.Empty : prevCustomer.FirstName;
            logEntryDetailChange = LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_FIRST_NAME", oldValue, customer.FirstName);
            LogEntryDetailChangeList.Add(logEntryDetailChange);

            oldValue = customer.IsNew ? string.Empty : prevCustomer.LastName;
            logEntryDetailChange = LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_LAST_NAME", oldValue, customer.LastName);
            LogEntryDetailChangeList.Add(logEntryDetailChange);

            oldValue = customer.IsNew ? string.Empty : prevCustomer.NetworkUserName;
            logEntryDetailChange = LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_NETWORK_USER_NAME", oldValue, customer.NetworkUserName);
            LogEntryDetailChangeList.Add(logEntryDetailChange);

            oldValue = customer.IsNew ? string.Empty : prevCustomer.AccountingUserName;
            logEntryDetailChange = LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ACCOUNTING_USER_NAME", oldValue, customer.AccountingUserName);
            LogEntryDetailChangeList.Add(logEntryDetailChange);

            LogAnActivity.LogCustomers(
                Entities.LogEntrySources.CCAApplication,
                username,
                LogEntryDetailChangeList,
                sourceIPAddress,
                eventlaSubCategoryID,
                eventID,
                string.Empty,
                eventlaTypeID,
                logEntrySubSubCategoryID);
        }
        #endregion Import From File

        #region Customer Import Errors

        //*********************************************************************************
        //*
        //*  writeToErrorLogFile
        //*
        //*  Writes chargeback import errors to an error log file.
        //*
        //* 
        //*********************************************************************************
        private void writeToErrorLogFile(string fileDirPath, System.Data.DataTable dt)
        {
            string sDone = "done";
            string sExec = "exec";
            string sFileName = "ChargeBackErrorLog.csv";
            string sHheader = @"ChargBackName,ChargeBackPin,Users,Error";
            string sPathExec = Path.Combine(fileDirPath, sExec);
            string sPathDone = Path.Combine(fileDirPath, sDone);
            bool Del = true;
            try
            {
                // Both target folders must pass path validation against the documents root before
                // anything is created. A rejected path throws and stops the write.
                if (!SecurityCommon.ValidatePath(sPathExec, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.MyDocumentsRoot))
                    throw new Exception("writeToErrorLogFile: Attempt to create unsafe path: " + sPathExec);

                if (!SecurityCommon.ValidatePath(sPathDone, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.MyDocumentsRoot))
                    throw new Exception("writeToErrorLogFile: Attempt to create unsafe path: " + sPathDone);

                // Create the Exec folder.
                if (!System.IO.Directory.Exists(sPathExec))
                {
                    System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(sPathExec);
                }
                if (System.IO.Directory.Exists(sPathExec))
                {
                    sPathExec = Path.Combine(sPathExec, sFileName);
                    StreamWriter fStream = new StreamWriter(sPathExec);

                    try
                    {
                        fStream.WriteLine(string.Format("{0}", sHheader));
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            string sLog = GetErrorInfo(row);
                            if (sLog != "")
                            {
                                // found an error, so keep the file
                                Del = false;
                                fStream.WriteLine(sLog);
                                // in theory, the server will do this any way.  but just in case it doesn't pick this up, we'll
                                // explicitly log it here.
                                this.Logger.logError(sLog);
                            }
                        }
                        // Create the Done folder.
                        if (!System.IO.Directory.Exists(sPathDone))
                        {
                            System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(sPathDone);
                        }

                        // Create the import path in the Done folder.
                        sPathDone = Path.Combine(sPathDone, sFileName);
                    }
                    finally
                    {
                        if (fStream != null) fStream.Dispose();
                    }
                    // When no row produced an error line, the file that holds only the header is
                    // deleted, so nothing is moved to the done folder.
                    if (Del)
                    {
                        if (System.IO.File.Exists(sPathExec))
                        {
                            System.IO.File.Delete(sPathExec);
                        }
                    }
                    // Move the import file to the Done folder.
                    if (System.IO.File.Exists(sPathExec))
                    {
                        // An earlier error file in the done folder is replaced by the new one.
                        if (System.IO.File.Exists(sPathDone))
                            System.IO.File.Delete(sPathDone);

                        System.IO.File.Move(sPathExec, sPathDone);

                        System.IO.File.Delete(sPathExec);
                    }
                }
            }
            catch (System.Security.SecurityException se1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));
            }
            catch (ArgumentException ae1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));
            }
            catch (System.IO.DirectoryNotFoundException dnf1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));
            }
            catch (InvalidOperationException ioe1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));
            }
            catch (UriFormatException uf1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));
            }
            catch (System.IO.PathTooLongException iop1) // path too long exception
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));
            }
            catch (UnauthorizedAccessException uae1) // unauthorized access
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));
            }
            catch (NotSupportedException ns1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));
            }
            catch (AppDomainUnloadedException ap1) // AppDomain has been unloaded
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));
            }
            catch (FormatException fe1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));
            }
            catch (System.IO.IOException ioe1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));
            }
            catch (Exception ex1) when (ex1 is System.Data.SqlClient.SqlException ||
                    ex1 is ArgumentException ||
                    ex1 is ArgumentNullException ||
                    ex1 is InvalidOperationException ||
                    ex1 is NullReferenceException ||
                    ex1 is ArgumentOutOfRangeException)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Customer Import:", fileDirPath));

            }
        }


        //*********************************************************************************
        //*
        //*  GetErrorInfo
        //*
        //*  Grabs the corresponding ChargeBack Name/Pin for the Chargeback Pin.
        //*
        //* 
        //*********************************************************************************
        private string GetErrorInfo(System.Data.DataRow dr)
        {
            string sError = "";
            string sErrorInfo = "";
            StringBuilder sb = new StringBuilder();

            // A CBERROR of "0" means the code checked out, so that row is left out of the error
            // file.
            if (dr["CBERROR"].ToString().Trim() == "0")
            {
                //success, don't bother logging
                return string.Empty;
            }

            switch (dr["CBERROR"].ToString().Trim())
            {
                case "1":
                    sError = " Chargeback Name already exist.";
                    break;
                case "2":
                    sError = "Chargeback Name doesn't exist in XDM and Chargeback Pin already exist.";
                    break;
                case "3":
                    sError = "Chargeback Name and Pin doesn't exist in XDM.";
                    break;
                case "4":
                    sError = "Chargeback Name and Pin associated with different entries.";
                    break;
                case "5":
                    sError = "Chargeback Name is mandatory";
                    break;
                case "6":
                    sError = "Chargeback Pin is mandatory";
                    break;
                default:
                    break;
            }

            // Each line has the form name,PIN,users,message, matching the header written first.
            // The values are not quoted, so a comma inside any of them shifts the columns.
            sErrorInfo = String.Format("{0},{1},{2},{3}", dr["CBNAME"].ToString(), dr["CBPIN"].ToString(), dr["CBUSER"].ToString(), sError);
            return sErrorInfo;
        }

        //*********************************************************************************
        //*
        //*  LogUserErrors
        //*
        //*  Writes the errors of the given users to the event log.
        //*
        //* 
        //*********************************************************************************
        private void LogUserErrors(List<User> users)
        {
            

            List<string> errors = new List<string>();
            string enumType = typeof(UserErrors).FullName;
            try
            {
                foreach (User user in users)
                {
                    foreach (UserErrors userError in user.Errors)
                    {
                        errors.Add(formattUserToString(user) + " :: " + CwwEnumHelper.GetCwwEnumFieldAttributeString(enumType, userError.ToString(), LangID, GS));
                    }
                }

                Customers c = new Customers(GS);
                c.LogImportErrors(errors);
            }
            catch (ArgumentException ae1)
            {
                this.Logger.logError(ae1);
            }
            catch (FormatException fe1)
            {
                this.Logger.logError(fe1);
            }
            catch (System.Reflection.TargetInvocationException tie1)
            {
                this.Logger.logError(tie1);
            }
            catch (TypeLoadException tle1)
            {
                this.Logger.logError(tle1);
            }
            catch (FileNotFoundException fne1)
            {
                this.Logger.logError(fne1);
            }
            catch (FileLoadException fle1)
            {
                this.Logger.logError(fle1);
            }
            catch (BadImageFormatException bfe1)
            {
                this.Logger.logError(bfe1);
            }
            catch (OverflowException oe1)
            {
                this.Logger.logError(oe1);
            }
            catch (NotSupportedException nse1)
            {
                this.Logger.logError(nse1);
            }
            catch (Exception ex1) when (ex1 is System.Data.SqlClient.SqlException ||
                    ex1 is ArgumentException ||
                    ex1 is ArgumentNullException ||
                    ex1 is InvalidOperationException ||
                    ex1 is NullReferenceException ||
                    ex1 is ArgumentOutOfRangeException)
            {
                this.Logger.logError(ex1);


            }
        }

        private string formattUserToString(User user)
        {
            return string.Format("First Name: {0}, Last Name: {1} with email: {2}, Network User Name: {3}, and Accounting User Name: {4}",
                user.FirstName,
                user.LastName,
                user.Email,
                user.NetworkUserName,
                user.AccountingUserName);
        }


        //*********************************************************************************
        private string CreateErrorRow(string row, List<UserErrors> errors, int numColumnsInHeader)
        {
            // A null or empty row produces an empty error line, not an exception.
            if (string.IsNullOrEmpty(row)) return string.Empty;

            StringBuilder sb = new StringBuilder(row);
            int rowColumnCount = Obrefen.CWW.Discovery.ImportExportSettings.Import.ParseCsvLine(row, ',').Length;

            //Attach padding and header to the error message
            sb.AppendFormat(",{0}{1}: ", new string(',', Math.Max(0, numColumnsInHeader - rowColumnCount)), getString("SDE_IMPORT_ERRORS"));

            foreach (UserErrors error in errors)
            {
                sb.AppendFormat("{0}|", CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(UserErrors).FullName, error.ToString(), LangID, GS));
            }
            // The errors are joined with "|", and the trailing separator is removed.
            return sb.ToString().TrimEnd(new char[] { '|' });
        }

        private string CreateErrorRow(string row, Exception ex, int numColumnsInHeader)
        {
            if (string.IsNullOrEmpty(row)) return string.Empty;
            int rowColumnCount = Obrefen.CWW.Discovery.ImportExportSettings.Import.ParseCsvLine(row, ',').Length;
            // Newlines in the exception text are replaced so the error stays on one CSV line, and
            // the text is quoted so its commas do not split it into cells.
            string errorString = ex.ToString().Replace(Environment.NewLine, ": ");
            return string.Format("{0},{1}\"{2}:{3}\"", row, new string(',', Math.Max(0, numColumnsInHeader - rowColumnCount)), getString("SDE_IMPORT_ERRORS"), errorString);
        }

        //*********************************************************************************
        //*
        //*  WriteErrorsFile
        //*
        //*  Writes error rows to a *.errors file.
        //*
        //*********************************************************************************
        public void WriteErrorsFile(string fileName, string headerRow, List<string> errorRows)
        {
            // Every dot in the name is replaced. Example: "users.csv" becomes "users_errors.csv",
            // and "a.b.csv" becomes "a_errors.b_errors.csv".
            string fn = fileName.Replace(".", "_errors.");

            try
            {
                // The errors file must lie under the executable directory. Otherwise the method
                // throws and nothing is written.
                if (!SecurityCommon.ValidatePath(fn, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.CCAExecutable))
                    throw new Exception("WriteErrorsFile: Attempt to reference invalid path:" + fn);

                var lines = new List<string>(errorRows.Count + 1);
                // The header gains one extra column for the errors, matching the padding that
                // CreateErrorRow applies to each row.
                lines.Add(string.Format("{0},{1}", headerRow, getString("SDE_IMPORT_ERRORS")));
                lines.AddRange(errorRows);

                File.WriteAllLines(fn, lines.ToArray());
            }
            catch (Exception ex1) when (ex1 is System.Data.SqlClient.SqlException ||
                    ex1 is ArgumentException ||
                    ex1 is ArgumentNullException ||
                    ex1 is InvalidOperationException ||
                    ex1 is NullReferenceException ||
                    ex1 is ArgumentOutOfRangeException)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));

            }
            catch (System.Security.SecurityException se1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));
            }
            catch (ArgumentException ae1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));
            }
            catch (System.IO.DirectoryNotFoundException dnf1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));
            }
            catch (InvalidOperationException ioe1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));
            }
            catch (UriFormatException uf1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));
            }
            catch (System.IO.PathTooLongException iop1) // path too long exception
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));
            }
            catch (UnauthorizedAccessException uae1) // unauthorized access
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));
            }
            catch (NotSupportedException ns1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));
            }
            catch (AppDomainUnloadedException ap1) // AppDomain has been unloaded
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));
            }
            catch (FormatException fe1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));
            }
            catch (System.IO.IOException ioe1)
            {
                this.Logger.logError(string.Format("Error creating error log file '{0}' for Auto Customer Import:", fn));
            }
        }

        #endregion Customer Import Errors

        #region Import Everything

        //*********************************************************************************
        //*
        //*  CreateCustomer
        //*
        //*  Takes the columns of a customer import file row, extracts the fields that are
        //*  specified in the columnDefinitions, and creates or updates a Customer object
        //*  with those fields.
        //*
        //*********************************************************************************
        private UserEquatable CreateCustomer(CustomerImportDestination dest,
                                         Dictionary<CustomerField, FileColumn> colDefs,
                                         Dictionary<Guid, FileColumn> chargebackFieldDefs,
                                         string[] columnValues,
                                         CustomerImportSettings importSettings,
                                         string chargebackCodeFieldSeparator)
        {
            // With no destination set, no customer is built, and the caller skips the row.
            if (dest == CustomerImportDestination.None) return null;

            //Create and populate entity
            UserEquatable customerToAddOrModify = new UserEquatable();

            foreach (CustomerField field in colDefs.Keys)
            {
                switch (field)
                {
                    case CustomerField.IsEnabled:
                        string field_IsEnabled = GetColumnValue(columnValues, colDefs[field].Position);
                        // Only the exact text "1" enables the customer. Any other value, including
                        // "true" or an empty cell, sets it to disabled.
                        customerToAddOrModify.IsEnabled = (field_IsEnabled == "1");
                        break;
                    case CustomerField.FirstName:
                        customerToAddOrModify.FirstName = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.LastName:
                        customerToAddOrModify.LastName = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.UserName:
                        customerToAddOrModify.UserName = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.NetworkUserName:
                        customerToAddOrModify.NetworkUserName = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.AccountingUserName:
                        customerToAddOrModify.AccountingUserName = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.Description:
                        customerToAddOrModify.Description = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.FileStore:
                        customerToAddOrModify.FileStore = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.MobileEnabled:
                        string field_MobilePrintEnabled = GetColumnValue(columnValues, colDefs[field].Position);
                        // This only switches mobile printing on. A value other than "1" leaves the
                        // flag as it was and never switches it off.
                        if (field_MobilePrintEnabled == "1") customerToAddOrModify.MobilePrintUser.Enabled = true;
                        break;
                    case CustomerField.Uid:
                        string fUID = GetColumnValue(columnValues, colDefs[field].Position);
                        Guid uid = Guid.Empty;
                        // A value that is not a valid GUID leaves UID at its default instead of
                        // failing the row.
                        if (Common.IsGuid(fUID, out uid))
                            customerToAddOrModify.UID = uid;
                        break;
                    case CustomerField.Email:
                        customerToAddOrModify.Email = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.PhonePrimary:
                        customerToAddOrModify.PhonePrimary = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.PhoneMobile:
                        customerToAddOrModify.PhoneMobile = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.PhonePager:
                        customerToAddOrModify.PhonePager = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.PhoneFax:
                        customerToAddOrModify.PhoneFax = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.StreetAddress1:
                        customerToAddOrModify.StreetAddress1 = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.StreetAddress2:
                        customerToAddOrModify.StreetAddress2 = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.StreetAddress3:
                        customerToAddOrModify.StreetAddress3 = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.City:
                        customerToAddOrModify.City = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.State:
                        customerToAddOrModify.State = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.PostalCode:
                        customerToAddOrModify.PostalCode = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                    case CustomerField.Country:
                        customerToAddOrModify.Country = GetColumnValue(columnValues, colDefs[field].Position);
                        break;
                   

                    case CustomerField.RestrictedToChargebackCodes:
                        SetCustomerChargebackList(customerToAddOrModify, GetColumnValue(columnValues, colDefs[field].Position), importSettings, chargebackCodeFieldSeparator);

                        if (customerToAddOrModify.PendingChangebackList != null && customerToAddOrModify.PendingChangebackList.Count > 0)
                        {
                            foreach (CustomerChargebackEntry cbnewEntry in customerToAddOrModify.PendingChangebackList)
                            {
                                // In the restricted-codes column, a code given without a PIN uses
                                // its name as the PIN.
                                if (String.IsNullOrEmpty(cbnewEntry.ChargebackPIN))
                                    cbnewEntry.ChargebackPIN = cbnewEntry.Name;
                            }
                        }

                        break;
                    case CustomerField.ChargebackPin:
                        SetCustomerChargebackList(customerToAddOrModify, GetColumnValue(columnValues, colDefs[field].Position), importSettings, chargebackCodeFieldSeparator);

                        break;
                    case CustomerField.DefaultChargebackCode:
                        List<CustomerChargebackEntry> entries = ParseChargebackCodes(GetColumnValue(columnValues, colDefs[field].Position), importSettings, chargebackCodeFieldSeparator);
                        // Exactly one entry sets the default. None leaves it unset, and more than
                        // one throws, which fails this row.
                        if (entries.Count == 1)
                            customerToAddOrModify.DefaultChargebackEntry = entries[0];
                        else if (entries.Count > 1)
                            throw new ArgumentException("Only one entry is allowed for Default ChargeBack Code column.");
                        break;

                    default:

                        break;
                }
            }

            if (GetImportDestination(GS) == CustomerImportDestination.ImportToXsm)
            {
                //prepare the pending changebacklist for the bulk import routine.
                if (customerToAddOrModify.DefaultChargebackEntry == null && chargebackFieldDefs != null && chargebackFieldDefs.Count > 0)
                {
                    int fieldIndex = 0;
                    customerToAddOrModify.DefaultChargebackEntry = new CustomerChargebackEntry();
                    customerToAddOrModify.DefaultChargebackEntry.LdapChargebackFieldMapping = new Obrefen.GALDELOR.RemoteDeviceManagement.LdapChargebackFieldMapping[chargebackFieldDefs.Count];

                    string[] fieldValues = new string[chargebackFieldDefs.Count];

                    foreach (KeyValuePair<Guid, FileColumn> chargeBackCodeColumn in chargebackFieldDefs)
                    {
                        Obrefen.GALDELOR.RemoteDeviceManagement.LdapChargebackFieldMapping mapentry = new Obrefen.GALDELOR.RemoteDeviceManagement.LdapChargebackFieldMapping();
                        mapentry.ChargebackCodeFieldID = chargeBackCodeColumn.Key.ToString();
                        mapentry.LdapField = GetColumnValue(columnValues, chargeBackCodeColumn.Value.Position);

                        customerToAddOrModify.DefaultChargebackEntry.LdapChargebackFieldMapping[fieldIndex] = mapentry;
                        fieldValues[fieldIndex] = mapentry.LdapField;

                        fieldIndex++;
                    }

                    // Builds the entry name from the per-field values, joined by the separator
                    // with a space on each side. Example: the values "Sales" and "100" with
                    // separator "-" give "Sales - 100". Empty values keep their place, so "Sales"
                    // and "" give "Sales - ".
                    customerToAddOrModify.DefaultChargebackEntry.Name = string.Join(" " + chargebackCodeFieldSeparator + " ", fieldValues).ToString();
                }
            }

            return customerToAddOrModify;

        }

        private void SetCustomerChargebackList(User customer, string multipleCodes, CustomerImportSettings settings, string chargebackFieldSeparator)
        {
            // An empty value or "*" means the customer is not restricted to chargeback codes. In
            // these cases the pending chargeback list is left as it was.
            if (string.IsNullOrEmpty(multipleCodes))
            {
                customer.IsChargebackEntryRestricted = false;
            }
            else if (multipleCodes == AllowAllAccountsChar)
            {
                customer.IsChargebackEntryRestricted = false;
            }
            else
            {
                List<CustomerChargebackEntry> chargebackList = ParseChargebackCodes(multipleCodes, settings, chargebackFieldSeparator);

                // Any other value restricts the customer to exactly the parsed codes.
                customer.PendingChangebackList = chargebackList;
                customer.IsChargebackEntryRestricted = true;
            }
        }

        private string GetColumnValue(string[] columnValues, int columnIndex)
        {
            // A column that is unmapped (-1) or past the end of a short row reads as an empty
            // string, so rows with fewer cells than the header still import.
            if (columnIndex == -1 || columnIndex >= columnValues.Length) // index is not greater than array length
            {
                return string.Empty;
            }

            if (columnValues[columnIndex] != null)
            {
                return columnValues[columnIndex].Trim();
            }

            return string.Empty;
        }

        //*********************************************************************************
        //*
        //*  ParseChargebackCodes
        //*
        //*  Takes a string containing one or more chargeback codes and returns a list of
        //*  CustomerChargebackEntry objects, one for each chargeback code in the string.
        //*
        //*********************************************************************************
        public static List<CustomerChargebackEntry> ParseChargebackCodes(string multipleCodes,
                                                                         CustomerImportSettings settings,
                                                                         string chargebackFieldSeparator)
        {
            List<CustomerChargebackEntry> chargebackList = new List<CustomerChargebackEntry>();

            // Empty pieces are discarded, so "A;;B" with separator ";" yields two codes, not
            // three.
            string[] multipleCodesArray = multipleCodes.Split(new string[] { settings.MultipleChargebackCodeSeparator }, StringSplitOptions.RemoveEmptyEntries);
            if (multipleCodesArray.Length > 0)
            {
                foreach (string s in multipleCodesArray)
                {
                    CustomerChargebackEntry cbEntry = ParseChargebackCode(s, settings.ChargebackPinSeparator, chargebackFieldSeparator);
                    // Null or empty entries are never added, so the list can be shorter than the
                    // number of pieces, or empty.
                    if (cbEntry != null && !cbEntry.IsEmpty)
                        chargebackList.Add(cbEntry);
                }
            }

            return chargebackList;
        }

        //*********************************************************************************
        private static CustomerChargebackEntry ParseChargebackCode(string codeString, string pinSeparator, string chargebackFieldSeparator)
        {
            CustomerChargebackEntry chargebackEntry = null;


            if (codeString != null && codeString.Trim().Length > 0)
            {
                //Handle pin if applicable
                string[] codeArray = codeString.Split(new string[] { pinSeparator }, StringSplitOptions.None);
                if (codeArray.Length > 0)
                {
                    chargebackEntry = new CustomerChargebackEntry();

                    string chargebackName = codeArray[0].Trim();
                    // When an account field separator is configured, the name is split into fields
                    // and rebuilt with a space on each side of the separator. Example: "Dept-100"
                    // with "-" gives fields "Dept" and "100" and the name "Dept - 100".
                    if (chargebackFieldSeparator != null && chargebackFieldSeparator.Trim().Length > 0)
                    {
                        StringBuilder cbName = new StringBuilder();
                        string[] chargebackCodeFields = chargebackName.Split(new string[] { chargebackFieldSeparator.Trim() }, StringSplitOptions.None);
                        bool hasValue = false;
                        chargebackEntry.LdapChargebackFieldMapping = new Obrefen.GALDELOR.RemoteDeviceManagement.LdapChargebackFieldMapping[chargebackCodeFields.Length];
                        for (int fieldNumber = 0; fieldNumber < chargebackCodeFields.Length; fieldNumber++)
                        {
                            chargebackEntry.LdapChargebackFieldMapping[fieldNumber] = new Obrefen.GALDELOR.RemoteDeviceManagement.LdapChargebackFieldMapping();
                            chargebackEntry.LdapChargebackFieldMapping[fieldNumber].LdapField = chargebackCodeFields[fieldNumber].Trim();

                            if (!String.IsNullOrEmpty(chargebackEntry.LdapChargebackFieldMapping[fieldNumber].LdapField))
                            {
                                cbName.Append(chargebackEntry.LdapChargebackFieldMapping[fieldNumber].LdapField);
                                hasValue = true;
                            }

                            if (fieldNumber < chargebackCodeFields.Length - 1)
                            {
                                cbName.Append(" ");
                                cbName.Append(chargebackFieldSeparator);
                                cbName.Append(" ");
                            }
                        }
                        // If every field is empty, Name is left unset, and such an entry can then
                        // be dropped as empty by the caller.
                        if (hasValue)
                            chargebackEntry.Name = cbName.ToString();
                    }
                    else
                    {
                        chargebackEntry.Name = chargebackName;
                    }

                    chargebackEntry.ChargebackPIN = "";

                    if (codeArray.Length > 1)
                        chargebackEntry.ChargebackPIN = codeArray[1].Trim();
                }
            }
            return chargebackEntry;
        }

        //*********************************************************************************
        public static CustomerImportDestination GetImportDestination(IGlobalSettings GS)
        {
            // The remote service is used only when sync is turned on, registration is accepted and
            // the web service is turned on. Otherwise customers go to the local store.
            if (GS.gs_SynchCustomersAndChargebackCodesWithXSM &&
                GS.gs_amRegistrationStatus == (int)(Authenticate.REGSTATUS.Accepted) &&
                GS.gs_assetMgrWebService)
            {
                return CustomerImportDestination.ImportToXsm;
            }
            else
            {
                return CustomerImportDestination.ImportToXdm;
            }

        }
        #endregion Import Everything


        #region Customer Administrative List
        public int GetCustomerCountFilteredByLastName(string filter)
        {

            CustomersDB db = new CustomersDB(this.Dsn);
            return db.GetCustomerCountFilteredByLastName(filter);

        }

        //********************************************************************************
        private FileImportStatus ConvertCustToFileStatus(CustomerImportStatus custStatus)
        {
            switch (custStatus)
            {
                case CustomerImportStatus.Failed:
                    return FileImportStatus.Failed;
                case CustomerImportStatus.InProgress:
                    return FileImportStatus.InProgress;
                case CustomerImportStatus.Successful:
                    return FileImportStatus.Successful;
                case CustomerImportStatus.SuccessfulWithErrors:
                    return FileImportStatus.SuccessfulWithErrors;
                // NoneFound maps to NoFilesFound, and any unlisted status becomes Unknown.
                case CustomerImportStatus.NoneFound:
                    return FileImportStatus.NoFilesFound;

                default:
                    return FileImportStatus.Unknown;

            }
        }
        public ArrayList GetCustomersFilteredByLastName(string filter)
        {
            ArrayList acOut = new ArrayList();

            CustomersDB db = new CustomersDB(this.Dsn);
            using (System.Data.IDataReader dr = db.GetCustomersFilteredByLastName(filter))
            {
                if (dr == null) return acOut;
                while (dr.Read())
                {
                    // Each entry is "LastName,FirstName,UserID", with values not quoted.
                    acOut.Add(Common.getDBString(dr, "LastName") + "," + Common.getDBString(dr, "FirstName") + "," + Common.getDBString(dr, "UserID"));
                }
            }

            return acOut;
        }

        public string GetCustomerDataById(string id)
        {
            string strOut = "";

            CustomersDB db = new CustomersDB(this.Dsn);
            using (System.Data.IDataReader dr = db.GetCustomerDataById(id))
            {
                if (dr == null) return strOut;
                while (dr.Read())
                {
                    // When the reader returns several rows, only the last one is kept.
                    strOut = Common.getDBString(dr, "LastName") + "," + Common.getDBString(dr, "FirstName") + "," + Common.getDBString(dr, "NetworkUserName") + "," + Common.getDBString(dr, "FileStore") + "," + Common.getDBString(dr, "Email");
                }
            }

            // The combined string is HTML-encoded before it is returned.
            strOut = MimeZo.SecurityProvider.SecurityCommon.WebUtilityHtmlEncode(strOut);

            return strOut;
        }
        #endregion Customer Administrative List

        #region Inner Class
        public class FileColumn
        {
            public String HeadingText = "";
            /// <summary>
            /// -1 means the heading was not found in the file.
            /// </summary>
            public int Position = -1;
            // Default Constructor
            public FileColumn()
            {
            }
        }
        #endregion Inner Class

        #region enum
        /// <summary>
        /// Localized validation codes. Each value's attribute names its string resource.
        /// </summary>
        private enum CustomerValidationCode
        {
            [CwwEnumField("SDE_SUCCESS")]
            Success = 0,
            [CwwEnumField("SDE_FIRST_NAME_REQUIRED")]
            FirstNameRequired = 1,
            [CwwEnumField("SDE_LAST_NAME_REQUIRED")]
            LastNameRequired = 2,
            [CwwEnumField("SDE_USERNAME_REQUIRED")]
            UserNameRequired = 3,
            [CwwEnumField("SDE_NETWORK_USER_NAME1")]
            NetworkUserNameRequired = 4,
            [CwwEnumField("SDE_INVALID_ENABLED_FIELD")]
            InvalidIsEnabledField = 5,
            [CwwEnumField("SDE_ACCOUNTING_USER_NAME1")]
            AccountingUserNameRequired = 6,
            [CwwEnumField("SDE_CUSTOMER_DISABLED")]
            CustomerIsDisabled = 7,
            [CwwEnumField("SDE_CHARGEBACK_PIN_CANNOT")]
            ChargebackPinTooLarge = 8
        }
        #endregion enum
    }
}
