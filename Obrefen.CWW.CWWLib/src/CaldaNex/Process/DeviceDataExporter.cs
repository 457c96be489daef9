using System;
using System.Diagnostics;
using Obrefen.CWW.CWWLib;
using CaldaNex.ConstantsLib;
using CaldaNex.Utilities;
using System.Collections;
using CaldaNex.Process.DeviceManager;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using System.Linq;


namespace CaldaNex.Process
{
    /// <summary>
    /// Provides device data export functionality for the XDM client.
    /// </summary>
    public class DeviceDataExporter
    {
        public static TraceSwitch m_traceLevel = new TraceSwitch("CwwTraceSwitch", "Controls trace logging levels for all CWW classes");
        private const string mngdLog = "gs_assetMgrManagedExportLast";
        private const string unmngdLog = "gs_assetMgrUnmanagedExportLast";

        /// <summary>
        /// Number of printers per chunk; each chunk is sent as its own message.
        /// </summary>
        public int maxDeviceExportSize = 100;
        protected System.Text.StringBuilder m_sb = new System.Text.StringBuilder();

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceDataExporter()
        {
        }

        #region Devices

        /// <summary>
        /// Export selected device data at the particular device group
        /// </summary>
        /// <param name="groupId">
        /// Selected device group id
        /// </param>
        /// <returns>
        /// Boolean
        /// </returns>
        public bool ExportNow(int groupId)
        {
            bool result = false;
            // When communication is not possible nothing is logged and false is returned.
            if (XCGProxyConstants.CanCommunicate)
            {
                ActionLogGroup m_group = new ActionLogGroup();
                
                try
                {
                    // Group IDs of zero or below, and groups that are neither managed nor
                    // unmanaged, still get an action log update but export nothing and end as
                    // failed.
                    if (groupId > 0)
                    {
                        m_group.ID = System.Guid.NewGuid().ToString();
                        m_group.ArrivalTime = m_group.StartTime = System.DateTime.Now;
                        m_group.Status = LanguageUtil.GetString("SDE_PROCESSING");
                        m_group.Source = 0;

                        if (groupId == (int)GroupIDType.InScope)
                        {
                            m_group.Description = LanguageUtil.GetString("SDE_DATA_EXPORT_MANAGED");
                            // The log row is inserted before exporting so the Update at the end
                            // has a row to change.
                            ActionLogGroup.Insert(m_group); 
                            result = RunExport(groupId);
                            if (result)
                            {
                                // The timestamp is written here and again by UpdateExportDateLog
                                // inside RunExport, using different calls and formats.
                                AppGlobalSettingsUtils.SetKeyValue(mngdLog, System.DateTime.Now, true);
                            }
                        }
                        else if (groupId == (int)GroupIDType.OutOfScope)
                        {
                            m_group.Description = LanguageUtil.GetString("SDE_DATA_EXPORT_UNMANAGED");
                            ActionLogGroup.Insert(m_group);
                            result = RunExport(groupId);
                            if (result)
                            {
                                AppGlobalSettingsUtils.SetKeyValue(unmngdLog, System.DateTime.Now, true);
                            }
                        }
                        if (result)
                            m_group.Status = LanguageUtil.GetString("SDE_SUCCESS");
                        else
                            m_group.Status = LanguageUtil.GetString("SDE_FAILED");
                    }
                }
                catch (ArgumentException ex)
                {
                    ErrorLog.getInstance().logError(ex);
                    m_group.Status = LanguageUtil.GetString("SDE_FAILED");
                }
                // The completion time and status are always written, including after a caught
                // ArgumentException.
                m_group.CompleteTime = System.DateTime.Now;
                ActionLogGroup.Update(m_group);
            }
            return result;
        }

        /// <summary>
        /// Run the selected device export in the given group
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns> Boolean </returns>
        public virtual bool RunExport(int groupID)
        {
            bool result = false;
           
            if (ExportChunks(DeviceFacade.GetPrintersAllDataChunked(groupID, maxDeviceExportSize)))
            {
                UpdateExportDateLog(groupID);
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Run the selected device export in the given group
        /// </summary>
        /// <param name="deviceIDs"></param>
        /// <returns> Boolean </returns>
        public virtual bool RunExport(ArrayList deviceIDs)
        {
            DataExportPkgType dataPackage = new DataExportPkgType();

            return ExportChunks(DeviceFacade.GetAllPrinterDataForIdsChunked(deviceIDs, false, maxDeviceExportSize));
        }
        private bool ExportChunks(ArrayList chunks){
            // An empty chunk list counts as success, so an empty group still stamps its export
            // date.
            if (chunks.Count < 1)
                return true;
              
            bool exportLogBit = DataExportLogging.GetExportLoggingBit();

            int exportLogCounter = 0;
            
            string exportPath = DataExportLogging.getDataExportPath();

            bool retVal = true;
            // One package object is reused; each chunk overwrites its data, id and send date
            // before serializing.
            DataExportPkgType dataPackage = new DataExportPkgType();
            foreach (PrinterDataContainer[] dataForDB in chunks)
            {
                if(dataForDB != null && dataForDB.Length > 0){

                    dataPackage.printerData = dataForDB;

                    dataPackage.id = System.Guid.NewGuid().ToString();
                    dataPackage.sendDate = DateTime.Now;

                    string xmlPkg = XMLSerializerUtils.SerializeObject(dataPackage);

                    //use CommunicationManger
                    
                    bool sent = (CommunicationProxy.CommunicationManager.Instance()).SendMessage("XDMDeviceStatus", xmlPkg);

                    // One failed chunk makes the whole result false, but the remaining chunks are
                    // still sent.
                    retVal &= sent;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Update DB time stamp for asset management export
        /// </summary>
        public static void UpdateExportDateLog(int groupID)
        {
            // Sixteen and fifteen are matched against the unmanaged and managed log keys; any
            // other group ID writes nothing. Values are stored in sortable "s" format.
            if (groupID == 16)
            {
                AppGlobalSettingsUtils.UpdateValue(unmngdLog, System.DateTime.Now.ToString("s"));
            }
            else if (groupID == 15)
            {
                AppGlobalSettingsUtils.UpdateValue(mngdLog, System.DateTime.Now.ToString("s"));
            }
        }

        #endregion
    }
}
