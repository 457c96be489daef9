using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.ServiceModel.Configuration;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.Net.Mdt.MdtClient;
using Obrefen.Net.Mdt.MdtClientInterfaces;
using CaldaNex.Process.ADFF;


namespace CaldaNex.Process
{
    /// <summary>
    /// Builds one collection payload per site package and sends them in a single request through
    /// the proxy.
    /// </summary>
    public class ApplicationDataExportADFF : ExportBase, IApplicationDataExportADFF
    {
        /// <summary>
        /// Application Name to use in ADFF
        /// </summary>
        protected string _applicationDisplayName;

        /// <summary>
        /// MDT Endpoint name
        /// </summary>
        protected string _mdtEndPointName;

        /// <summary>
        /// MDT URL to use in ADFF
        /// <example>http://localhost/MDT/service.svc</example>
        /// </summary>
        protected string _mdtURL;

        /// <summary>
        /// Data Format to use in ADFF.  This should be added in MDT file
        /// </summary>
        protected string _dataFormat;

        /// <summary>
        /// Data Format Version to use in ADFF.  This should be added in MDT file
        /// </summary>
        protected string _dataFormatVersion;

        /// <summary>
        /// Schema Version to use in Publication Data
        /// </summary>
        protected string _schemaVersion;

        /// <summary>
        /// Initializes a new instance of the ApplicationDataExportADFF class.
        /// </summary>
        public ApplicationDataExportADFF()
        {
            // Settings are read per instance; the helper subclasses rerun this constructor, so
            // each gets its own copy.
            _applicationDisplayName = this.GS.gs_productName;
            this._dataFormat = System.Configuration.ConfigurationManager.AppSettings["ADFFDataFormat"];
            this._dataFormatVersion = System.Configuration.ConfigurationManager.AppSettings["ADFFDataFormatVersion"];
            this._schemaVersion = System.Configuration.ConfigurationManager.AppSettings["ADFFSchemaVersion"];
        }

        #region public functions

        /// <summary>
        /// Send application data to ADFF
        /// </summary>
        /// <param name="applicationDataToExport">arraylist of GALDELOR DeviceManagerStatusPkgType item</param>
        public bool SendDataToADFF(ArrayList applicationDataToExport)
        {
            if (applicationDataToExport == null)
            {
                // The message is passed as the parameter name, so it shows in ParamName rather
                // than Message.
                throw new ArgumentNullException("applicationDataToExport object is null");
            }

            // Every failure is logged here and rethrown; the method returns true only on a full
            // send and never returns false.
            try
            {
                IMDTPingTest pingTest = MDTPingTestFactory.CreateMDTPingTestLib();
                // The endpoint name and URL are taken from the ping test, so they are set only
                // after a successful ping.
                if (pingTest.TestPing())
                {
                    ChannelEndpointElement mdtEndPointElement = pingTest.GetMDTEndPointElement();
                    if (mdtEndPointElement != null)
                    {
                        _mdtEndPointName = mdtEndPointElement.Name;
                        _mdtURL = mdtEndPointElement.Address.AbsoluteUri;

                        IEnumerable<IDataToSend> dataToSend = CreateDataToSend(applicationDataToExport);
                        SendData(dataToSend);
                    }
                    else
                    {
                        throw new WebException("No MDTEndPoint found in config file");
                    }
                }
                else
                {
                    throw new WebException("MDT Ping test failed");
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.logError(ex.Message, ex, "ApplicationDataExportADFF");
                // Rethrowing with throw ex resets the stack trace to this line; the logged
                // exception keeps the original.
                throw ex;
            }
        }

        #endregion

        #region private functions

        /// <summary>
        /// Create IDataToSend for MDT client
        /// </summary>
        /// <param name="applicationDataToExport">arraylist of GALDELOR DeviceManagerStatusPkgType item</param>
        /// <returns>An instance of an object that supports IDataToSend</returns>
        private IEnumerable<IDataToSend> CreateDataToSend(ArrayList applicationDataToExport)
        {
            if (applicationDataToExport == null)
            {
                throw new ArgumentNullException("applicationDataToExport object is null");
            }

            // An empty list throws here, even though SendDataToADFF accepts it past its null
            // check.
            if (applicationDataToExport.Count == 0)
            {
                throw new ArgumentException("applicationDataToExport count is zero");
            }

            List<IDataToSend> dataToSend = new List<IDataToSend>();
            IDataToSendItem dataToSendItem;

            // Each element must be a DeviceManagerStatusPkgType, or the casts below throw
            // InvalidCastException.
            for (int i = 0; i < applicationDataToExport.Count; i++)
            {
                List<IDataToSendItem> dataToSendItemList = new List<IDataToSendItem>();

                //create publication data
                ApplicationData appData = new ApplicationData();

                // Helper instances run the base constructor, so they see the same display name,
                // formats and schema version.
                PublicationDataADFF publicationData = new PublicationDataADFF();
                ConfigurationADFF configurationData = new ConfigurationADFF();
                HostSystemDataADFF hostSystemData = new HostSystemDataADFF();

                // The helper methods return null on the exceptions they catch, so appData parts
                // may be null when serialized.
                appData.PublicationData = publicationData.GetPublicationData((DeviceManagerStatusPkgType)applicationDataToExport[i]);

                appData.BusinessApplicationData = new CaldaNex.Process.ADFF.BusinessApplicationData();
                appData.BusinessApplicationData.Configuration = configurationData.GetConfigurationData(GS);

                appData.HostSystemData = new CaldaNex.Process.ADFF.HostSystemData();
                appData.HostSystemData.Identity = hostSystemData.GetIdentity((DeviceManagerStatusPkgType)applicationDataToExport[i]);
                appData.HostSystemData.NetworkConfiguration = hostSystemData.GetNetworkConfiguration((DeviceManagerStatusPkgType)applicationDataToExport[i]);
                appData.HostSystemData.HardwareConfiguration = hostSystemData.GetHardwareConfiguration((DeviceManagerStatusPkgType)applicationDataToExport[i]);
                appData.HostSystemData.SoftwareConfiguration = hostSystemData.GetSoftwareConfiguration((DeviceManagerStatusPkgType)applicationDataToExport[i]);

                //create data topic list
                dataToSendItem = new DataToSendItem();

                dataToSendItem.Initialize(
                    DataTopic.CollectData,
                    this._dataFormat,
                    this._dataFormatVersion,
                    appData.Serialize());
                dataToSendItemList.Add(dataToSendItem);

                //create IDataToSend
                IDataToSend dtts = new DataToSend();
                // The publisher GUID of the site keys each DataToSend, giving one entry per
                // package.
                dtts.Initialize(((DeviceManagerStatusPkgType)applicationDataToExport[i]).siteInfo.siteIdentification.xcgPublisherGuid.ToString(), dataToSendItemList);
                dataToSend.Add(dtts);
            }

            return dataToSend;
        }

        /// <summary>
        /// Send data
        /// </summary>
        /// <param name="dataToSend">collection of DataToSend</param>
        private void SendData(IEnumerable<IDataToSend> dataToSend)
        {
            if (dataToSend == null)
            {
                throw new ArgumentNullException("dataToSend object is null");
            }

            if (dataToSend.Count() == 0)
            {
                throw new ArgumentException("dataToSend.Count() is zero");
            }

            //get trySeconds
            int secondsBetweenTry = 0;
            // Parsing an empty string always fails, so the retry interval is always zero.
            if (!int.TryParse(String.Empty, out secondsBetweenTry))
            {
                secondsBetweenTry = 0;
            }

            // get the ephemeral proxy webproxy
            var aProxy = new Obrefen.CWW.CWWLib.Proxy();
            // pass it in the URL in case there are multiple endpoints in the config file.
            // any unique match is OK as the App config folde can get reset with CCW Wizard at any time.
            var wProxy = aProxy.GetWebProxy(_mdtURL);

            //create MdtExportRequest
            IMdtExportRequest exportRequest = new MdtExportRequest();
            exportRequest.Initialize(
                _mdtEndPointName,
                "standaloneProxy",
                System.Guid.NewGuid().ToString(),
                new List<string> { "MDT" },
                dataToSend,
                secondsBetweenTry,
                wProxy);

            //send the MdtExportRequest
            this.ExecuteRequest(exportRequest);
        }

        /// <summary>
        /// Execute IMdtRequest
        /// </summary>
        /// <param name="request">instance of object supporting IMdtRequest</param>
        private void ExecuteRequest(IMdtRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request object is null");
            }

            string message = "";

            //create MdtRequestManager
            IMdtRequestManager manager = new MdtRequestManager();

            //execute
            manager.Initialize(request);
            // Execute blocks until the response; any non-Ok status becomes a WebException below.
            IMdtResponse response = manager.Execute();

            message = string.Format("Application Data Export Status: {0}, SessionId: {1}", response.Status.ToString(), response.SessionId);

            if (response.Status == MdtClientStatus.Ok)
            {
                Logger.logInfo(message, Verbosity.Info, "ApplicationDataExportADFF");
            }
            else
            {
                message = string.Format("Device Export Status: {0}, SessionId: {1}, ErrorCode: {2}, ErrorDetail: {3}, ErrorReason: {4}, Exception: {5}",
                    Convert.ToString(response.Status),
                    response.SessionId,
                    response.ErrorCode,
                    response.ErrorDetail,
                    response.ErrorReason,
                    Convert.ToString(response.Exception)
                );

                // A new blank exception is logged because the response carries its exception only
                // as text.
                Logger.logError(message, new Exception(), "ApplicationDataExportADFF");
                throw new WebException("Application Data Export faliure");
            }
        }

        #endregion
    }
}
