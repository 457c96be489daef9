using Obrefen.CWW.CWWLib;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Utilities;
using System.Configuration;
using System.Collections.Concurrent;
using System.Linq;

namespace CaldaNex.Process
{
    /// <summary>
    /// Class for exporting job accounting data
    /// </summary>
    public class JTADataExport : ExportBase
    {
        /// <summary>
        /// Number of jobs per export block; the constructor replaces it with the configured size,
        /// falling back to 1000 when that is zero.
        /// </summary>
        public int maxJobExportSize = 1000;

        public JTADataExport()
            :base()
        {
            maxJobExportSize = Obrefen.CWW.CWWLib.Common.getXAMWebServiceBlockSizePMH();
            if (maxJobExportSize == 0)
                maxJobExportSize = 1000;
        }

        /// <summary>
        /// Doc types without a case here map to the enum's default value rather than failing.
        /// </summary>
        private Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum MapDocumentType(Obrefen.CWW.CWWLib.DocType docType)
        {
            Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum dt = default(Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum);

            switch (docType)
            {
                case Obrefen.CWW.CWWLib.DocType.Excel:
                    dt = Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum.Excel;
                    break;
                case Obrefen.CWW.CWWLib.DocType.Graphics:
                    dt = Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum.Graphics;
                    break;
                case Obrefen.CWW.CWWLib.DocType.Outlook:
                    dt = Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum.Outlook;
                    break;
                case Obrefen.CWW.CWWLib.DocType.Pdf:
                    dt = Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum.Pdf;
                    break;
                case Obrefen.CWW.CWWLib.DocType.PowerPoint:
                    dt = Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum.Powerpoint;
                    break;
                case Obrefen.CWW.CWWLib.DocType.Rtf:
                    dt = Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum.Rtf;
                    break;
                case Obrefen.CWW.CWWLib.DocType.Text:
                    dt = Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum.Text;
                    break;
                case Obrefen.CWW.CWWLib.DocType.WebPage:
                    dt = Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum.Web;
                    break;
                case Obrefen.CWW.CWWLib.DocType.Word:
                    dt = Obrefen.GALDELOR.RemoteDeviceManagement.DocumentTypeEnum.Word;
                    break;
            }
            return dt;
        }

        /// <summary>
        /// Checks if the dataReader is one of the following when dealing with SQL schemaTable specific column
        /// </summary>
        /// <param name="schemaTable"></param>
        /// <param name="reader"></param>
        /// <param name="columnName"></param>
        /// <returns>Returns true if dataReader is DBNull or column doesn't exist. Otherwise, it returns false</returns>
        private static bool IsDBNullOrColumnMissing(ref DataTable schemaTable, IDataReader reader, string columnName)
        {
            try
            {
                int ordinalNumber = reader.GetOrdinal(columnName);

                return reader.IsDBNull(ordinalNumber);
            }
            catch (IndexOutOfRangeException)
            {
                return true;
            }
            catch (ArgumentException)
            {
                return true;
            }
        }

        /// <summary>
        /// Builds one job record from the current reader row. Each Specified flag is set only when
        /// its column held a value, so absent or NULL columns are left out of the serialized record
        /// instead of being sent as zero or false.
        /// </summary>
        private Obrefen.GALDELOR.RemoteDeviceManagement.JobDataType CreateJobDataStructure(IDataReader dReader)
        {
            Obrefen.GALDELOR.RemoteDeviceManagement.JobDataType jdt = new Obrefen.GALDELOR.RemoteDeviceManagement.JobDataType();
            DataTable schemaTable = null;
#region SQLReader
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_userID"))
                jdt.AccountingUserName = DBUtils.getDBString(dReader, "j_userID");
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_userAccountID"))
                jdt.BillingUnit = DBUtils.getDBString(dReader, "j_userAccountID");
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_bwPageCount"))
            {
                jdt.BWPageCount = DBUtils.getDBInt32(dReader, "j_bwPageCount");
                jdt.BWPageCountSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_colorPageCount"))
            {
                jdt.ColorPageCount = DBUtils.getDBInt32(dReader, "j_colorPageCount");
                jdt.ColorPageCountSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_contentSize"))
            {
                jdt.ContentSize = DBUtils.getDBInt64(dReader, "j_contentSize");
                jdt.ContentSizeSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_copiesPrinted"))
            {
                jdt.CopiesPrinted = DBUtils.getDBInt32(dReader, "j_copiesPrinted");
                jdt.CopiesPrintedSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_devJobCompletionTime"))
            {
                jdt.DeviceJobCompletionTime = DBUtils.getDBDateTime(dReader, "j_devJobCompletionTime");
                jdt.DeviceJobCompletionTimeSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_documentName"))
            {
                jdt.DocumentName = DBUtils.getDBString(dReader, "j_documentName");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_documentTypeID"))
            {
                jdt.DocumentType = MapDocumentType((Obrefen.CWW.CWWLib.DocType)DBUtils.getDBInt32(dReader, "j_documentTypeID"));
                jdt.DocumentTypeSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_duplexPrint"))
            {
                jdt.DuplexPrint = DBUtils.getDBBit(dReader, "j_duplexPrint");
                jdt.DuplexPrintSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_colorPrint"))
            {
                jdt.IsColor = DBUtils.getDBBit(dReader, "j_colorPrint");
                jdt.IsColorSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_jobCompletionTime"))
            {
                jdt.JobCompletionTime = DBUtils.getDBDateTime(dReader, "j_jobCompletionTime");
                jdt.JobCompletionTimeSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_jobID"))
            {
                jdt.JobID = DBUtils.getDBInt64(dReader, "j_jobID");
                jdt.JobIDSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_jobPK"))
            {
                jdt.JobPK = DBUtils.getDBInt64(dReader, "j_jobPK");
                jdt.JobPKSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_jobAcctSource"))
            {
                jdt.JobSource = DBUtils.getDBString(dReader, "j_jobAcctSource");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_jobSubmissionTime"))
            {
                jdt.JobSubmissionTime = DBUtils.getDBDateTime(dReader, "j_jobSubmissionTime");
                jdt.JobSubmissionTimeSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_jobType"))
            {
                jdt.JobType = (JobTypeEnum)DBUtils.getDBTinyInt(dReader, "j_jobType");
                jdt.JobTypeSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_mediaSize"))
            {
                jdt.MediaSize = DBUtils.getDBString(dReader, "j_mediaSize");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_mediaType"))
            {
                jdt.MediaType = DBUtils.getDBString(dReader, "j_mediaType");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_ownerUser"))
            {
                jdt.NetworkUserName = DBUtils.getDBString(dReader, "j_ownerUser");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_pageCount"))
            {
                jdt.PageCount = DBUtils.getDBInt32(dReader, "j_pageCount");
                jdt.PageCountSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_portName"))
            {
                jdt.PortName = DBUtils.getDBString(dReader, "j_portName");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_printServerMacAddress"))
            {
                jdt.PrintServerMacAddress = DBUtils.getDBString(dReader, "j_printServerMacAddress");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_printServerName"))
            {
                jdt.PrintServerName = DBUtils.getDBString(dReader, "j_printServerName");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_queueName"))
            {
                jdt.QueueName = DBUtils.getDBString(dReader, "j_queueName");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_uniqueID"))
            {
                jdt.UniqueID = DBUtils.getGuid(dReader, "j_uniqueID");
            }
            // The client machine name column is read as a Guid, like the unique ID columns around
            // it.
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_clientMachineName"))
            {
                jdt.ClientMachineName = DBUtils.getGuid(dReader, "j_clientMachineName");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_jobUniqueID"))
            {
                jdt.JobUniqueID = DBUtils.getGuid(dReader, "j_jobUniqueID");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_nUp"))
            {
                jdt.NUp = DBUtils.getDBInt32(dReader, "j_nUp");
                jdt.NUpSpecified = true;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_inputTrayIndex"))
            {
                jdt.InputTrayIndex = DBUtils.getDBString(dReader, "j_inputTrayIndex");
            }
            // Chargeback prices are read straight from the reader, so a present column must hold a
            // SQL decimal or GetDecimal throws.
            if (IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_chargebackPrice"))
            {
              jdt.ChargebackPrice = null;
              jdt.ChargebackPriceSpecified = false;
            }
            else
            {
                jdt.ChargebackPrice = dReader.GetDecimal(dReader.GetOrdinal("j_chargebackPrice"));
                jdt.ChargebackPriceSpecified = true;
            }
            if (IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_chargebackPriceBlack"))
            {
                jdt.ChargebackPriceBlack = null;
                jdt.ChargebackPriceBlackSpecified = false;
            }
            else
            {
                jdt.ChargebackPriceBlack = dReader.GetDecimal(dReader.GetOrdinal("j_chargebackPriceBlack"));
                jdt.ChargebackPriceBlackSpecified = true;
            }
            if (IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_chargebackPriceColor"))
            {
                jdt.ChargebackPriceColor = null;
                jdt.ChargebackPriceColorSpecified = false;
            }
            else
            {
                jdt.ChargebackPriceColor = dReader.GetDecimal(dReader.GetOrdinal("j_chargebackPriceColor"));
                jdt.ChargebackPriceColorSpecified = true;
            }
            // Color mode is always marked as specified; a missing or NULL column is sent as
            // UNKNOWN rather than omitted.
            jdt.ColorModeSpecified = true;
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_colorMode"))
            {
                jdt.ColorMode = (ColorModeEnum)DBUtils.getDBInt32(dReader, "j_colorMode");
            }
            else
            {
                jdt.ColorMode = ColorModeEnum.UNKNOWN;
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_jobTypeSelection"))
            {
                jdt.JobTypeSelection = DBUtils.getDBString(dReader, "j_jobTypeSelection");
            }
            if (!IsDBNullOrColumnMissing(ref schemaTable, dReader, "j_pdlType"))
            {
                jdt.PdlType = DBUtils.getDBString(dReader, "j_pdlType");
            }

#endregion

            return jdt;
        }

        /// <summary>
        /// Exports and sends to the asset manager by default.
        /// </summary>
        public JobDataPkgType ExportJobs(GroupIDType groupType, bool isRemoteCommand)
        {
            return ExportJobs(groupType, isRemoteCommand, true);
        }

        /// <summary>
        /// Exports all pending jobs for managed (InScope) or unmanaged devices in pages. Each page
        /// is sent, then archived and deleted only if the send succeeded. Returns the last page
        /// sent, or null when export is off, the row limit is exceeded, a page fails, or an
        /// InvalidOperationException occurs. With sendToXsm false, pages are archived and deleted
        /// without being sent.
        /// </summary>
        public JobDataPkgType ExportJobs(GroupIDType groupType, bool isRemoteCommand, bool sendToXsm)
        {
            JobDataPkgType jtaPkg = null;

            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
            {
                GlobalSettings gs = GlobalSettings.getInstance();

                // is export turned on?
                if (!gs.gs_assetMgrWebService)
                    return null;

                JobDB wdsDB = new JobDB(gs.Dsn);
                
                //Create record of this command
                ExportJTAToXSMCommandType expJobs = new ExportJTAToXSMCommandType();
                expJobs.id = Guid.NewGuid().ToString();

                // The count is taken before paging so progress counters can be set; rows added
                // later may also be exported but are not counted.
                int rowsToExport = wdsDB.GetRecordCountToExportToXsm(groupType == GroupIDType.InScope);

                if (groupType == GroupIDType.InScope)
                {
                    gs.gs_assetMgrJobsExported = 0;
                    gs.gs_assetMgrJobsToExport = rowsToExport;
                }
                else
                {
                    gs.gs_UnManagedAssetMgrJobsExported = 0;
                    gs.gs_UnManagedAssetMgrJobsAttempted = rowsToExport;
                }

                // Refuses the whole export when the pending count exceeds the configured job row
                // maximum, unless EnforceJobRowMax is switched off in configuration.
                if (EnforceJobRowMax() && (rowsToExport > gs.gs_jobRowsMax))
                {
                    Logger.logWarning("Could not export job data. The number of rows in the job table exceeds " +
                        gs.gs_jobRowsMax + ". Please archive and delete any data greater than this amount using the Network->Historical Data page.");
                    // The command was never queued at this point, so the status update refers to
                    // an id not yet added.
                    CommandInterpreterDB.UpdateCommandStatus(expJobs.id, CommandStatusDesc.ERROR_Internal);
                    return null;
                }

                try
                {
                    expJobs.version = "1.0";
                    if (!isRemoteCommand)
                        CommandInterpreterDB.AddCommandToQueue(expJobs, CaldaNex.ConstantsLib.ActionLogConstants.ActionSource.WMI, "CaldaNex.Process.ExportJTAToXSMCommandType", "");
                    else
                        CommandInterpreterDB.AddCommandToQueue(expJobs, CaldaNex.ConstantsLib.ActionLogConstants.ActionSource.EXT, "CaldaNex.Process.ExportJTAToXSMCommandType", "");

                    CommandInterpreterDB.UpdateCommandStatus(expJobs.id, CommandStatusDesc.IN_PROGRESS);

                    // Page size passed to the stored procedure; this is fixed at 1000 and does not
                    // use maxJobExportSize.
                    int recordCount = 1000;

                    string storedProcName = "job_GetJobsToExportByManagedFlag";
                    SqlParameter param1 = new SqlParameter("@RecordCount", recordCount);
                    SqlParameter param2 = new SqlParameter("@Managed", groupType == GroupIDType.InScope);

                    var results = Obrefen.CWW.CWWLib.EnumerablePagingResultSet<JobDataType>.CreateResultSet(gs.Dsn, System.Data.CommandType.StoredProcedure, 3600, CreateJobDataStructure, storedProcName, param1, param2);
                    List<Obrefen.GALDELOR.RemoteDeviceManagement.JobDataType> jobList = new List<Obrefen.GALDELOR.RemoteDeviceManagement.JobDataType>();
                    foreach (JobDataType jdt in results)
                    {
                        jobList.Add(jdt);
                        // A batch is sent once it holds as many jobs as the reader's current page,
                        // so each page of results goes out as one package.
                        if(jobList.Count == results.CurrentPage.Count)
                        {
                            // Only the package from the last page is kept, and a failed page
                            // leaves jtaPkg null without stopping later pages.
                            jtaPkg = SendJobsToXsm(jobList, groupType, sendToXsm);

                            jobList.Clear();
                        }
                    }

                    // Counters are overwritten with the starting total even when some pages failed
                    // to send.
                    if (groupType == GroupIDType.InScope)
                    {
                        gs.gs_assetMgrJobsExported = rowsToExport;
                        gs.gs_assetMgrJobsToExport = 0;
                    }
                    else
                    {
                        gs.gs_UnManagedAssetMgrJobsExported = rowsToExport;
                        gs.gs_UnManagedAssetMgrJobsAttempted = 0;
                    }

                    CommandInterpreterDB.UpdateCommandStatus(expJobs.id, CommandStatusDesc.SUCCESS);
                }
                catch (InvalidOperationException io)
                {
                    jtaPkg = null;
                    Logger.logError(io.ToString());
                    CommandInterpreterDB.UpdateCommandStatus(expJobs.id, CommandStatusDesc.ERROR_Internal);
                }

            }

            return jtaPkg;
        }

        /// <summary>
        /// Sends one batch. Archiving and deletion happen only after a successful send, so a failed
        /// batch stays in the job table to be exported again.
        /// </summary>
        public JobDataPkgType SendJobsToXsm(List<JobDataType> jobs, GroupIDType groupType, bool sendToXsm)
        {
            JobDataPkgType jtaPkg = new JobDataPkgType();
            jtaPkg.id = Guid.NewGuid().ToString();
            jtaPkg.sendDate = DateTime.Now;
            jtaPkg.job = jobs.ToArray();

            // Send request to XCG
            string reqString = XMLSerializerUtils.SerializeObject(jtaPkg);
            bool xcgFeedback = true;
            if (sendToXsm)
            {
                xcgFeedback = CommunicationProxy.CommunicationManager.Instance().SendMessage("XDMJobData", reqString);
            }

            if (xcgFeedback)
            {
                // now archive the data
                ArchiveJobRecords(jobs);

                //now update job stats
                if (groupType == GroupIDType.InScope)
                {
                    // Progress counters move by the batch size; for example, 1000 to export and a
                    // 300-job batch leaves 300 exported and 700 remaining.
                    GS.gs_assetMgrJobsExported += jobs.Count;
                    GS.gs_assetMgrJobsToExport -= jobs.Count;
                }
                else
                {
                    GS.gs_UnManagedAssetMgrJobsExported += jobs.Count;
                    GS.gs_UnManagedAssetMgrJobsAttempted -= jobs.Count;
                }
            }
            else
            {
                jtaPkg = null;
            }
            return jtaPkg;
        }

        /// <summary>
        /// Each job is archived before the batch is deleted by JobUniqueID, so deleted rows have
        /// already been copied.
        /// </summary>
        private void ArchiveJobRecords(List<JobDataType> jobs)
        {
            JobAccountingMgr jobArchiveMgr = new JobAccountingMgr(GS);

            foreach (JobDataType jdt in jobs)
            {
                // archive it
                jobArchiveMgr.addJobArchive(jdt);
            }

            // Obtain all job unique ids
            List<string> jobUniqueIDs = jobs.Select(job => job.JobUniqueID).ToList();

            // Delete all jobs from job table
            jobArchiveMgr.DeleteJobsByPKs(jobUniqueIDs);
        }

        /// <summary>
        /// Defaults to true; a value that does not parse as a bool also yields false because
        /// TryParse sets the output to false on failure.
        /// </summary>
        private bool EnforceJobRowMax()
        {
            bool enforceJobRowMax = true; // default is true
            string jrm = ConfigurationManager.AppSettings["EnforceJobRowMax"];

            if (!String.IsNullOrEmpty(jrm))
            {
                bool.TryParse(jrm, out enforceJobRowMax);
            }

            return enforceJobRowMax;
        }
    }
}
