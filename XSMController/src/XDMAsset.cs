using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Obrefen.CWW.CWWLib;
using Obrefen.Scheduler;
using Obrefen.GALDELOR.RemoteDeviceManagement.Incident;

namespace XSMController
{
    /// <summary>
    /// Object representing a XSM Asset
    /// </summary>
    [Serializable]
    public class XDMAsset
    {
        internal XDMConnection _connection;
        private string _associationId;
        private string _consoleLanguage;
        public static string logFileDir;

        public ServiceData[] _xsmAssetServices;
        public Dictionary<string, ServiceData> _xsmAssetServicesMapping;

        /// <summary>
        /// All log writes default to this directory. Because the field is public and static,
        /// changing it moves the log for every asset.
        /// </summary>
        static XDMAsset()
        {
            logFileDir = "C:" + Path.DirectorySeparatorChar.ToString() + "Temp";
        }

        /// <summary>
        /// The constructor is private so that assets are only built through CreateAssetByIP, which
        /// fills in the connection, association ID and service mappings.
        /// </summary>
        private XDMAsset()
        {
        }

        /// <summary>
        /// Device Association ID of the device
        /// </summary>
        public string AssociationID
        {
            get { return _associationId; }
        }


        /// <summary>
        /// Device language of the device
        /// </summary>
        public string ConsoleLanguage
        {
            get { return _consoleLanguage; }
        }


        /// <summary>
        /// Gets the list of incidents associated with the device.
        /// </summary>
        /// <param name="openOnly">If true, returns only the open incidents, otherwise returns both open and closed incidents.</param>
        /// <returns>The list of incident.</returns>
        public XDMIncident[] GetIncidents(bool openOnly, bool useXsmDataCache)
        {
            var incidentRequest = new IncidentGet();
            incidentRequest.DeviceAssociationID = _associationId;
            incidentRequest.OpenIncidents = openOnly;
            Stopwatch timer_SSInc = new Stopwatch();
            timer_SSInc.Start();

            DeviceDB deviceDB = new DeviceDB(Common.getDSN());
            int printerID = deviceDB.GetPrinterIDByAssociationID(incidentRequest.DeviceAssociationID);
            IncidentGetReturn incidentGetReturn = new IncidentGetReturn();

            // when use default XSM Data cached, first it need to Reset the XSMIncidentDataCached flag = False
            // for the Scheduler job - SchedXSMDeviceData.UpdateXSMDeviceData
            if (!useXsmDataCache)
            {
                // Without the cache, the device data is refreshed first, so the flag check below
                // reflects the update just made.
                SchedXSMDeviceData.UpdateXSMDeviceData(printerID, incidentRequest.DeviceAssociationID, _connection, deviceDB, true, false);
            }

            // This and the other cache readers assume that the printer2 row exists. If it does
            // not, Read returns false and GetBoolean throws.
            if (IsDevicesXSMDataCached(printerID, Common.getDSN(), SchedXSMDeviceData.XSMDDataType.XSMIncidentData))
            {
                // Cached rows are fetched by association ID only, so openOnly is not applied here
                // and closed incidents are included too.
                incidentGetReturn.Incidents = GetXSMIncident(incidentRequest.DeviceAssociationID);
                incidentGetReturn.Success = true;
            }
            else
            {
                incidentGetReturn = _connection.XSMGetIncident(incidentRequest);
            }
            timer_SSInc.Stop();

            string SSInclogs = "XSMGetIncident Elapsed in XDMAsset.cs = " + timer_SSInc.Elapsed.TotalSeconds.ToString() + Environment.NewLine;
            writeLogFile(logFileDir, SSInclogs);

            if (!incidentGetReturn.Success)
            {
                Utils.StateError();
            }
            if (incidentGetReturn.Incidents != null)
            {
                return ConvertToXDMIncidents(incidentGetReturn.Incidents);

            }
            // A successful reply with no incidents yields an empty array, never null.
            return new XDMIncident[0];
        }

        private IncidentData[] GetXSMIncident(string devAssociationID)
        {
            IncidentData[] xsmIncidents = null;
            using (SqlCommand cmd = new SqlCommand("select * from XSMIncident where DeviceAssociationID = @DeviceAssociationID", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = System.Data.CommandType.Text;

                // The association ID must parse as a Guid, otherwise the Guid constructor throws
                // FormatException.
                cmd.Parameters.Add("@DeviceAssociationID", System.Data.SqlDbType.UniqueIdentifier).Value = new Guid(devAssociationID);

                cmd.Connection.Open();
                using (var dr = cmd.ExecuteReader())
                {
                    List<IncidentData> xsmIncidentsList = new List<IncidentData>();
                    while (dr.Read())
                    {
                        // The columns are read without null checks, so a NULL in any of them
                        // throws. DeviceOperability and Status are cast straight from their stored
                        // integers.
                        xsmIncidentsList.Add(new IncidentData()
                        {
                            Number = dr.GetString(dr.GetOrdinal("IncidentNumber")),
                            CancellationRequested = dr.GetBoolean(dr.GetOrdinal("CancellationRequested")),
                            Customer = dr.GetString(dr.GetOrdinal("UserID")),
                            Agent = dr.GetString(dr.GetOrdinal("Agent")),
                            CustomerRequestedServiceID = dr.GetString(dr.GetOrdinal("CustomerRequestedServiceID")),
                            DateOccurred = dr.GetDateTime(dr.GetOrdinal("DateOccurred")),
                            Description = dr.GetString(dr.GetOrdinal("Description")),
                            DeviceOperability = (DeviceOperabilityTypes?)dr.GetInt32(dr.GetOrdinal("DeviceOperability")),
                            Dispatcher = dr.GetString(dr.GetOrdinal("Dispatcher")),
                            Status = (IncidentStatusTypes)dr.GetInt32(dr.GetOrdinal("Status")),
                            Summary = dr.GetString(dr.GetOrdinal("Summary"))
                        });
                    }
                    // With no matching rows the result is an empty array rather than null.
                    xsmIncidents = xsmIncidentsList.ToArray();
                }
                cmd.Connection.Close();
            }

            return xsmIncidents;
        }

        private static ServiceData[] GetXSMService(string devAssociationID)
        {
            ServiceData[] serviceData = null;
            using (SqlCommand cmd = new SqlCommand("select * from XSMService where DeviceAssociationID = @DeviceAssociationID", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = System.Data.CommandType.Text;

                cmd.Parameters.Add("@DeviceAssociationID", System.Data.SqlDbType.UniqueIdentifier).Value = new Guid(devAssociationID);

                cmd.Connection.Open();
                using (var dr = cmd.ExecuteReader())
                {
                    List<ServiceData> serviceDataList = new List<ServiceData>();
                    while (dr.Read())
                    {
                        serviceDataList.Add(new ServiceData()
                        {
                            Name = dr.GetString(dr.GetOrdinal("Name")),
                            ServiceMappingID = dr.GetString(dr.GetOrdinal("ServiceMappingID")),
                        });
                    }
                    serviceData = serviceDataList.ToArray();
                }
                cmd.Connection.Close();
            }
            return serviceData;
        }

        private static bool IsDevicesXSMDataCached(int printerID, string connectionString, SchedXSMDeviceData.XSMDDataType dataType)
        {
            bool cached = false;
            string cmdText;

            // Any data type other than incident data reads the service-data flag.
            if (dataType.Equals(SchedXSMDeviceData.XSMDDataType.XSMIncidentData))
            {
                cmdText = "select p2_XSMIncidentDataCached from printer2 where p2_printerID = @p2_printerID";
            }
            else
            {
                cmdText = "select p2_XSMServiceDataCached from printer2 where p2_printerID = @p2_printerID";
            }

            using (SqlCommand cmd = new SqlCommand(cmdText,
                new SqlConnection(connectionString)))
            {
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Add("@p2_printerID", System.Data.SqlDbType.Int).Value = printerID;

                cmd.Connection.Open();
                using (var dr = cmd.ExecuteReader())
                {
                    dr.Read();
                    if (dataType.Equals(SchedXSMDeviceData.XSMDDataType.XSMIncidentData))
                    {
                        cached = dr.GetBoolean(dr.GetOrdinal("p2_XSMIncidentDataCached"));
                    }
                    else
                    {
                        cached = dr.GetBoolean(dr.GetOrdinal("p2_XSMServiceDataCached"));
                    }
                }
                cmd.Connection.Close();
            }

            return cached;
        }

        /// <summary>
        /// Gets the list of closed incidents related to this asset
        /// </summary>
        /// <returns></returns>
        public XDMIncident[] GetClosedIncidents()
        {
            // The cache is always bypassed here, and because openOnly is false the result contains
            // both open and closed incidents.
            return GetIncidents(false, false);
        }

        /// <summary>
        /// Gets the list of open incidents related to this asset
        /// </summary>
        /// <returns></returns>
        public XDMIncident[] GetOpenIncidents(bool useXsmDataCache)
        {
            return GetIncidents(true, useXsmDataCache);
        }

        /// <summary>
        /// Gets the list of open incidents related to the selected service
        /// </summary>
        /// <returns></returns>
        public XDMIncident[] GetOpenIncidentsForService(string service)
        {
            // This always reads from the cache. An unknown service maps to an empty ID, and
            // matches only incidents whose service ID is also empty.
            XDMIncident[] incidents = GetIncidents(true, true);
            List<XDMIncident> incidentsForService = new List<XDMIncident>();

            string serviceMappingId = GetServiceMappingIDForService(service);

            foreach (var item in incidents)
            {
                // Service IDs are compared without regard to case.
                if (String.Compare(item.CustomerRequestedServiceID, serviceMappingId, true) == 0)
                {
                    incidentsForService.Add(item);
                }

            }

            return incidentsForService.ToArray();
        }

        private XDMIncident[] ConvertToXDMIncidents(IncidentData[] xsmIncidents)
        {
            List<XDMIncident> incidents = new List<XDMIncident>();
            var serviceData = new ServiceData();

            for (int i = 0; i < xsmIncidents.Length; i++)
            {
                incidents.Add(new XDMIncident(xsmIncidents[i], this));
            }

            return incidents.ToArray();
        }

        /// <summary>
        /// Adds a new incident to the device
        /// </summary>
        /// <param name="service">Type of incident. Use GetServices to get the list of supported service</param>
        /// <param name="description">Details of the incident</param>
        /// <param name="login">(Deprecated) This parameter is ignored. The login used is the user that is configured to do proxy submits through the SMart eSolutions Configuration Tool. Via the tool you can enter a Web Services Proxy Login and Password which XDMAsset uses when it submits the incident to the XSM</param>
        /// <returns>The incident created.</returns>
        public XDMIncident AddIncident(string service, string description, string login)
        {
            ServiceData serviceData;
            // The lookup is case-sensitive, because the dictionary uses the default comparer,
            // unlike the name comparisons in GetServiceMappingIDForService.
            _xsmAssetServicesMapping.TryGetValue(service, out serviceData);
            if (serviceData == null || serviceData.ServiceMappingID == "")
            {
                Utils.StateError();
            }

            var submitRequest = new IncidentSubmit();
            submitRequest.DeviceAssociationID = _associationId;
            submitRequest.LanguageCode = _consoleLanguage;
            submitRequest.ServiceMappingID = serviceData.ServiceMappingID;
            submitRequest.Description = description;
            submitRequest.LanguageCode = _consoleLanguage;
            // A configured proxy user ID takes precedence, and login is used only when none is
            // set.
            if (!string.IsNullOrEmpty(_connection.XSMUserId))
            {
                submitRequest.UserID = _connection.XSMUserId;
            }
            else
            {
                submitRequest.UserID = login;
            }

            var submitReturn = _connection.XSMSubmit(submitRequest);
            if (submitReturn == null || !submitReturn.Success)
            {
                throw ConnectionException.CreateException(ConnectionException.ErrorType.SubmitIncidentError);
            }

            var getRequest = new IncidentGet();
            getRequest.DeviceAssociationID = _associationId;
            getRequest.IncidentNumber = submitReturn.IncidentNumber;

            DeviceDB deviceDB = new DeviceDB(Common.getDSN());
            int printerID = deviceDB.GetPrinterIDByAssociationID(submitRequest.DeviceAssociationID);

            // Refreshing after submitting lets the cache include the new incident before it is
            // looked up.
            SchedXSMDeviceData.UpdateXSMDeviceData(printerID, getRequest.DeviceAssociationID, _connection, deviceDB, true, false);

            IncidentGetReturn incidentGetReturn;
            int incidentIndex = -1;

            if (IsDevicesXSMDataCached(printerID, Common.getDSN(), SchedXSMDeviceData.XSMDDataType.XSMIncidentData))
            {
                incidentGetReturn = new IncidentGetReturn();
                incidentGetReturn.Incidents = GetXSMIncident(submitRequest.DeviceAssociationID);
                incidentGetReturn.Success = true;

                // The cache holds every incident for the device, so the new one has to be found by
                // number. An index of -1 means it has not been cached yet.
                incidentIndex = GetIncidentIndex(incidentGetReturn.Incidents, submitReturn.IncidentNumber);
            }
            else
            {
                incidentGetReturn = _connection.XSMGetIncident(getRequest);
                // The live query is filtered by incident number, so the first entry is taken as
                // the new incident.
                incidentIndex = 0;
            }

            if (!incidentGetReturn.Success || incidentIndex < 0)
            {
                Utils.StateError();
            }
            return new XDMIncident(incidentGetReturn.Incidents[incidentIndex], this);
        }

        private int GetIncidentIndex(IncidentData[] deviceIncidents, string incidentNumber)
        {
            int returnVal = -1;
            for (int i = 0; i < deviceIncidents.Length; i++)
            {
                if (String.Equals(deviceIncidents[i].Number, incidentNumber, StringComparison.OrdinalIgnoreCase))
                {
                    returnVal = i;
                    break;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Creates an instance of XDMAsset. You must specify an IP address of an asset and the connection to the XSM.
        /// </summary>
        /// <param name="ip">IP address of the asset.</param>
        /// <param name="connection">XSM Connection.</param>
        /// <returns>A XDMAsset object.</returns>
        public static XDMAsset CreateAssetByIP(string ip, XDMConnection connection)
        {
            return CreateAssetByIP(ip, connection, false);
        }

        /// <summary>
        /// Creates an instance of XDMAsset. You must specify an IP address of an asset and the connection to the XSM.
        /// </summary>
        /// <param name="ip">IP address of the asset.</param>
        /// <param name="connection">XSM Connection.</param>
        /// <returns>A XDMAsset object.</returns>
        public static XDMAsset CreateAssetByIP(string ip, XDMConnection connection, bool ignoreNA)
        {
            // The association ID and language are resolved first because every request below is
            // keyed on them.
            string consoleLanguage, associationId;

            //Gets the older association ID if the asset is in NA state.
            Utils.GetAssociationIdAndLanguage(ip, out associationId, out consoleLanguage, ignoreNA);

            var mappingRequest = new IncidentGetServiceMappings();
            mappingRequest.DeviceAssociationID = associationId;
            mappingRequest.LanguageCode = consoleLanguage;
            Stopwatch timer_SMap = new Stopwatch();
            timer_SMap.Start();

            IncidentGetServiceMappingsReturn mappingReturn = null;
            string smaplogs;

            // Use Scheduler to update the schedulerValue = 1 for XSM service data   
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["useScheduleronLoad"]))
            {
                // This waits up to 120 seconds for a running fetch before starting another one. It
                // continues even if the wait times out.
                GetXSMDeviceDataAsyncEventWait(120);
                Common.getScheduler(GlobalSettings.getInstance());
                BradaVia scheduler = Common.getScheduler(GlobalSettings.getInstance());
                scheduler.SetEventParam("GetXSMDeviceDataAsync", mappingRequest.DeviceAssociationID);
                scheduler.RunEventOnceWithoutSchedule("GetXSMDeviceDataAsync");
            }
            else
            {
                /// call schedXSMDeviceDataAsync directly on page load
                Stopwatch StopwatchSSD = new Stopwatch();
                StopwatchSSD.Start();
                int asynUpdateCount = 0, updateCount = 0;
                bool schedulerOnload = false;
                new SchedXSMDeviceDataAsync().SchedXSMDeviceDataAsync_WakeUpEvent(mappingRequest.DeviceAssociationID, out asynUpdateCount, out updateCount, out schedulerOnload);
                string s2log = "SchedXSMDeviceDataAsync without schedule in XDMAsset.cs = " + StopwatchSSD.Elapsed.TotalSeconds.ToString() + " out parameters " + asynUpdateCount + updateCount + "flag " + schedulerOnload.ToString() + Environment.NewLine;
                writeLogFile(logFileDir, s2log);
            }

            // The flag is checked only after the refresh above, so a fresh cache can be used
            // straight away.
            int printerID = new DeviceDB(Common.getDSN()).GetPrinterIDByAssociationID(mappingRequest.DeviceAssociationID);

            mappingReturn = new IncidentGetServiceMappingsReturn();
            if (IsDevicesXSMDataCached(printerID, Common.getDSN(), SchedXSMDeviceData.XSMDDataType.XSMServiceData))
            {
                mappingReturn.ServiceMappings = GetXSMService(mappingRequest.DeviceAssociationID);
                mappingReturn.Success = true;
            }
            else
            {
                mappingReturn = connection.XSMGetServices(mappingRequest);
            }

            // A failure here stops asset creation, so no asset is ever built without its service
            // list.
            if (!mappingReturn.Success)
            {
                throw ConnectionException.CreateException(ConnectionException.ErrorType.GetServicesError);
            }

            timer_SMap.Stop();
            smaplogs = "XSMGetServices(mappingRequest) Elapsed in XDMAsset.cs = " + timer_SMap.Elapsed.TotalSeconds.ToString() + Environment.NewLine;
            writeLogFile(logFileDir, smaplogs);

            var asset = new XDMAsset();
            asset._connection = connection;
            if (mappingReturn.ServiceMappings != null)
            {
                asset._xsmAssetServices = mappingReturn.ServiceMappings;
            }
            else
            {
                asset._xsmAssetServices = new ServiceData[0];
            }

            asset._xsmAssetServicesMapping = new Dictionary<string, ServiceData>();
            foreach (var item in asset._xsmAssetServices)
            {
                // Dictionary.Add throws on a duplicate service name, so two mappings with the same
                // name make asset creation fail.
                asset._xsmAssetServicesMapping.Add(item.Name, item);
            }

            asset._associationId = associationId;
            asset._consoleLanguage = consoleLanguage;

            return asset;
        }

        // GetXSMDeviceDataAsync-EventWait 
        public static bool GetXSMDeviceDataAsyncEventWait(int timeoutSec)
        {
            bool timeout =  false;
            int totalTime = 0; //ms
            int loopWaitTime = 500; //ms

            BradaVia scheduler = Common.getScheduler(GlobalSettings.getInstance());
            while (scheduler.IsEventRunning("GetXSMDeviceDataAsync"))
            {
                if (totalTime > timeoutSec * 1000)
                {
                    timeout = true;
                    break;
                }

                System.Threading.Thread.Sleep(loopWaitTime);
                totalTime += loopWaitTime;


            }
           return timeout;
        }

        /// <summary>
        /// Gets the list of services from the assets; 
        /// </summary>
        /// <returns>A list of string representing the services.</returns>
        public List<string> GetServices()
        {
            List<string> list = new List<string>();
            foreach (ServiceData item in _xsmAssetServicesMapping.Values)
            {
                list.Add(item.Name);
            }
            return list;
        }

        /// <summary>
        /// The match ignores case and returns the first one found. It returns an empty string when
        /// no service matches.
        /// </summary>
        public string GetServiceMappingIDForService(string service)
        {
            foreach (ServiceData item in _xsmAssetServices)
            {
                if (String.Compare(item.Name, service, true) == 0)
                {
                    return item.ServiceMappingID;
                }
            }
            return String.Empty;
        }
        /// <summary>
        ///  Gets Service Type from ServiceMappping ID 
        /// </summary>
        /// <param name="ServiceMappingID"></param>
        /// <returns>ServiceType string</returns>
        public String GetServiceForServiceMappingID(String ServiceMappingID)
        {
            foreach (ServiceData item in _xsmAssetServices)
            {
                if (String.Compare(item.ServiceMappingID, ServiceMappingID, true) == 0)
                {
                    return item.Name;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Each call appends a timestamp line followed by the message to log.txt. I/O and
        /// permission failures go to the Windows event log instead of being thrown to the caller.
        /// </summary>
        public static void  writeLogFile(string logFileDir, string msg)
        {

            string dateString = string.Format("********** {0} **********", DateTime.Now);
            string logFilestring = msg;

            string logFileName = "log.txt";
            string logPath = Path.Combine(logFileDir, logFileName);

            try
            {
                if (!Directory.Exists(logFileDir))
                {
                    Directory.CreateDirectory(logFileDir);
                }

                if (Directory.Exists(logFileDir))
                {
                    logPath = Path.Combine(logFileDir, logFileName);

                    if (!File.Exists(logPath))
                    {
                        StreamWriter sw = new StreamWriter(logPath, true);
                        sw.WriteLine(dateString);
                        sw.WriteLine(logFilestring);
                        sw.Close();
                    }
                    else
                    {
                        File.AppendAllLines(logPath, new String[] { dateString });
                        File.AppendAllLines(logPath, new String[] { logFilestring });
                    }
                }
            }

            //If we encounter any of these exceptions, we'll log them to the Windows event log so that the failure
            //can be caught and corrected.
            catch (ArgumentException) { new EventLog("Application", ".", "Device Fleet Console").WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logPath)); }

            catch (IOException) { new EventLog("Application", ".", "Device Fleet Console").WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logPath)); }

            catch (UnauthorizedAccessException) { new EventLog("Application", ".", "Device Fleet Console").WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logPath)); }

            catch (NotSupportedException) { new EventLog("Application", ".", "Device Fleet Console").WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logPath)); }

            catch (ObjectDisposedException) { new EventLog("Application", ".", "Device Fleet Console").WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logPath)); }

            catch (FormatException) { new EventLog("Application", ".", "Device Fleet Console").WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logPath)); }

            catch (System.Security.SecurityException) { new EventLog("Application", ".", "Device Fleet Console").WriteEntry(string.Format("Error creating log file '{0}' for XSS processing check:", logPath)); }

        }
    }
}
