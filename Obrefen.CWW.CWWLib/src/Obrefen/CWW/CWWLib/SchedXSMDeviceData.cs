using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using MimeZo.SecurityProvider;
using Obrefen.GALDELOR.RemoteDeviceManagement.Incident;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Scheduled task that refreshes cached remote support data for every in-scope printer whose
    /// manufacturer is Obrefen. The remote connection is created once per instance and reused for
    /// every printer in a run.
    /// </summary>
    public class SchedXSMDeviceData : SchedulerEvent
    {
        internal XSMController.XDMConnection _connection;
                
       public SchedXSMDeviceData():base()
        {
            // The handler is attached in both constructors so that each wake-up of the scheduler
            // runs the refresh.
            WakeUpEvent += new SchedulerEvent.wakeUpDelegate(SchedXSMDeviceData_WakeUpEvent);
            _connection = XSMController.XDMConnection.CreateConnection();
        }

        public SchedXSMDeviceData(GlobalSettings GS):base(GS, false)
        {
            WakeUpEvent += new SchedulerEvent.wakeUpDelegate(SchedXSMDeviceData_WakeUpEvent);
            _connection = XSMController.XDMConnection.CreateConnection();
        }

        public enum XSMDDataType : int
        {
            Incidents = 0,
            Services = 1,
            // the names XSMController.XDMAsset reads the cache flags under
            XSMIncidentData = Incidents,
            XSMServiceData = Services,
        }

        /// <summary>
        /// The outputs are preset to zero and false, and success becomes true only when every
        /// printer has been processed without an exception. The attempted and answered counters are
        /// never incremented here, so callers always see zero for them.
        /// </summary>
        public void SchedXSMDeviceData_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            if (Verbose)
            {
                ErrorLog.getInstance().logInfo(string.Format("Beginning SchedXSMDeviceData task.  strPara = {0}", string.IsNullOrEmpty(strParam) ? "Null" : strParam));
            }
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;
            try
            {
                DeviceDB objDeviceDB = new DeviceDB(this.GS.Dsn);

                List<InscopePrinter> objInscopePrinters = null;
                
                // The full printer list is read and its reader is closed before any remote call is
                // made, so no database reader stays open during the slow SOAP requests.
                objInscopePrinters = GetInscopePrinters(objDeviceDB);

                // One exception from any printer ends the whole loop, so the printers after it are
                // not refreshed in this run.
                foreach (Obrefen.CWW.CWWLib.SchedXSMDeviceData.InscopePrinter objPrinter in objInscopePrinters)
                {
                    // The scheduled run refreshes service mappings only. Incidents are refreshed
                    // only when another caller passes updateIncidents as true.
                    UpdateXSMDeviceData(objPrinter.printerID, objPrinter.associationID, _connection, objDeviceDB, 
                                        false, true);
                }
                
                if (Verbose)
                {
                    ErrorLog.getInstance().logInfo("SchedXSMDeviceData task Completed");
                }
                success = true;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ErrorLog.getInstance().logError(sqlEx.ToString());
            }
            catch (System.Web.Services.Protocols.SoapException objSoapException)
            {
                ErrorLog.getInstance().logError(objSoapException.ToString());
            }
            catch (ObjectDisposedException objObjectDisposedException)
            {
                ErrorLog.getInstance().logError(objObjectDisposedException.ToString());
            }
            catch (FormatException objFormatException)
            {
                ErrorLog.getInstance().logError(objFormatException.ToString());
            }
            catch (OverflowException objOverflowException)
            {
                ErrorLog.getInstance().logError(objOverflowException.ToString());
            }
            catch (System.IO.IOException objIOException)
            {
                ErrorLog.getInstance().logError(objIOException.ToString());
            }
            catch (InvalidOperationException objInvalidOperationException)
            {
                ErrorLog.getInstance().logError(objInvalidOperationException.ToString());
            }
            catch (System.Configuration.ConfigurationErrorsException cfgException)
            {
                ErrorLog.getInstance().logError(cfgException.ToString());
            }
            catch (ArgumentException argumentException)
            {
                ErrorLog.getInstance().logError(argumentException.ToString());
            }
            catch (System.Exception Ex) when ((Ex is System.Data.SqlClient.SqlException ||
                                                Ex is ArgumentException ||
                                                Ex is ArgumentNullException ||
                                                Ex is InvalidOperationException ||
                                                Ex is NullReferenceException ||
                                                Ex is ArgumentOutOfRangeException) || Ex != null)
            {
                ErrorLog.getInstance().logError(Ex.ToString());
            }
        }

        /// <summary>
        /// Retrieves all Obrefen printers that are flagged as being in scope
        /// </summary>
        protected System.Collections.Generic.List<InscopePrinter> GetInscopePrinters(DeviceDB objDeviceDB)
        {
            // Only printers whose manufacturer column is Obrefen are returned. A null manufacturer
            // is treated as Other and is skipped.
            List<Obrefen.CWW.CWWLib.SchedXSMDeviceData.InscopePrinter> objInscopePrinters = new List<InscopePrinter>();

            using (System.Data.IDataReader objReader = objDeviceDB.GetPrintersByScope(true))
            {
                while (objReader.Read())
                {
                    ManfType manufacturerType = ManfType.Other;
                    if (!objReader.IsDBNull(objReader.GetOrdinal("p_manufacturerID")))
                        manufacturerType = (ManfType)objReader.GetInt32(objReader.GetOrdinal("p_manufacturerID"));
                    if (manufacturerType == ManfType.Obrefen)
                    {
                        Obrefen.CWW.CWWLib.SchedXSMDeviceData.InscopePrinter objInscopePrinter = new InscopePrinter();
                        objInscopePrinter.printerID = objReader.GetInt32(objReader.GetOrdinal("p_printerID"));
                        // GetString throws if p_associationID is null. The value must also be a
                        // GUID string, because later SQL parameters parse it with new Guid.
                        objInscopePrinter.associationID = objReader.GetString(objReader.GetOrdinal("p_associationID"));
                        objInscopePrinters.Add(objInscopePrinter);
                    }
                }
            }

            return objInscopePrinters;
        }

        /// <summary>
        /// Holds the identifiers of one printer in a refresh run. The association ID is the key
        /// used by the remote service and by the local XSM tables.
        /// </summary>
        public class InscopePrinter
        {
            public int printerID;
            public string associationID;
        }

        /// <summary>
        /// Order matters here. First the cached flag is cleared and the local rows are deleted.
        /// Then the remote service is called. Only after a successful reply is the flag set back to
        /// true. If the remote call throws, the device is left with no rows and its flag stays
        /// false, so readers do not treat empty tables as a valid cache.
        /// </summary>
        public static void UpdateXSMDeviceData(int printerID, string devAssociationID, XSMController.XDMConnection connection, 
                                     DeviceDB objDeviceDB, bool updateIncidents, bool updateServices)
        {
            if (updateIncidents)
            {
                SchedXSMDeviceData.UpdateDevicesXSMDataCached(printerID, false, XSMDDataType.Incidents);
                DeleteXSMDeviceData(devAssociationID, XSMDDataType.Incidents);
            }
            if (updateServices)
            {
                SchedXSMDeviceData.UpdateDevicesXSMDataCached(printerID, false, XSMDDataType.Services);
                DeleteXSMDeviceData(devAssociationID, XSMDDataType.Services);
            }

            IncidentGetReturn getIncidentsReturn = null;
            IncidentGetServiceMappingsReturn getServicesReturn = null;
            IncidentGetServiceMappings getServices = null;
            if (updateIncidents)
            {
                Obrefen.GALDELOR.RemoteDeviceManagement.Incident.IncidentGet objIncidentRequest;
                objIncidentRequest = new Obrefen.GALDELOR.RemoteDeviceManagement.Incident.IncidentGet();
                objIncidentRequest.DeviceAssociationID = devAssociationID;
                objIncidentRequest.OpenIncidents = true;
                getIncidentsReturn = null;
                getIncidentsReturn = connection.XSMGetIncident(objIncidentRequest);
            }
            if (updateServices)
            {
                getServices = new IncidentGetServiceMappings();
                getServices.DeviceAssociationID = devAssociationID;
                // The console language is found through the device IP address and is sent to the
                // service so that mapping names come back in that language. The same code is
                // stored with each mapping row.
                string ipAddress = objDeviceDB.GetDeviceIPAddressByPrinterID(printerID);
                string language = objDeviceDB.GetDeviceConsoleLanguage(ipAddress);
                getServices.LanguageCode = language;
                getServicesReturn = new IncidentGetServiceMappingsReturn();
                getServicesReturn = connection.XSMGetServices(getServices);
            }

            // The flag is set to true only when the reply reports Success. A reply that is null or
            // unsuccessful leaves the flag false from the earlier clear.
            if (updateIncidents && getIncidentsReturn != null && getIncidentsReturn.Success)
            {
                SchedXSMDeviceData.UpdateDevicesXSMDataCached(printerID, true, XSMDDataType.Incidents);
            }
            if (updateServices && getServicesReturn != null && getServicesReturn.Success)
            {
                SchedXSMDeviceData.UpdateDevicesXSMDataCached(printerID, true, XSMDDataType.Services);
            }

            if (updateIncidents && getIncidentsReturn != null && getIncidentsReturn.Incidents != null)
            {
                // Every incident is stored with OpenIncident set to true, because only open
                // incidents were requested.
                foreach (IncidentData incident in getIncidentsReturn.Incidents)
                {
                    SchedXSMDeviceData.AddXSMIncident(incident, devAssociationID, true);
                }
            }
            // Rows are inserted even when Success is false, as long as mappings are returned. In
            // that case the table has data but the flag is still false.
            if (updateServices && getServicesReturn != null && getServicesReturn.ServiceMappings != null)
            {
                foreach (ServiceData service in getServicesReturn.ServiceMappings)
                {
                    if (getServices != null)
                        SchedXSMDeviceData.AddXSMService(service, devAssociationID, getServices.LanguageCode);
                }
            }
        }

        /// <summary>
        /// Upserts by IncidentNumber alone. An incident already stored under another device is
        /// moved to this device instead of being duplicated.
        /// </summary>
        private static void AddXSMIncident(Obrefen.GALDELOR.RemoteDeviceManagement.Incident.IncidentData incident, 
                                            string devAssociationID, bool openedIncidents)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            sbSql.AppendLine("if not exists(select IncidentNumber from dbo.XSMIncident where IncidentNumber = @IncidentNumber)");
            sbSql.AppendLine("BEGIN");
            sbSql.AppendLine("  INSERT INTO dbo.XSMIncident (");
            sbSql.AppendLine("IncidentNumber,");
            sbSql.AppendLine("DeviceAssociationID,");
            sbSql.AppendLine("OpenIncident,");
            sbSql.AppendLine("UserID,");
            sbSql.AppendLine("Agent,");
            sbSql.AppendLine("CancellationRequested,");
            sbSql.AppendLine("CustomerRequestedServiceID,");
            sbSql.AppendLine("DateOccurred,");
            sbSql.AppendLine("Description,");
            sbSql.AppendLine("DeviceOperability,");
            sbSql.AppendLine("Dispatcher,");
            sbSql.AppendLine("Status,");
            sbSql.AppendLine("Summary");
            sbSql.AppendLine(") values (");
            sbSql.AppendLine("@IncidentNumber,");
            sbSql.AppendLine("@DeviceAssociationID,");
            sbSql.AppendLine("@OpenIncident,");
            sbSql.AppendLine("@UserID,");
            sbSql.AppendLine("@Agent,");
            sbSql.AppendLine("@CancellationRequested,");
            sbSql.AppendLine("@CustomerRequestedServiceID,");
            sbSql.AppendLine("@DateOccurred,");
            sbSql.AppendLine("@Description,");
            sbSql.AppendLine("@DeviceOperability,");
            sbSql.AppendLine("@Dispatcher,");
            sbSql.AppendLine("@Status,");
            sbSql.AppendLine("@Summary");
            sbSql.AppendLine(")");
            sbSql.AppendLine("END");
            sbSql.AppendLine("ELSE");
            sbSql.AppendLine("BEGIN");
            sbSql.AppendLine("UPDATE dbo.XSMIncident SET ");
            sbSql.AppendLine("IncidentNumber = @IncidentNumber,");
            sbSql.AppendLine("DeviceAssociationID = @DeviceAssociationID,");
            sbSql.AppendLine("OpenIncident = @OpenIncident,");
            sbSql.AppendLine("UserID = @UserID,");
            sbSql.AppendLine("Agent = @Agent,");
            sbSql.AppendLine("CancellationRequested = @CancellationRequested,");
            sbSql.AppendLine("CustomerRequestedServiceID = @CustomerRequestedServiceID,");
            sbSql.AppendLine("DateOccurred = @DateOccurred,");
            sbSql.AppendLine("Description = @Description,");
            sbSql.AppendLine("DeviceOperability = @DeviceOperability,");
            sbSql.AppendLine("Dispatcher = @Dispatcher,");
            sbSql.AppendLine("Status = @Status,");
            sbSql.AppendLine("Summary = @Summary");
            sbSql.AppendLine("WHERE");
            sbSql.AppendLine("\tIncidentNumber = @IncidentNumber");
            sbSql.AppendLine("END");

            string strSql = "";
            // FormatString rewrites the assembled SQL into strSql before it is run.
            SecurityCommonDb.FormatString(out strSql, sbSql.ToString(), true);

            using (SqlConnection sqlConn = new SqlConnection(GlobalSettings.getInstance().Dsn))
            {
                SqlCommand objSqlComm = new SqlCommand(strSql, sqlConn);
                objSqlComm.CommandType = System.Data.CommandType.Text;
                objSqlComm.Parameters.Add("@IncidentNumber", System.Data.SqlDbType.NVarChar).Value = incident.Number;
                // Throws FormatException if the association ID is not a GUID. The scheduled task
                // catches and logs this.
                objSqlComm.Parameters.Add("@DeviceAssociationID", System.Data.SqlDbType.UniqueIdentifier).Value = new Guid(devAssociationID);
                objSqlComm.Parameters.Add("@OpenIncident", System.Data.SqlDbType.Bit).Value = openedIncidents; 
                objSqlComm.Parameters.Add("@UserID", System.Data.SqlDbType.NVarChar).Value = incident.Customer;
                // Optional text fields are stored as empty strings instead of NULL. Number and
                // Customer are passed as given.
                objSqlComm.Parameters.Add("@Agent", System.Data.SqlDbType.NVarChar).Value = incident.Agent??string.Empty;
                objSqlComm.Parameters.Add("@CancellationRequested", System.Data.SqlDbType.Bit).Value = incident.CancellationRequested;
                objSqlComm.Parameters.Add("@CustomerRequestedServiceID", System.Data.SqlDbType.NVarChar).Value = incident.CustomerRequestedServiceID??string.Empty;
                objSqlComm.Parameters.Add("@DateOccurred", System.Data.SqlDbType.DateTime).Value = incident.DateOccurred;
                objSqlComm.Parameters.Add("@Description", System.Data.SqlDbType.NVarChar).Value = incident.Description??string.Empty;
                objSqlComm.Parameters.Add("@DeviceOperability", System.Data.SqlDbType.TinyInt).Value = incident.DeviceOperability;
                objSqlComm.Parameters.Add("@Dispatcher", System.Data.SqlDbType.NVarChar).Value = incident.Dispatcher??string.Empty;
                objSqlComm.Parameters.Add("@Status", System.Data.SqlDbType.TinyInt).Value = incident.Status;
                objSqlComm.Parameters.Add("@Summary", System.Data.SqlDbType.NVarChar).Value = incident.Summary??string.Empty;

                objSqlComm.Connection.Open();
                objSqlComm.ExecuteNonQuery();
                objSqlComm.Connection.Close();
            }
        }

        /// <summary>
        /// Deletes all rows of one data type for the device. The method always returns 0 and does
        /// not report the number of rows affected.
        /// </summary>
        private static int DeleteXSMDeviceData(string devAssociationID, XSMDDataType xsmDataType)
        {
            int retVal = 0;
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            if (xsmDataType == XSMDDataType.Incidents)
                sbSql.AppendLine("DELETE from dbo.XSMIncident");
            else
                sbSql.AppendLine("DELETE from dbo.XSMService");
            sbSql.AppendLine("WHERE");
            sbSql.AppendLine("  DeviceAssociationID = @DeviceAssociationID");

            string strSql = "";
            SecurityCommonDb.FormatString(out strSql, sbSql.ToString(), true);

            using (SqlConnection sqlConn = new SqlConnection(GlobalSettings.getInstance().Dsn))
            {
                SqlCommand objSqlComm = new SqlCommand(strSql, sqlConn);
                objSqlComm.CommandType = System.Data.CommandType.Text;
                objSqlComm.Parameters.Add("@DeviceAssociationID", System.Data.SqlDbType.UniqueIdentifier).Value = new Guid(devAssociationID);

                objSqlComm.Connection.Open();
                objSqlComm.ExecuteNonQuery();
                objSqlComm.Connection.Close();
            }

            return retVal;
        }

        /// <summary>
        /// Upserts on the pair of ServiceMappingID and DeviceAssociationID, so the same mapping can
        /// exist for several devices. UserID is always stored as an empty string.
        /// </summary>
        private static void AddXSMService(Obrefen.GALDELOR.RemoteDeviceManagement.Incident.ServiceData service, string devAssociationID, string language)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            sbSql.AppendLine("if not exists(select ServiceMappingID, DeviceAssociationID  from dbo.XSMService where ServiceMappingID = @ServiceMappingID and DeviceAssociationID = @DeviceAssociationID)");
            sbSql.AppendLine("BEGIN");
            sbSql.AppendLine("  INSERT INTO dbo.XSMService (");
            sbSql.AppendLine("ServiceMappingID,");
            sbSql.AppendLine("DeviceAssociationID,");
            sbSql.AppendLine("LanguageCode,");
            sbSql.AppendLine("UserID,");
            sbSql.AppendLine("Name");
            sbSql.AppendLine(") values (");
            sbSql.AppendLine("@ServiceMappingID,");
            sbSql.AppendLine("@DeviceAssociationID,");
            sbSql.AppendLine("@LanguageCode,");
            sbSql.AppendLine("@UserID,");
            sbSql.AppendLine("@Name");
            sbSql.AppendLine(")");
            sbSql.AppendLine("END");
            sbSql.AppendLine("ELSE");
            sbSql.AppendLine("BEGIN");
            sbSql.AppendLine("UPDATE dbo.XSMService SET ");
            sbSql.AppendLine("ServiceMappingID = @ServiceMappingID,");
            sbSql.AppendLine("DeviceAssociationID = @DeviceAssociationID,");
            sbSql.AppendLine("LanguageCode = @LanguageCode,");
            sbSql.AppendLine("UserID = @UserID,");
            sbSql.AppendLine("Name = @Name");
            sbSql.AppendLine("WHERE");
            sbSql.AppendLine("\tServiceMappingID = @ServiceMappingID and DeviceAssociationID = @DeviceAssociationID");
            sbSql.AppendLine("END");

            string strSql = "";
            SecurityCommonDb.FormatString(out strSql, sbSql.ToString(), true);

            using (SqlConnection sqlConn = new SqlConnection(GlobalSettings.getInstance().Dsn))
            {
                SqlCommand objSqlComm = new SqlCommand(strSql, sqlConn);
                objSqlComm.CommandType = System.Data.CommandType.Text;
                // ServiceMappingID from the service must be a GUID string, otherwise the upsert
                // throws FormatException.
                objSqlComm.Parameters.Add("@ServiceMappingID", System.Data.SqlDbType.UniqueIdentifier).Value = new Guid(service.ServiceMappingID);
                objSqlComm.Parameters.Add("@DeviceAssociationID", System.Data.SqlDbType.UniqueIdentifier).Value =  new Guid(devAssociationID);
                objSqlComm.Parameters.Add("@LanguageCode", System.Data.SqlDbType.VarChar).Value = language;
                objSqlComm.Parameters.Add("@UserID", System.Data.SqlDbType.NVarChar).Value = string.Empty;
                objSqlComm.Parameters.Add("@Name", System.Data.SqlDbType.NVarChar).Value = service.Name;

                objSqlComm.Connection.Open();
                objSqlComm.ExecuteNonQuery();
                objSqlComm.Connection.Close();
            }
        }

        /// <summary>
        /// Only one of the two cached flags on printer2 is changed per call. The method always
        /// returns true, and it does not check whether any row matched the printerID.
        /// </summary>
        private static bool UpdateDevicesXSMDataCached(int printerID, bool dataCached, XSMDDataType dataToCache)
        {
            bool retVal = true;
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            sbSql.AppendLine("UPDATE dbo.printer2");
            if (dataToCache == XSMDDataType.Incidents)
                sbSql.AppendLine("SET p2_XSMIncidentDataCached = @p2_XSMIncidentDataCached");
            else
                sbSql.AppendLine("SET p2_XSMServiceDataCached = @p2_XSMServiceDataCached");
            sbSql.AppendLine("WHERE");
            sbSql.AppendLine("  p2_printerID = @p2_printerID");


            string strSql = "";
            SecurityCommonDb.FormatString(out strSql, sbSql.ToString(), true);

            using (SqlConnection sqlConn = new SqlConnection(GlobalSettings.getInstance().Dsn))
            {
                SqlCommand objSqlComm = new SqlCommand(strSql, sqlConn);
                objSqlComm.CommandType = System.Data.CommandType.Text;
                if (dataToCache == XSMDDataType.Incidents)
                    objSqlComm.Parameters.Add("@p2_XSMIncidentDataCached", System.Data.SqlDbType.Bit).Value =  dataCached;
                else
                    objSqlComm.Parameters.Add("@p2_XSMServiceDataCached", System.Data.SqlDbType.Bit).Value =  dataCached;

                objSqlComm.Parameters.Add("@p2_printerID", System.Data.SqlDbType.Int).Value =  printerID;
                
                objSqlComm.Connection.Open();
                objSqlComm.ExecuteNonQuery();
                objSqlComm.Connection.Close();
            }

            return retVal;
        }
    }


}
