using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using System.Net.Http;
using System.Threading;
using MimeZo.Models;
using MimeZo.Repository;
using MimeZo.Domain.Interfaces;
using System.Linq.Expressions;
using System.Web;
using System.Data;
using MimeZo.Logging;
using ErrorLog = MimeZo.Logging.ErrorLog;
using Verbosity = MimeZo.Logging.Verbosity;
using MimeZo.Internationalization;
using MimeZo.SecurityProvider;
using System.Security.Authentication;
using System.IO;

using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Obrefen.CWW.CWWLib;
using MimeZo.Models.Home;

namespace MimeZo.Domain
{
    /// <summary>
    /// Service layer for security monitoring policies over SecurityEventDB and PrinterDB. It
    /// encrypts credentials on save, tests SIEM server reachability and builds the home security
    /// card.
    /// </summary>
    public class SecurityEventManager : ISecurityEvent
    {

        public ErrorLog Logger
        {
            get
            {
                return ErrorLog.getInstance();
            }
        }
        private SecurityEventDB _SecurityEvent;
        private PrinterDB _printerDB;
        /// <summary>
        /// App-relative path used as the card's redirect when unsecured devices are found.
        /// </summary>
        const string SecurityMonitoringURL = "~/Dashboard/SecurityMonitoring";
        private static Obrefen.CWW.CWWLib.GlobalSettings GS
        {
            get
            {
                return Obrefen.CWW.CWWLib.GlobalSettings.getInstance();
            }
        }
        public SecurityEventManager()
        {
            _SecurityEvent = new SecurityEventDB();
            _printerDB = new PrinterDB();
        }
        /// <summary>
        /// Get McafeeSecurityRiskDetected details for a device
        /// </summary>
        /// <param name="macAddress"></param>
        /// <returns></returns>
        public SecurityEvent GetEventTypeCount(string macAddress, int mcafeeAuditFilter, int policyId)
        {
            return _SecurityEvent.GetEventTypeCount(macAddress, mcafeeAuditFilter, policyId);
        }
        /// <summary>
        /// Get device detailed vies of Mcafee data for a device
        /// </summary>
        /// <param name="macAddress"></param>
        /// <returns></returns>
        public IList<SecurityEvent> GetDeviceDetailedView(string macAddress, int McafeeAuditFilter, DashboardFilters filters, int policyId)
        {
            return _SecurityEvent.GetDeviceDetailedView(macAddress, McafeeAuditFilter, filters, policyId);
        }
        /// <summary>
        /// Audit security events
        /// </summary>
        public void AuditEvent(string eventIds, string AuditEventIds, int auditDetermination, string auditDesc, string auditedBy)
        {
            _SecurityEvent.AuditEvent(eventIds, AuditEventIds, auditDetermination, auditDesc, auditedBy);
        }
        /// <summary>
        /// Get Mcafee Security last event
        /// </summary>
        /// <returns></returns>
        public McafeeSecurityLastEvent GetMcafeeSecurityLastEvent()
        {
            return _SecurityEvent.GetMcafeeSecurityLastEvent();
        }


        /// <summary>
        /// Check valid name or not
        /// </summary>
        /// <param name="policyName"></param>
        /// <param name="policyId"></param>
        /// <returns></returns>
        public bool IsValidName(string policyName, int policyId)
        {
            return _SecurityEvent.IsValidName(policyName, policyId);
        }

        public IList<SecurityMonitoringPolicy> GetAllPolicies()
        {
            IList<SecurityMonitoringPolicy> lstSecurityPolicy = _SecurityEvent.GetAllPolicies();
            // Fills the display-only icon and text fields in place on each policy the repository
            // returns.
            foreach (SecurityMonitoringPolicy securityPolicty in lstSecurityPolicy)
            {
                securityPolicty.PolicyStatusIcon = GetStatusIcon(Convert.ToInt32(securityPolicty.PolicyStatus));
                securityPolicty.PolicyStatusText = GetStatusStringEnum(Convert.ToInt32(securityPolicty.PolicyStatus));

            }
            return lstSecurityPolicy;
        }

        /// <summary>
        /// Save Mcafee Security Policy
        /// </summary>
        /// <returns></returns>
        public int SaveSecurityPolicy(SecurityMonitoringPolicy securityPolicy)
        {
            // Encrypts in place, so after the call the caller's object holds ciphertext. The
            // values passed in must be plaintext, or a second save encrypts them twice.
            securityPolicy.AdminAccess.AdminCodeword = Crypt.encryptString(securityPolicy.AdminAccess.AdminCodeword);
            securityPolicy.AdminAccess.CurrentAdminPW = Crypt.encryptString(securityPolicy.AdminAccess.CurrentAdminPW);
            return _SecurityEvent.SaveSecurityPolicy(securityPolicy);
        }
        /// <summary>
        /// Save Mcafee Security Schedule
        /// </summary>
        /// <returns></returns>
        public void SaveSchedule(ScheduleModel scheduleModel)
        {
            _SecurityEvent.SaveSchedule(scheduleModel);
        }

        public SecurityMonitoringPolicy GetPolicyById(int policyId)
        {
            SecurityMonitoringPolicy securityPolicty = _SecurityEvent.GetPolicyById(policyId);
            // Counterpart of SaveSecurityPolicy: both admin fields leave this method as plaintext.
            securityPolicty.AdminAccess.AdminCodeword = Crypt.decryptString(securityPolicty.AdminAccess.AdminCodeword);
            securityPolicty.AdminAccess.CurrentAdminPW = Crypt.decryptString(securityPolicty.AdminAccess.CurrentAdminPW);
            return securityPolicty;
        }

        public ScheduleModel GetSchedulerByEventName(int policyId)
        {
            return _SecurityEvent.GetSchedulerByEventName(policyId);
        }
        public void DeletePolicy(string Ids)
        {
            _SecurityEvent.DeletePolicy(Ids);
        }

        public IList<Printers> GetPrinters(List<int> groups, int policyId)
        {
            // A null group list returns an empty list without touching the database.
            if (groups != null)
            {
                IList<Printers> printers = this._printerDB.GetPrinters(groups);
                var selectedPrinters = this._SecurityEvent.GetSelectedPrintersByPolicyId(policyId);

                foreach (var each in printers)
                {
                    // Reset first so that a new policy (policyId 0) shows nothing selected,
                    // whatever the repository returns for id 0.
                    each.IsPrinterSelected = false;
                    if (policyId != 0)
                    {
                        each.IsPrinterSelected = selectedPrinters.Contains(each.PrinterId);
                    }
                }
                return printers;
            }
            else
            {
                return new List<Printers>();
            }
        }

        private string GetStatusIcon(int status)
        {
            // Any status outside Success, Running and Failure falls back to the success icon.
            string _IconTypeToDisplay = "PolicResult_Success";
            switch (status)
            {
                case (int)PolicResult.Success:
                    _IconTypeToDisplay = "PolicResult_Success";
                    break;
                case (int)PolicResult.Running:
                    _IconTypeToDisplay = "PolicResult_Running";
                    break;
                case (int)PolicResult.Failure:
                    _IconTypeToDisplay = "PolicResult_Failure";
                    break;

            }
            return _IconTypeToDisplay;
        }

        private string GetStatusStringEnum(int status)
        {
            // Unknown statuses and Success both show the idle text. Only Failure maps to the
            // stopped text.
            string _statusTextToDisplay = StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_IDLE);
            switch (status)
            {
                case (int)PolicResult.Success:
                    _statusTextToDisplay = StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_IDLE);
                    break;
                case (int)PolicResult.Running:
                    _statusTextToDisplay = StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_RUNNING);
                    break;
                case (int)PolicResult.Failure:
                    _statusTextToDisplay = StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_STOPPED1);
                    break;
            }

            return _statusTextToDisplay;
        }

        /// <summary>
        /// Returns the name of the conflicting Policy Name after the check
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="policyID"></param>
        /// <returns></returns>
        public string GetConflictingPolicyNameByGroup(int groupID, int policyID)
        {
            return _SecurityEvent.GetConflictingPolicyNameByGroup(groupID, policyID);
        }
        /// <summary>
        /// Returns the name of the conflicting Policy Name after the check
        /// </summary>
        /// <param name="printerID"></param>
        /// <param name="policyID"></param>
        /// <returns></returns>
        public string GetConflictingPolicyNameByPrinter(int printerID, int policyID)
        {
            return _SecurityEvent.GetConflictingPolicyNameByPrinter(printerID, policyID);
        }

        /// <summary>
        /// Stop Mcafee Events
        /// </summary>
        public void StopPolicy(string PolicyIds)
        {
            if (!String.IsNullOrEmpty(PolicyIds))
            {
                // Ids are comma separated, for example "3,7,x" stops 3 and 7. Int32.TryParse
                // allows surrounding whitespace, so "3, 7" also works. Entries that fail to parse
                // are skipped silently, and a repeated id is stopped once per occurrence.
                string[] stringArray = PolicyIds.Split(Convert.ToChar(","));
                if (stringArray.Length >= 1)
                {
                    foreach (string policyId in stringArray)
                    {
                        int id = 0;
                        if (Int32.TryParse(policyId, out id))
                        {
                            _SecurityEvent.StopPolicy(id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pings Server IP Address with Port
        /// </summary>
        /// <param name="Server">IP Address</param>
        /// <param name="Port">Port</param>

        public bool pingServer(string Server, int Port, SIEMSolutionType siemSolutionType, out string Message)
        {
            bool IsPinged = false;
            Message = string.Empty;

            if (SIEMSolutionType.ArcSightLogger == siemSolutionType)
            {
                IsPinged = PingServerForTLS(Server, Port);
            }
            else if (SIEMSolutionType.NSPHPEIMC == siemSolutionType)
            {
                IsPinged = PingServerForTCP(Server, Port);
            }
            else if (SIEMSolutionType.Splunk == siemSolutionType)
            {
                IsPinged = PingServerForSplunk(Server, Port);
            }

            if (IsPinged)
            {
                Message = StringLocalizer.getString(StringLiterals.SDE_SIEM_SERVER_PING);
            }
            else
            {
                // The failure text is three localized parts joined by spaces, and it is the same
                // for every failure cause.
                Message = StringLocalizer.getString(StringLiterals.SDE_SERVER_PING_FAILED) + FmtStr.SPACE + StringLocalizer.getString(StringLiterals.SDE_ERROR_TYPE1) + FmtStr.SPACE + StringLocalizer.getString(StringLiterals.SDE_NO_RESPONSE);
            }

            return IsPinged;
        }
        public bool PingServerForTLS(string Server, int Port)
        {
            bool isAvailable = false;
            try
            {


                // Input that fails validation returns false without connecting and without
                // logging.
                if (SecurityCommon.ValidateRequestData(Server, SecurityCommon.ObjectDataType.InMemoryData))
                {
                    bool isConnected = false;
                    using (TcpClient tcpClient = new TcpClient())
                    {
                        // WaitOne returns false if the connect attempt has not completed within 5
                        // seconds.
                        isConnected = tcpClient.BeginConnect(Server, Port, null, null).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5));
                        if (isConnected)
                        {
                            using (SslStream sslStream = new SslStream(tcpClient.GetStream(), false, ValidateServerCertificate, null))
                            {

                                // The handler serves only to carry the SslProtocols value, so the
                                // handshake is limited to TLS 1.2.
                                HttpClientHandler httpClientHandler = new HttpClientHandler
                                {
                                    SslProtocols = SslProtocols.Tls12
                                };
                                // Wait 5 seconds for client to authenticate
                                sslStream.ReadTimeout = 5000;
                                // Server is passed as the target host, so the certificate must
                                // match that name. No client certificates are sent, and revocation
                                // is not checked. A failed handshake throws
                                // AuthenticationException, which is caught below and yields false.
                                sslStream.AuthenticateAsClient(Server, new X509CertificateCollection(), httpClientHandler.SslProtocols, false);
                                isAvailable = true;
                            }
                        }
                    }
                    // A timeout is turned into a SocketException so it is logged by the same
                    // handler as other socket failures.
                    if (!isConnected)
                    {
                        throw new SocketException();
                    }
                }
            }
            catch (ArgumentException ae)
            {
                this.Logger.logError(ae.Message);
            }
            catch (SocketException se)
            {
                this.Logger.logError(se.Message);
            }
            catch (InvalidOperationException ie)
            {
                this.Logger.logError(ie.Message);
            }
            catch (OverflowException ove)
            {
                this.Logger.logError(ove.Message);
            }
            catch (IOException ioe)
            {
                this.Logger.logError(ioe.Message);
            }
            catch (NotSupportedException ns)
            {
                this.Logger.logError(ns.Message);
            }
            catch (AuthenticationException aue)
            {
                this.Logger.logError(aue.Message);
            }
            catch (OutOfMemoryException oe)
            {
                this.Logger.logError(oe.Message);
            }
            catch (System.Security.SecurityException se)
            {
                this.Logger.logError(se.Message);
            }
            catch (System.Threading.AbandonedMutexException ame)
            {
                this.Logger.logError(ame.Message);
            }

            return isAvailable;
        }
        public static bool ValidateServerCertificate(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // Accepts only a certificate with no chain, name or availability errors. Shared by the
            // TLS and Splunk probes.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        public bool PingServerForTCP(string Server, int Port)
        {
            bool isAvailable = false;
            try
            {

                if (SecurityCommon.ValidateRequestData(Server, SecurityCommon.ObjectDataType.InMemoryData))
                {
                    bool isConnected = false;
                    using (TcpClient tcpClient = new TcpClient())
                    {
                        // Returns true when the connect attempt succeeds within 5 seconds. No
                        // data is sent, and no handshake is made.
                        IAsyncResult connectResult = tcpClient.BeginConnect(Server, Port, null, null);
                        isConnected = connectResult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5));

                        if (isConnected)
                        {
                            tcpClient.EndConnect(connectResult);
                            isAvailable = true;
                        }
                    }
                    if (!isConnected)
                    {
                        throw new SocketException();
                    }
                }
            }
            catch (ArgumentException ae)
            {
                this.Logger.logError(ae.Message);
            }
            catch (SocketException se)
            {
                this.Logger.logError(se.Message);
            }
            catch (InvalidOperationException ie)
            {
                this.Logger.logError(ie.Message);
            }
            catch (OverflowException ove)
            {
                this.Logger.logError(ove.Message);
            }
            catch (IOException ioe)
            {
                this.Logger.logError(ioe.Message);
            }
            catch (NotSupportedException ns)
            {
                this.Logger.logError(ns.Message);
            }
            catch (OutOfMemoryException oe)
            {
                this.Logger.logError(oe.Message);
            }
            catch (System.Security.SecurityException se)
            {
                this.Logger.logError(se.Message);
            }
            catch (System.Threading.AbandonedMutexException ame)
            {
                this.Logger.logError(ame.Message);
            }

            return isAvailable;
        }

        /// <summary>
        /// Pings Server IP Address with Port
        /// </summary>
        /// <param name="Server">IP Address</param>
        /// <param name="Port">Port</param>

        public bool PingServerForSplunk(string Server, int Port)
        {
            try
            {
                string completeUrl = @"https://" + Server + ":" + Convert.ToString(Port) + "/services/collector/event";
                HttpWebRequest httpWebRequest = null;
                // ServicePointManager is process-wide. This ORs TLS 1.2 and 1.3 into the setting
                // for every later request in the AppDomain and leaves protocols already enabled in
                // place.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                if (SecurityCommon.ValidateRequestData(completeUrl, SecurityCommon.ObjectDataType.URL))
                {
                    httpWebRequest = (HttpWebRequest)WebRequest.Create(completeUrl);
                }

                if (httpWebRequest != null)
                {

                    // Certificate checking is set per request here, so the global callback is not
                    // changed.
                    httpWebRequest.ServerCertificateValidationCallback = ValidateServerCertificate;
                    var response = (HttpWebResponse)httpWebRequest.GetResponse();

                    // GetResponse throws on 4xx and 5xx. Any other non-200 status, such as 204,
                    // returns false here.
                    return response.StatusCode == HttpStatusCode.OK;
                }
                return false;
            }
            catch (WebException wex)
            {
                this.Logger.logError(wex.Message);
                // Any HTTP response, even an error status such as 401 or 403, counts as reachable
                // because the server answered. WebExceptions with no response, such as DNS,
                // timeout or TLS failures, fall through to the final false.
                if ((HttpWebResponse)wex.Response != null)
                {
                    return true;
                }
            }
            catch (InvalidOperationException ie)
            {
                this.Logger.logError(ie.Message);
                return false;
            }
            catch (NotSupportedException ns)
            {
                this.Logger.logError(ns.Message);
                return false;
            }
            catch (System.Security.SecurityException se)
            {
                this.Logger.logError(se.Message);
                return false;
            }
            catch (ArgumentException ae)
            {
                this.Logger.logError(ae.Message);
                return false;
            }
            catch (UriFormatException ufe)
            {
                this.Logger.logError(ufe.Message);
                return false;
            }

            return false;
        }



        /// <summary>
        /// Update Policy Status
        /// </summary>
        public void UpdatePolicyStatus(int policyID, bool IsEnabled, int intervalType, int interval, bool schedCurrentPolicy, string lastRunEndDate)
        {
            _SecurityEvent.UpdatePolicyStatus(policyID, IsEnabled, intervalType, interval, schedCurrentPolicy, lastRunEndDate);
        }
        /// <summary>
        /// To check the license for the Security Monitoring Feature is enabled or not
        /// </summary>
        public HomeDeviceSecurityModel IsLicensedForSecurityMonitoring()
        {
            return new HomeDeviceSecurityModel { IsLicensed = AppFeatureBasedLicensing.IsLicensedForSecurityMonitoring() };
        }
        #region Trellix
        /// <summary>
        /// Get the Trellix Device Security Status Info for Home Security Events Card
        /// </summary>
        public HomeDeviceSecurityModel GetTrellixEventsCardDetails()
        {
            // Builds the Trellix card. It never throws: any exception sets IsException and returns
            // the partly filled model.
            Logger.logInfo("FleetSecurityReadinessDashboard: Home Trellix events card details get start", Verbosity.DEBUG);
            HomeDeviceSecurityModel model = new HomeDeviceSecurityModel();

            try
            {
                model.IsLicensed = AppFeatureBasedLicensing.IsLicensedForSecurityMonitoring(); //Trellix
                if (model.IsLicensed)
                {
                    Logger.logInfo($"FleetSecurityReadinessDashboard: Security Monitoring licensed.", Verbosity.DEBUG);
                    // The repository fills PolicyEnabled, NextAssessmentDate and the device counts
                    // on the passed model.
                    _SecurityEvent.GetTrellixEventsCardDetails(model);
                    if (model.PolicyEnabled)
                    {
                        Logger.logInfo($"FleetSecurityReadinessDashboard: Trellix Security Monitoring policy enabled.", Verbosity.DEBUG);
                        // A scheduled date takes priority over the counts: it means the policy is
                        // enabled but has not run yet.
                        if (model.NextAssessmentDate.HasValue)
                        {
                            Logger.logInfo($"FleetSecurityReadinessDashboard: Trellix Security Monitoring policy enabled but not yet run.", Verbosity.DEBUG);
                            // 12-hour clock with an AM/PM designator. The tt marker and the
                            // separators follow the current culture.
                            model.StatusMessage = String.Format(MimeZo.Internationalization.StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_NEXT_ASSESSMENT_SCHEDULED2), model.NextAssessmentDate.Value.ToString("MM/dd/yyyy hh:mm tt"));
                        }
                        else if (model.UnsecuredDevicesCount > 0)
                        {
                            Logger.logInfo($"FleetSecurityReadinessDashboard: {model.UnsecuredDevicesCount} Unsecured devices found during Trellix policy run. Total {model.TotalDevicesAssessed} devices assessed.", Verbosity.DEBUG);
                            model.StatusMessage = String.Format(MimeZo.Internationalization.StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_FMTSTR_FMTSTR_DEVICES), model.UnsecuredDevicesCount, model.TotalDevicesAssessed);
                            // The resource key is stored here, and it is turned into display text
                            // after the branches.
                            model.RedirectControlText = StringLiterals.SDE_GO_SECURITY_MONITORING;
                            model.RedirectUrl = SecurityMonitoringURL;
                        }
                        else
                        {
                            Logger.logInfo($"FleetSecurityReadinessDashboard: No Trellix events for Security Monitoring policy.", Verbosity.DEBUG);
                            model.StatusMessage = MimeZo.Internationalization.StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_NO_TRELLIX_EVENTS);
                        }
                    }
                    else
                    {
                        Logger.logInfo($"FleetSecurityReadinessDashboard: Trellix Security Monitoring policy not enabled.", Verbosity.DEBUG);
                        model.StatusMessage = MimeZo.Internationalization.StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_CONTACT_XDM_ADMINISTRATOR);
                        model.RedirectIconRequired = true;
                        model.RedirectControlText = StringLiterals.SDE_SECURITY_EVENT_MONITORING;
                        model.RedirectUrl = GS.gs_XMPSSecurityEventMonitoringURL;
                    }
                }
                else
                {
                    Logger.logInfo($"FleetSecurityReadinessDashboard: Security Monitoring not yet licensed.", Verbosity.DEBUG);
                    model.StatusMessage = MimeZo.Internationalization.StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_FEATURE_NOT_LICENSED);
                    model.RedirectIconRequired = true;
                    model.RedirectControlText = StringLiterals.SDE_SECURITY_EVENT_MONITORING;
                    model.RedirectUrl = Obrefen.CWW.CWWLib.GlobalSettings.getInstance().gs_XMPSSecurityEventMonitoringURL;
                }
                // RedirectControlText holds a resource key up to this point. This converts it to
                // localized text and is skipped when no redirect was set.
                if (!String.IsNullOrEmpty(model.RedirectControlText))
                {
                    model.RedirectControlText = StringLocalizer.getString(model.RedirectControlText);
                }
            }
            catch (Exception ex)
            {
                Logger.logError($"FleetSecurityReadinessDashboard: Trellix event card exception occurred. Message: {ex.Message}\n Inner Exception: {ex.InnerException} \n Stack Trace: {ex.StackTrace}");
                model.IsException = true;
            }
            Logger.logInfo("Home Trellix events card details get end", Verbosity.DEBUG);
            return model;
        }
        #endregion

        #region security status card
        /// <summary>
        /// Get the Mcafee Device Security Status Info for Home Security Events Card
        /// </summary>
        /// <returns></returns>
        public HomeDeviceSecurityModel GetHomeDeviceSecurityInfo()
        {
            Logger.logInfo("FleetSecurityReadinessDashboard:Request received at SecurityEventManager on GetHomeDeviceSecurityInfo()", Verbosity.DEBUG);
            HomeDeviceSecurityModel model = new HomeDeviceSecurityModel();

            // Evaluated outside the try, so a licensing failure propagates to the caller instead
            // of setting IsException.
            model.IsLicensed = AppFeatureBasedLicensing.IsLicensedForSecurityMonitoring();
            try
            {
                if (model.IsLicensed)
                {
                    Logger.logInfo("FleetSecurityReadinessDashboard:feature is licensed.", Verbosity.DEBUG);
                    // The repository result replaces the model, so the license flag has to be set
                    // again on the new object.
                    model = _SecurityEvent.GetHomeDeviceSecurityInfo();
                    model.IsLicensed = true;
                    if (model.PolicyEnabled)
                    {
                        Logger.logInfo("FleetSecurityReadinessDashboard:feature is licensed and Policy is enabled.", Verbosity.DEBUG);
                        // Same priority as the Trellix card: a pending assessment date wins over
                        // the device counts.
                        if (model.NextAssessmentDate.HasValue)
                        {
                            model.StatusMessage = String.Format(MimeZo.Internationalization.StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_NEXT_ASSESSMENT_SCHEDULED2), model.NextAssessmentDate.Value.ToString("MM/dd/yyyy hh:mm tt"));
                        }
                        else if (model.UnsecuredDevicesCount == 0)
                        {
                            Logger.logInfo($"FleetSecurityReadinessDashboard:SecurityEventManager UnsecuredDevicesCount is {model.UnsecuredDevicesCount}" +
                                $" and TotalDevicesAssessed is {model.TotalDevicesAssessed}.",
                                Verbosity.DEBUG);
                            model.StatusMessage = MimeZo.Internationalization.StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_NO_SECURITY_EVENTS);
                        }
                        else if (model.UnsecuredDevicesCount > 0)
                        {
                            Logger.logInfo($"FleetSecurityReadinessDashboard:SecurityEventManager UnsecuredDevicesCount is {model.UnsecuredDevicesCount}" +
                                $" and TotalDevicesAssessed is {model.TotalDevicesAssessed}.", Verbosity.DEBUG);
                            model.StatusMessage = String.Format(MimeZo.Internationalization.StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_FMTSTR_FMTSTR_DEVICES2), model.UnsecuredDevicesCount, model.TotalDevicesAssessed);
                            // Here the text is localized immediately, and the block after the
                            // branches passes it through getString again.
                            model.RedirectControlText = StringLocalizer.getString(StringLiterals.SDE_GO_SECURITY_MONITORING);
                            model.RedirectUrl = SecurityMonitoringURL;
                        }
                    }
                    else
                    {
                        Logger.logInfo("FleetSecurityReadinessDashboard:feature is licensed but Policy is not enabled.", Verbosity.DEBUG);
                        model.StatusMessage = MimeZo.Internationalization.StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_CONTACT_XDM_ADMINISTRATOR);
                        model.RedirectIconRequired = true;
                        model.RedirectControlText = StringLocalizer.getString(StringLiterals.SDE_SECURITY_EVENT_MONITORING);
                        model.RedirectUrl = Obrefen.CWW.CWWLib.GlobalSettings.getInstance().gs_XMPSSecurityEventMonitoringURL;
                    }
                }
                else
                {
                    Logger.logInfo("FleetSecurityReadinessDashboard:feature is not licensed.", Verbosity.DEBUG);
                    model.StatusMessage = MimeZo.Internationalization.StringLocalizer.getString(MimeZo.Internationalization.StringLiterals.SDE_FEATURE_NOT_LICENSED);
                    model.RedirectIconRequired = true;
                    model.RedirectControlText = StringLocalizer.getString(StringLiterals.SDE_SECURITY_EVENT_MONITORING);
                    model.RedirectUrl = Obrefen.CWW.CWWLib.GlobalSettings.getInstance().gs_XMPSSecurityEventMonitoringURL;
                }
                if (!String.IsNullOrEmpty(model.RedirectControlText))
                {
                    model.RedirectControlText = StringLocalizer.getString(model.RedirectControlText);
                }
            }
            catch (Exception ex)
            {
                // Any failure after the license check returns the model in its current state with
                // IsException set.
                Logger.logError("FleetSecurityReadinessDashboard:Exception occured in GetHomeDeviceSecurityInfo(): Message: " + (ex?.Message) + "," +
                    $" InnerException:{ex?.InnerException}, StackTrace:{ex?.StackTrace}");
                model.IsException = true;
            }
            return model;
        }
        #endregion
    }
}
