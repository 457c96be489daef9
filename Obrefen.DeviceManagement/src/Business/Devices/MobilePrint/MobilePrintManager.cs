using System;
using System.Collections.Generic;
using Obrefen.DeviceManagement.Business.Logging;

using Obrefen.DeviceManagement.Entities.MobilePrinting;
using Data_MobilePrinting = Obrefen.DeviceManagement.Data.MobilePrinting;
using Obrefen.DeviceManagement.Business.Users;
using Obrefen.DeviceManagement.Entities.Users;
using Obrefen.DeviceManagement.Data.GlobalSettings;
using System.Diagnostics;

namespace Obrefen.DeviceManagement.Business.Devices.MobilePrint
{
    public class MobilePrintManager
    {
        /// <summary>
        /// Copies only the members of IDocumentConversionEngine from the data object into a new
        /// entity.
        /// </summary>
        public static DocumentConversionEngine GetDocumentConversionEngineByID(Guid documentConversionEngineID)
        {
            Data_MobilePrinting.DocumentConversionEngine dataDocumentConversionEngine =
                Data_MobilePrinting.DocumentConversionEngine.GetByIdentity(documentConversionEngineID);

            DocumentConversionEngine documentConversionEngine = new DocumentConversionEngine();
            BusinessManager.CopyPropertiesTo<Data_MobilePrinting.IDocumentConversionEngine>(dataDocumentConversionEngine, documentConversionEngine);
            return documentConversionEngine;
        }

        public static List<DocumentConversionEngine> ListActive()
        {
            List<DocumentConversionEngine> documentConversionEngines = new List<DocumentConversionEngine>();
            foreach (Data_MobilePrinting.DocumentConversionEngine dataDocumentConversionEngine in Data_MobilePrinting.DocumentConversionEngine.ListAll())
            {
                if (dataDocumentConversionEngine.IsActive)
                {
                    DocumentConversionEngine documentConversionEngine = new DocumentConversionEngine();
                    BusinessManager.CopyPropertiesTo<Data_MobilePrinting.IDocumentConversionEngine>(dataDocumentConversionEngine, documentConversionEngine);
                    documentConversionEngines.Add(documentConversionEngine);
                }
            }
            return documentConversionEngines;
        }

        public static List<DocumentConversionEngine> ListAll()
        {
            List<DocumentConversionEngine> documentConversionEngines = new List<DocumentConversionEngine>();
            foreach (Data_MobilePrinting.DocumentConversionEngine dataDocumentConversionEngine in Data_MobilePrinting.DocumentConversionEngine.ListAll())
            {
                DocumentConversionEngine documentConversionEngine = new DocumentConversionEngine();
                BusinessManager.CopyPropertiesTo<Data_MobilePrinting.IDocumentConversionEngine>(dataDocumentConversionEngine, documentConversionEngine);
                documentConversionEngines.Add(documentConversionEngine);
            }
            return documentConversionEngines;
        }

        /// <summary>
        /// Always marks the engine active before saving. Its identity comes from whatever the
        /// copied properties carry.
        /// </summary>
        public static void AddUpdateDocumentConversionEngine(DocumentConversionEngine documentConversionEngine)
        {
            Data_MobilePrinting.DocumentConversionEngine dataDocumentConversionEngine = new Data_MobilePrinting.DocumentConversionEngine();
            documentConversionEngine.IsActive = true;
            BusinessManager.CopyPropertiesTo<Data_MobilePrinting.IDocumentConversionEngine>(documentConversionEngine, dataDocumentConversionEngine);
            dataDocumentConversionEngine.Save();
        }

        /// <summary>
        /// Add/Update MPDocConv Service Settings
        /// </summary>
        /// <param name="documentConversionEngineList"></param>
        public static void AddUpdateDocumentConversionEngineList(List<DocumentConversionEngine> documentConversionEngineList)
        {
            // Every stored engine is deactivated first. After this, only the engines in the passed
            // list end up active, and an empty list leaves all engines inactive.
            foreach (Data_MobilePrinting.DocumentConversionEngine dataDocumentConversionEngine in Data_MobilePrinting.DocumentConversionEngine.ListAll())
            { 
                dataDocumentConversionEngine.IsActive = false;
                dataDocumentConversionEngine.Save();
            }


            foreach (DocumentConversionEngine documentConversionEngine in documentConversionEngineList)
            {
                AddUpdateDocumentConversionEngine(documentConversionEngine);
            }
        }
        /// <summary>
        /// to import and check validations of incoming job list
        /// </summary>
        /// <param name="jobList"></param>
        /// <returns></returns>
        public static bool ImportMobilePrintJobs(List<MobilePrintJob> jobList)
        {
            // Masking and user mapping happen for the whole list before any job is saved. A save
            // failure partway through leaves the earlier jobs stored.
            List<Data_MobilePrinting.Job> jobs = validatingAndMapping(jobList);

            foreach (Data_MobilePrinting.Job job in jobs)
            {
                job.Save();
            }

            // Returns true whenever no exception escapes.
            return true;
        }

        /// <summary>
        /// Bit flags used in the job-accounting setting. A set bit keeps that property and a clear
        /// bit masks it.
        /// </summary>
        public enum JobAccountingProperties : int
        {
            DocumentName = 0x0001,
            DocumentOwner = 0x0002,
            ClientMachineName = 0x0004,
            PrintServerName = 0x0008
        }

        private static List<Data_MobilePrinting.Job> validatingAndMapping(List<MobilePrintJob> jobList)
        {
            List<Data_MobilePrinting.Job> validatedList = new List<Data_MobilePrinting.Job>();
            // The default of 15 sets all four bits, so nothing is masked if the setting is missing
            // or invalid.
            int jobAccountingMaskingFlag = 15;
            try
            {
                GlobalSetting globalSetting = GlobalSetting.GetBygs_name("gs_jobAccountingOptionalProperties");
                jobAccountingMaskingFlag = Convert.ToInt32(globalSetting.gs_value);
            }
            catch (ArgumentException ae)
            {
                System.Diagnostics.EventLog.WriteEntry(ae.Source, ae.Message, EventLogEntryType.Information);
            }
            catch (FormatException fe)
            {
                System.Diagnostics.EventLog.WriteEntry(fe.Source, fe.Message, EventLogEntryType.Information);
            }
            catch (OverflowException oe)
            {
                System.Diagnostics.EventLog.WriteEntry(oe.Source, oe.Message, EventLogEntryType.Information);
            }

            // The property is masked when its bit is clear. For example, a value of 5 (binary
            // 0101) keeps the document name and the client machine name, and masks the owner and
            // the print server name.
            bool maskDocumentName = (jobAccountingMaskingFlag & ((int)JobAccountingProperties.DocumentName)) == 0;
            bool maskDocumentOwner = (jobAccountingMaskingFlag & ((int)JobAccountingProperties.DocumentOwner)) == 0;
            bool maskClientMachineName = (jobAccountingMaskingFlag & ((int)JobAccountingProperties.ClientMachineName)) == 0;
            bool maskPrintServerName = (jobAccountingMaskingFlag & ((int)JobAccountingProperties.PrintServerName)) == 0;

            foreach (MobilePrintJob mobilePrintJob in jobList)
            {
                if (maskDocumentName)
                {
                    mobilePrintJob.j_documentName = "*****";
                }
                if (maskDocumentOwner)
                {
                    mobilePrintJob.j_ownerUser = "*****";
                    // Clearing the user ID makes the later mapping step fail to parse it as a
                    // Guid, so no real names are put back.
                    mobilePrintJob.j_userID = "";
                }
                if (maskClientMachineName)
                {
                    mobilePrintJob.j_clientMachineName = "*****";
                }
                if (maskPrintServerName)
                {
                    mobilePrintJob.j_printServerName = "*****";
                }

                //This call will map the SDI ID (user Name of the user in printer) and the SSO Id
                validatedList.Add(validatingAndMappingEach(setJobUserInfor(mobilePrintJob)));
            }

            return validatedList;
        }

        private static MobilePrintJob setJobUserInfor(MobilePrintJob job)
        {
            try
            {

                // The user ID must be a Guid string. An empty or malformed value throws
                // FormatException, which is logged, and the job is returned unchanged.
                User user = UserManager.GetUserByUserID(new Guid((job.j_userID ?? "").Trim()));
                if (!user.IsNew)
                {
                    // Replaces the Guid with the accounting user name and the owner with the
                    // network user name, but only for users that exist.
                    job.j_userID = user.AccountingUserName;
                    job.j_ownerUser = user.NetworkUserName;
                }
            }
            catch (ArgumentException ex)
            {
                LogAppMessage.LogError(ex);
            }
            catch (FormatException ex)
            {
                LogAppMessage.LogError(ex);
            }
            catch (OverflowException ex)
            {
                LogAppMessage.LogError(ex);
            }

            return job;
        }

        private static Data_MobilePrinting.Job validatingAndMappingEach(MobilePrintJob job)
        {
            Data_MobilePrinting.Job returnValue = new Data_MobilePrinting.Job();
            returnValue.j_bwPageCount = job.j_bwPageCount ?? 0;
            returnValue.j_chargebackPrice = job.j_chargebackPrice;
            returnValue.j_clientMachineName = job.j_clientMachineName;
            returnValue.j_colorMode = (int)job.j_colorMode;
            returnValue.j_colorPageCount = job.j_colorPageCount ?? 0;
            returnValue.j_colorPrint = job.j_colorPrint ?? false;
            returnValue.j_contentSize = job.j_contentSize ?? 0;
            returnValue.j_copiesPrinted = job.j_copiesPrinted ?? 0;
            returnValue.j_deviceDnsName = job.j_deviceDnsName ?? "";
            returnValue.j_deviceIP = job.j_deviceIP ?? "";
            returnValue.j_deviceMACAddress = job.j_deviceMACAddress ?? "";
            returnValue.j_deviceModel = job.j_deviceModel ?? "";
            returnValue.j_deviceSerialNumber = job.j_deviceSerialNumber ?? "";
            returnValue.j_devJobCompletionTime = job.j_devJobCompletionTime ?? DateTime.MinValue;
            returnValue.j_documentName = job.j_documentName ?? "";
            returnValue.j_documentTypeID = job.j_documentTypeID ?? 0;
            returnValue.j_duplexPrint = job.j_duplexPrint ?? false;
            // New jobs always start as not exported.
            returnValue.j_exportedXAM = (byte)0;
            returnValue.j_inputTrayIndex = job.j_inputTrayIndex ?? "";
            returnValue.j_jobAcctSource = job.j_jobAcctSource ?? "";
            returnValue.j_jobCompletionTime = job.j_jobCompletionTime ?? DateTime.MinValue;
            returnValue.j_jobID = job.j_jobID;
            returnValue.j_jobPK = job.j_jobPK;
            returnValue.j_jobSubmissionTime = job.j_jobSubmissionTime ?? DateTime.MinValue;
            returnValue.j_jobType = (byte)job.j_jobType;
            // Every imported row gets a new unique ID, so re-importing the same job creates
            // duplicates.
            returnValue.j_jobUniqueID = Guid.NewGuid();
            returnValue.j_mediaSize = job.j_mediaSize.ToString();
            returnValue.j_mediaType = job.j_mediaType ?? "";
            returnValue.j_nUp = job.j_nUp ?? 0;
            returnValue.j_overflowOccured = job.j_overflowOccured;
            returnValue.j_ownerUser = job.j_ownerUser ?? "";
            returnValue.j_pageCount = job.j_pageCount ?? 0;
            returnValue.j_portName = job.j_portName ?? "";
            returnValue.j_printServerMacAddress = job.j_printServerMacAddress ?? "";
            returnValue.j_printServerName = job.j_printServerName ?? "";
            returnValue.j_queueName = job.j_queueName ?? "";
            // A missing unique ID becomes Guid.Empty.
            returnValue.j_uniqueID = job.j_uniqueID ?? new Guid();
            returnValue.j_userAccountID = job.j_userAccountID ?? "";
            returnValue.j_userID = job.j_userID ?? "";
            return returnValue;
        }
    }
}
