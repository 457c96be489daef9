// CWWLib's EIP primitive (not among the files), written from its callers: the device EIP settings over EIPBase; written to the device by AssetManager.EIPUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    [Serializable, XmlInclude(typeof(EIP))]
    public class EIP : EIPBase
    {
        private AssetService _AssetService;

        public EIP(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public EIP(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public EIP(long printerID, AssetService service, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _AssetService = service;
            LoadFromDevice();
        }

        private System.Collections.Generic.List<EIPWeblets> _EIPWebletsList;
        private System.Collections.Generic.List<EIPApplication> _EIPApplicationList;
        private EIPWS _EIPWebServices;
        private EIPProxyServer _EIPProxyServer;
        private string _ErrorEnum = string.Empty;

        /// <summary>
        /// The resource key of the last failure to read the device's application or weblet list ("" when the
        /// last read succeeded): "SDE_PLEASE_SPECIFY_DEVICE" when the device did not answer with the stored
        /// admin credentials.
        /// </summary>
        public string ErrorEnum
        {
            get { return _ErrorEnum ?? string.Empty; }
            set { _ErrorEnum = value; }
        }

        /// <summary>Whether the device answered its EIP service on the last read, and the EIP version it reports.</summary>
        public bool IsSupported { get; set; }

        public string EIPVersion { get; set; }

        /// <summary>The EIP web service settings of this set (EIPWSID), or of the printer read from the device.</summary>
        public EIPWS EIPWebServices
        {
            get
            {
                if (_EIPWebServices == null)
                    _EIPWebServices = IsPrinter ? new EIPWS(PrinterID, DeviceAssetService, mCommunicationSystem) : new EIPWS(EIPWSID, mCommunicationSystem);
                return _EIPWebServices;
            }
            set { _EIPWebServices = value; }
        }

        /// <summary>The EIP proxy server settings of this set (EIPProxyServerID), or of the printer read from the device.</summary>
        public EIPProxyServer EIPProxyServer
        {
            get
            {
                if (_EIPProxyServer == null)
                    _EIPProxyServer = IsPrinter ? new EIPProxyServer(PrinterID, DeviceAssetService, mCommunicationSystem) : new EIPProxyServer(EIPProxyServerID, mCommunicationSystem);
                return _EIPProxyServer;
            }
            set { _EIPProxyServer = value; }
        }

        /// <summary>Drops the proxy server settings read so far, so the next use reads them again.</summary>
        public void ResetEIPProxyServer()
        {
            _EIPProxyServer = null;
        }

        /// <summary>The weblets uploaded to this set (its weblet list, read on first use).</summary>
        public System.Collections.Generic.List<EIPWeblets> LoadUploadedWebletsList()
        {
            return EIPWebletsList;
        }

        /// <summary>Reads the application list of this set again from the database.</summary>
        public void ReloadApplicationListFromDB()
        {
            _EIPApplicationList = null;
        }

        /// <summary>
        /// Replaces the application list with the applications registered on the device (name, state, URLs);
        /// a device that cannot be read leaves the list empty and sets ErrorEnum.
        /// </summary>
        public void LoadAppListFromDevice()
        {
            _EIPApplicationList = new System.Collections.Generic.List<EIPApplication>();
            ErrorEnum = string.Empty;
            try
            {
                foreach (EipRegisteredApp app in DeviceAssetService.EipService.getRegisteredApps())
                {
                    EIPApplication eipApp = new EIPApplication(mCommunicationSystem);
                    eipApp.Name = app.entry.Name;
                    eipApp.Enabled = !app.entry.IsDisabled;
                    _EIPApplicationList.Add(eipApp);
                }
                IsSupported = true;
            }
            catch (Exception)
            {
                IsSupported = false;
                ErrorEnum = "SDE_PLEASE_SPECIFY_DEVICE";
            }
        }

        /// <summary>
        /// Replaces the weblet list with the weblets registered on the device; a device that cannot be read
        /// leaves the list empty and sets ErrorEnum.
        /// </summary>
        public void LoadWBListFromDevice()
        {
            _EIPWebletsList = new System.Collections.Generic.List<EIPWeblets>();
            ErrorEnum = string.Empty;
            try
            {
                foreach (EipRegisteredWeblet weblet in DeviceAssetService.EipService.getRegisteredWeblet())
                {
                    EIPWeblets eipWeblet = new EIPWeblets(mCommunicationSystem);
                    eipWeblet.Name = System.Text.Encoding.UTF8.GetString(weblet.entry.Name ?? new byte[0]);
                    _EIPWebletsList.Add(eipWeblet);
                }
                IsSupported = true;
            }
            catch (Exception)
            {
                IsSupported = false;
                ErrorEnum = "SDE_PLEASE_SPECIFY_DEVICE";
            }
        }

        /// <summary>Whether the device at this address offers EIP: its EIP service lists its registered applications.</summary>
        public static bool IsCapable(string ipAddress, CommunicationSystem comm)
        {
            try
            {
                AssetService service = new AssetService(ipAddress, comm);
                return service.EipService != null && service.EipService.getRegisteredApps() != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>One of the predefined (canned) EIP applications (EIPCannedApps, by its EIPCID) as an application of a set.</summary>
        public static EIPApplication GetCannedByID(int cannedAppID, CommunicationSystem comm)
        {
            Obrefen.CWW.CWWLib.EIP.EIPCannedApps canned = new Obrefen.CWW.CWWLib.EIP.EIPCannedApps(cannedAppID);
            EIPApplication app = new EIPApplication(comm);
            app.EipCannedAppID = cannedAppID;
            app.Name = canned.Name;
            app.Description = canned.Description;
            app.Enabled = canned.Enabled;
            app.VendorName = canned.VendorName;
            app.ApplicationUrl = canned.ApplicationUrl;
            app.DescriptionUrl = canned.DescriptionUrl;
            app.LargeIconUrl = canned.LargeIconUrl;
            app.SmallIconUrl = canned.SmallIconUrl;
            return app;
        }

        /// <summary>The printer's asset service: the one this EIP was read with, else the set's own (for the printer's address).</summary>
        private AssetService DeviceAssetService
        {
            get { return _AssetService ?? AssetService; }
        }

        /// <summary>The weblets stored under this EIP set (EntityID = EIPID), read on first use.</summary>
        public System.Collections.Generic.List<EIPWeblets> EIPWebletsList
        {
            get
            {
                if (_EIPWebletsList == null)
                {
                    _EIPWebletsList = new System.Collections.Generic.List<EIPWeblets>();
                    foreach (Guid id in GetChildIDs("select EIPWebletsID from NewCSAssetEIPWeblets where EntityID = @EntityID"))
                        _EIPWebletsList.Add(new EIPWeblets(id, mCommunicationSystem));
                }
                return _EIPWebletsList;
            }
            set { _EIPWebletsList = value; }
        }

        /// <summary>The applications stored under this EIP set (EntityID = EIPID), read on first use.</summary>
        public System.Collections.Generic.List<EIPApplication> EIPApplicationList
        {
            get
            {
                if (_EIPApplicationList == null)
                {
                    _EIPApplicationList = new System.Collections.Generic.List<EIPApplication>();
                    foreach (Guid id in GetChildIDs("select EIPAppID from NewCSAssetEIPApplication where EntityID = @EntityID"))
                        _EIPApplicationList.Add(new EIPApplication(id, mCommunicationSystem));
                }
                return _EIPApplicationList;
            }
            set { _EIPApplicationList = value; }
        }

        private System.Collections.Generic.List<Guid> GetChildIDs(string query)
        {
            System.Collections.Generic.List<Guid> ids = new System.Collections.Generic.List<Guid>();
            if (EIPID == Guid.Empty)
                return ids;
            using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, new System.Data.SqlClient.SqlConnection(Common.getDSN())))
            {
                command.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = EIPID;
                command.Connection.Open();
                using (System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                        ids.Add(reader.GetGuid(0));
                }
            }
            return ids;
        }

        /// <summary>
        /// The "%%" header lines at the head of a .weblet file (as WebletToZipUtil skips them), each "name: value" or
        /// "name=value"; "_Encrypted" (false) and "_DLMName" (empty) are there even when the file names none.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetWebletHeaders(string filePath)
        {
            var headers = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "_Encrypted", "false" }, { "_DLMName", "" } };
            using (var reader = new System.IO.StreamReader(filePath, System.Text.Encoding.Default))
            {
                string line;
                while ((line = reader.ReadLine()) != null && line.StartsWith("%%"))
                {
                    int sep = line.IndexOfAny(new[] { ':', '=' });
                    if (sep > 2)
                        headers[line.Substring(2, sep - 2).Trim()] = line.Substring(sep + 1).Trim();
                }
            }
            return headers;
        }

        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = AssetManager.EIPUpdateDevice(this, ref _AssetService, Convert.ToInt32(PrinterID), false, false);
        }
    }
}
