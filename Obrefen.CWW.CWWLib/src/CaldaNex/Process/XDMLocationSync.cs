using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Xml;
using System.Configuration.Install;
using System.ServiceProcess;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Utilities;

namespace CaldaNex.Process
{
    /// <summary>
    /// Class to build GALDELOR package and send out for Local/Remote XCG to process and return
    /// </summary>
    public class XDMLocationSync
    {
        private ArrayList m_LocSyncArr = null;

        public XDMLocationSync()
        {

        }

        public ArrayList DeviceList
        {
            get { return m_LocSyncArr; }
        }

        /// <summary>
        /// Collects the printer GUIDs of every device in a group with location polling enabled.
        /// Returns an empty list when no group qualifies.
        /// </summary>
        private ArrayList GetDeviceUniqueIDListWithLocationSynEnabled()
        {
            ArrayList devList = new ArrayList();

            GroupDB gdb = new GroupDB(GlobalSettings.getInstance().Dsn);
            DeviceDB ddb = new DeviceDB(GlobalSettings.getInstance().Dsn);

            using (IDataReader groupReader = gdb.FindGroupsSetToPollingValue(DeviceDB.enumGroupTableColumns.LocationSync, 1))
            {
                String groupIds = null;
                while (groupReader.Read())
                {
                    int groupId = Common.getDBInt32(groupReader, "sdg_groupID");
                    // Builds a comma list, for example 3,7, after the trailing comma is removed;
                    // it stays null when no group matched.
                    groupIds += String.Format("{0},", groupId);
                }
                
                if (groupIds != null)
                {
                    groupIds = groupIds.Remove(groupIds.Length - 1);

                    using (IDataReader printerIDReader = gdb.getPrinterIDsByGroupIDs(groupIds))
                    {
                        while (printerIDReader.Read())
                        {
                            int prntID = Common.getDBInt32(printerIDReader, "npg_printerID");
                            devList.Add(ddb.GetPrinterGUIDByPrinterID(prntID));
                        }
                    }
                }
            }

            return devList;
        }

        /// <summary>
        /// CreateRequest to build a WDS package that can be sent to either Local or Remote XEMS
        /// </summary>
        public void BuildLocationSynEnabledDeviceList()
        {
            if (m_LocSyncArr != null)
                m_LocSyncArr.Clear();

            CommandPkgType cmdPkg = new CommandPkgType();
            cmdPkg.id = Guid.NewGuid().ToString();
            cmdPkg.version = "1.0";
            cmdPkg.sendDate = DateTime.Now;

            ArrayList devList = GetDeviceUniqueIDListWithLocationSynEnabled();
            if (devList.Count > 0)
            {
                int blockSize = Common.getXAMWebServiceBlockSize();
                // For example, 25 devices with a block size of 10 give two full blocks and a last
                // block of 5, so three requests.
                int blockCount = devList.Count / blockSize;
                int sizeLastBlock = devList.Count % blockSize;
                if (sizeLastBlock > 0)
                    blockCount++;

                for (int i = 0; i < blockCount; i++)
                {
                    int startIndex = blockSize * i;
                    // Only the last block shrinks to the remainder, so startIndex for earlier
                    // blocks still uses the full size.
                    if (i == (blockCount - 1))
                        if (sizeLastBlock > 0)
                            blockSize = sizeLastBlock;

                    GetAssetPropertiesCommandType[] gtprops = new GetAssetPropertiesCommandType[blockSize];
                    for (int j = 0; j < blockSize; j++)
                    {
                        GetAssetPropertiesCommandType gt = new GetAssetPropertiesCommandType ();
                        gt.id = Guid.NewGuid().ToString();
                        gt.version = "1.0";
                        gt.commandParameters = new Obrefen.GALDELOR.RemoteDeviceManagement.GetAssetPropertiesParamType();
                        gt.commandParameters.printerUUID = devList[startIndex + j].ToString ();
                        gtprops[j] = gt;
                    }

                    // The same package object is reused for every block, with only its command
                    // array replaced before serializing.
                    cmdPkg.command = gtprops;

                    byte[] requestBytes = System.Text.Encoding.UTF8.GetBytes(XMLSerializerUtils.SerializeObject(cmdPkg));
                    CommunicationManager.Instance().PollForData("GALDELOR_XDM_AssetQuery", new XcgDataDelegate(ProcessResultsFromXCG), requestBytes); 
                }

            }
        }

        private void ProcessResultsFromXCG(string serviceName, byte[] byteData)
        {
            // An empty or missing reply is ignored and adds nothing to the list.
            if (byteData == null || byteData.Length == 0)
                return;

            string str = System.Text.Encoding.UTF8.GetString(byteData);
            XmlDocument doc = XMLSerializerUtils.getAsXmlDocument(str);
            Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnPkgType cpt = (Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnPkgType)XMLSerializerUtils.DeserializeObject(doc, typeof(Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnPkgType));
            ProcessAndStoreLocationSynValues(cpt);
        }

        /// <summary>
        /// Adds one entry per returned asset; chargeback prices that were not specified stay null
        /// rather than zero.
        /// </summary>
        private void ProcessAndStoreLocationSynValues(Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnPkgType cmdType)
        {

            if (m_LocSyncArr == null)            
                m_LocSyncArr = new ArrayList();

            DeviceDB ddb = new DeviceDB(GlobalSettings.getInstance().Dsn);

            if (cmdType != null && cmdType.statusReturn != null)
            {
                foreach (Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnType crt in cmdType.statusReturn)
                {
                    // Every returned status entry is assumed to be an asset properties result; any
                    // other type throws here.
                    Obrefen.GALDELOR.RemoteDeviceManagement.GetAssetPropertiesReturnType rt = (Obrefen.GALDELOR.RemoteDeviceManagement.GetAssetPropertiesReturnType)crt;

                    if (rt.returnParameters != null && rt.returnParameters.asset != null)
                    {
                        Obrefen.GALDELOR.RemoteDeviceManagement.AssetPropertiesType prop = rt.returnParameters.asset;
                        XSMLocationSyncData locSynData = new XSMLocationSyncData() 
                        { 
                            AssetNum = prop.number,
                            Location = prop.location,
                            Guid = prop.printerUUID,
                            BlackImpressionChargebackPrice = prop.blackImpressionChargebackPriceSpecified == false ? (decimal?)null : prop.blackImpressionChargebackPrice,
                            ColorImpressionChargebackPrice = prop.colorImpressionChargebackPriceSpecified == false ? (decimal?)null : prop.colorImpressionChargebackPrice
                        };

                        // printerUUID must be a valid Guid string or this constructor throws.
                        locSynData.PrinterID = ddb.GetPrinterIDByGUID(new Guid(locSynData.Guid));
                        m_LocSyncArr.Add(locSynData);
                    }
                }
            }
        }
    }
}
