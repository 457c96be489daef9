/*
 * Serves home dashboard data, delegating almost every call directly to HomeDB. The exception is
 * GetCASignedCertificateData, which checks certificate licensing first and then fills in localized
 * status and redirect text on the model returned from the database. That method catches every
 * exception and reports failure through a flag on the model instead of throwing.
 */
using Obrefen.CWW.CWWLib;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;
using MimeZo.Logging;
using ErrorLog = MimeZo.Logging.ErrorLog;
using Verbosity = MimeZo.Logging.Verbosity;
using MimeZo.Models;
using MimeZo.Models.Home;
using MimeZo.Repository;
using System;
using System.Collections.Generic;

namespace MimeZo.Domain
{
    public class HomeManager : IHome
    {
        private ErrorLog logger;
        private HomeDB _HomeDB;
        /// <summary>
        /// Used here only to supply the device certificate management redirect URL.
        /// </summary>
        private Obrefen.CWW.CWWLib.GlobalSettings m_gs;

        public HomeManager()
        {
            _HomeDB = new HomeDB();
            m_gs = Obrefen.CWW.CWWLib.GlobalSettings.getInstance();
            logger = ErrorLog.getInstance();
        }

        /// <summary>
        /// This and the members down to UpdateShowPopUpOnNextLogin forward their arguments to
        /// HomeDB unchanged, adding no validation or error handling.
        /// </summary>
        public List<HomePagePanel> PopulatePanelList(int userType)
        {
            return _HomeDB.PopulatePanelList(userType);
        }

        public IList<HomePagePanel> GetHomePagePanels(string userID, int userType)
        {
            return _HomeDB.GetHomePagePanels(userID, userType);
        }

        public bool UpdateUserPreference(string selectedPanels, string userID)
        {
            return _HomeDB.UpdateUserPreference(selectedPanels, userID);
        }

        public void DeleteUserPreferenceByUserID(string userID)
        {
            _HomeDB.DeleteUserPreferenceByUserID(userID);
        }

        public bool RemoveCardFromPreference(int panelID, string userID)
        {
            return _HomeDB.RemoveCardFromPreference(panelID, userID);
        }

        public bool UpdatePanelPostionOnRearrange(string userID, List<PanelPosition> positions)
        {
            return _HomeDB.UpdatePanelPostionOnRearrange(userID, positions);
        }

        public List<ConfigurationAssessment> GetSecurityAssessmentChart()
        {
            return _HomeDB.GetSecurityAssessmentChart();
        }

        public ConfigurationAssessment GetSecurityAssessmentDates()
        {
            return _HomeDB.GetSecurityAssessmentDates();
        }

        public DeviceCommunication GetDeviceCommunicationDetails()
        {
            return _HomeDB.GetDeviceCommunicationDetails();
        }

        public List<DeviceCommunicationAssessmentChart> GetHttpsDeviceCommunicationChart()
        {
            return _HomeDB.GetHttpsDeviceCommunicationChart();
        }

        public List<DeviceCommunicationAssessmentChart> GetDotOneXDeviceCommunicationChart()
        {
            return _HomeDB.GetDotOneXDeviceCommunicationChart();
        }
        public string GetSysUseNotificationContent(string langID)
        {
            return _HomeDB.GetSysUseNotificationContent(langID);
        }

        public bool GetUserAnnouncementStatus(string username)
        {
            return _HomeDB.GetUserAnnouncementStatus(username);
        }
        public bool UpdateShowPopUpOnNextLogin(string username, bool showOnNextLogin)
        {
            return _HomeDB.UpdateShowPopUpOnNextLogin(username, showOnNextLogin);
        }

        /// <summary>
        /// Always returns a model. Callers distinguish outcomes by IsLicensed, IsException and the
        /// localized StatusMessage.
        /// </summary>
        public HomeDeviceSecurityModel GetCASignedCertificateData()
        {
            logger.logInfo("FleetSecurityReadinessDashboard:Request received at HomeManager on GetCASignedCertificateData()", Verbosity.
                DebugInfo);
            
            // This empty model is what is returned when licensing fails before any database read.
            HomeDeviceSecurityModel dashboardData = new HomeDeviceSecurityModel() ;

            try
            {
                // Any positive value from the licensing check is treated as licensed; zero or
                // below takes the unlicensed branch.
                if (AppFeatureBasedLicensing.GetLicensedCertProvider() > 0) 
                {
                    logger.logInfo("FleetSecurityReadinessDashboard: CertificateFeature is Licensed.", Verbosity.DebugInfo);
                    // Replaces the placeholder model, so every field not set below comes from the
                    // database.
                    dashboardData = _HomeDB.GetCASignedCertificateData();
                    dashboardData.IsLicensed = true;

                    if (dashboardData.AssessmentEnabled)
                    {
                        logger.logInfo("FleetSecurityReadinessDashboard: ExtendedSecurityRetrieval is Enabled.", Verbosity.
                    DebugInfo);
                       
                        // The formatted message takes the unsecured count and the total assessed,
                        // in that order, as its two arguments.
                        if (dashboardData.UnsecuredDevicesCount > 0)
                        {
                            logger.logInfo("FleetSecurityReadinessDashboard: UnsecuredDevicesCount is greater than 0 - Count :" + dashboardData.UnsecuredDevicesCount, Verbosity.DebugInfo);
                            dashboardData.StatusMessage = string.Format(StringLocalizer.getString("SDE_FMTSTR_FMTSTR_DEVICES1"), dashboardData.UnsecuredDevicesCount, dashboardData.TotalDevicesAssessed);
                        }
                        else
                        {
                            logger.logInfo("FleetSecurityReadinessDashboard: UnsecuredDevicesCount is 0.", Verbosity.DebugInfo);
                            dashboardData.StatusMessage = StringLocalizer.getString("SDE_ALL_DEVICES_COMMUNICATING");
                        }
                        // When a real next assessment date exists, this message overwrites the
                        // count message set just above.
                        if (dashboardData.NextAssessmentDate != null && dashboardData.NextAssessmentDate != DateTime.MinValue)
                        {
                            if (dashboardData.NextAssessmentDate.HasValue)
                            {
                                logger.logInfo("FleetSecurityReadinessDashboard: Assessment Not Run Yet.", Verbosity.DebugInfo);
                                // The date is shown with a 12-hour clock and an AM/PM marker.
                                dashboardData.StatusMessage = string.Format(StringLocalizer.getString("SDE_NEXT_ASSESSMENT_SCHEDULED2"),
                                    dashboardData.NextAssessmentDate.Value.ToString("MM/dd/yyyy hh:mm tt"));
                            }
                        }
                    }
                    else
                    {
                        logger.logInfo("FleetSecurityReadinessDashboard: ExtendedSecurityRetrieval is not Enabled.", Verbosity.
                     DebugInfo);
                        // With assessment disabled, the status and bottom messages point the user
                        // to device certificate management and enable the redirect icon.
                        dashboardData.StatusMessage = StringLocalizer.getString("SDE_CONTACT_XDM_ADMINISTRATOR");
                        dashboardData.BottomMessage = StringLocalizer.getString("SDE_DEVICE_CERTIFICATE_MANAGEMENT");
                        dashboardData.RedirectUrl = m_gs.gs_DeviceCertificateManagementUrl;
                        dashboardData.RedirectIconRequired = true;
                    }
                }
                else
                {
                    logger.logInfo("FleetSecurityReadinessDashboard: CertificateFeature is not Licensed/Expired.", Verbosity.
                   DebugInfo);
                    // Licensing failure sets the same redirect fields as disabled assessment, but
                    // with the not-licensed message and IsLicensed false.
                    dashboardData.IsLicensed = false;
                    dashboardData.StatusMessage = StringLocalizer.getString("SDE_FEATURE_NOT_LICENSED");
                    dashboardData.BottomMessage = StringLocalizer.getString("SDE_DEVICE_CERTIFICATE_MANAGEMENT");
                    dashboardData.RedirectUrl = m_gs.gs_DeviceCertificateManagementUrl;
                    dashboardData.RedirectIconRequired = true;
                }
            }
            catch (Exception ex)
            {
                // The null-conditional operators keep this log line from throwing on a null
                // message, inner exception or stack trace.
                logger.logError("FleetSecurityReadinessDashboard:Exception occured in GetCASignedCertificateData(): Message: " + ex?.Message + "," + 
                    $" InnerException:{ex?.InnerException}, StackTrace:{ex?.StackTrace}");
                // The model is returned with whatever fields were already set before the
                // exception, with IsException added.
                dashboardData.IsException = true;
            }
            return dashboardData;
        }
    }
}
