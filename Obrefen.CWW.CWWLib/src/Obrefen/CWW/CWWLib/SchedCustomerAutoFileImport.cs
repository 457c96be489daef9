using System.Collections.Generic;


using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Scheduled job that imports customer files matching *.csv or *.txt from the ImportCustomers
    /// directory and records statistics for each run.
    /// </summary>
    public class SchedCustomerAutoFileImport : SchedulerEvent, IAutoFileImport
    {
        public SchedCustomerAutoFileImport()
            : base(false)
        {
            this.EventName = SchedCustomerAutoFileImportEventName;
            this.WakeUpEvent += new wakeUpDelegate(this.WakeUpEventHandler);
        }

        public SchedCustomerAutoFileImport(GlobalSettings GS)
            : base(GS, SchedCustomerAutoFileImportEventName, false)
        {
            this.WakeUpEvent += new wakeUpDelegate(this.WakeUpEventHandler);
        }

        /// <summary>
        /// File counts are reported through the device counters the scheduler uses: files attempted
        /// and files processed.
        /// </summary>
        private void WakeUpEventHandler(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            success = false;
            devicesAttempted = devicesAnswered = 0;
            CustomerImportStats importStats = null;

            CustomersDB db = new CustomersDB(this.Dsn);
            // The start of the stats entry is recorded before the import. The update at the end
            // runs only when the import either succeeds or fails with one of the exceptions caught
            // below.
            db.EventStatsStart(this.EventStatsID);

            try
            {
                AutoFileImport importer = new AutoFileImport(IMPORT_TYPE_NAME, IMPORT_DIR_NAME, this.filePatternList, this, this.GS);
                FileImportStats stats = importer.ImportFiles();

                devicesAttempted = importer.FilesAttempted;
                devicesAnswered = importer.FilesProcessed;

                // NoFilesFound and SuccessfulWithErrors both count as success, so an empty
                // directory does not fail the event.
                success = (stats.Status == FileImportStatus.Successful || stats.Status == FileImportStatus.SuccessfulWithErrors || stats.Status == FileImportStatus.NoFilesFound);
                importStats = new CustomerImportStats();
                importStats.Status = (CustomerImportStatus)stats.Status;
                importStats.CustomersTotal = stats.RecordsTotal;
                importStats.CustomersAdded = stats.RecordsAdded;
                importStats.CustomersUpdated = stats.RecordsUpdated;
                importStats.CustomersDeleted = stats.RecordsDeleted;
                importStats.ErrorCount = stats.RecordsErrorCount;
            }
            catch (System.IO.IOException ex)
            {
                success = false;
                this.Logger.logError("Error loading customers in SchedCustomerAutoFileImport:", ex);
                // Each caught I/O, access, argument and format failure saves the same fixed error
                // record. Any other exception leaves the entry in its started state.
                importStats = new CustomerImportStats(CustomerImportStatus.Error, 100, 0, 0, 0, 0, 1);
            }
            catch (System.ArgumentException ex)
            {
                success = false;
                this.Logger.logError("Error loading customers in SchedCustomerAutoFileImport:", ex);
                importStats = new CustomerImportStats(CustomerImportStatus.Error, 100, 0, 0, 0, 0, 1);
            }
            catch (System.UnauthorizedAccessException ex)
            {
                success = false;
                this.Logger.logError("Error loading customers in SchedCustomerAutoFileImport:", ex);
                importStats = new CustomerImportStats(CustomerImportStatus.Error, 100, 0, 0, 0, 0, 1);
            }
            catch (System.Security.SecurityException ex)
            {
                success = false;
                this.Logger.logError("Error loading customers in SchedCustomerAutoFileImport:", ex);
                importStats = new CustomerImportStats(CustomerImportStatus.Error, 100, 0, 0, 0, 0, 1);
            }
            catch (System.NotSupportedException ex)
            {
                success = false;
                this.Logger.logError("Error loading customers in SchedCustomerAutoFileImport:", ex);
                importStats = new CustomerImportStats(CustomerImportStatus.Error, 100, 0, 0, 0, 0, 1);
            }

           
            db.EventStatsUpdate(this.EventStatsID, importStats);
        }

        public CustomerImportStats LastCustomerImportStats
        {
            get
            {
                // -1 means the event has no stats entry, so no database query is made.
                if (this.EventStatsID == -1) 
                    return null;

                // Loaded once and then cached. Runs after the first load are not seen here.
                if (this.importStats == null)
                {
                    CustomersDB db = new CustomersDB(this.Dsn);
                    this.importStats = db.GetScheduledEventStats(this.EventStatsID);
                }

                return this.importStats;
            }
        }

        /// <summary>
        /// Loaded lazily on first use and cached, so ImportDirectoryFullPath changes only the
        /// cached copy.
        /// </summary>
        private CustomerImportFileSettings ImportSettings
        { 
            get 
            {
                if (this.cfis == null)
                {
                    Customers c = new Customers(this.GS);
                    this.cfis = c.GetCustomerImportFileSettings();
                }

                return this.cfis; 
            }
        }


        public string ImportDirectoryFullPath
        {
            get
            {
                return this.ImportSettings.ImportDirectory;
            }
            set
            {
                this.ImportSettings.ImportDirectory = value;
            }
        }

        public FileImportStats ImportFile(string fileName)
        {
            Customers importer = new Customers(this.GS);
            FileImportStats stats = importer.Import(fileName, this.ImportSettings, this.LangID, this.getString("SDE_AUTO_CUSTOMER_FILE"));
            // An errors file is written only when there are rejected rows.
            if (stats.ErrorRows != null && stats.ErrorRows.Count > 0)
                importer.WriteErrorsFile(fileName, stats.HeaderRow, stats.ErrorRows);

            return stats;
        }

        static public string IMPORT_TYPE_NAME = "Customers";
        private readonly List<string> filePatternList = new List<string>(new string[] { "*.csv", "*.txt" });
        public const string SchedCustomerAutoFileImportEventName = "CustomerAutoFileImport";
        static public string IMPORT_DIR_NAME = "ImportCustomers";
        private CustomerImportStats importStats = null;
        private CustomerImportFileSettings cfis = null;
    }
}
