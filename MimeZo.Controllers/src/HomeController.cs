using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MimeZo.Domain;
using MimeZo.Models;
using System.Configuration;
using System.Net.Http;
using System.Web.UI;
using System.Security.Principal;
using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using Kendo.Mvc.UI;
using MimeZo.Domain.Interfaces;
using MimeZo.SecurityProvider;
using MimeZo.Logging;
using ErrorLog = MimeZo.Logging.ErrorLog;
using Common = Obrefen.CWW.CWWLib.Common;
using Verbosity = MimeZo.Logging.Verbosity;
using SecurityBulletinManager = MimeZo.Domain.SecurityBulletinManager;
using FirmwareAssessmentManager = MimeZo.Domain.FirmwareAssessmentManager;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Every action here requires the caller to be in at least one of these roles; a role added
    /// elsewhere gets no access to the home page until it is listed here.
    /// </summary>
    [System.Web.Mvc.Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Configuration Set Admin,CWW Edit Device Admin,CWW Report Admin,CWW Report User,CWW Users,CWW Customer Report User")]
    public class HomeController : DMBaseController
    {        
        private ISecurityBulletin iSecurityBulletin;
        private IFirmwareAssessment iFirmwareAssessment;
        private IPasswordAssessment iPasswordAssessment;
        private ISparAssessment iSparAssessment;
        private IHome iHome;
        private GlobalSettings GS;
        private ISecurityEvent securityEventManager;
        /// <summary>
        /// Divisor shown in the "cards to review" footer text. Four cards feed that count
        /// (firmware, certificate, security events, Trellix events), so this must change when a
        /// card is added or removed.
        /// </summary>
        private const int TotalDeviceSecurityCards = 4;
        const string prefPropUrl = "/SecurityBulletin/ViewBulletins";
        private ErrorLog logger;
        /// <summary>
        /// Each request gets a new controller, so these managers are created per request, while
        /// GlobalSettings and ErrorLog come from getInstance and are shared.
        /// </summary>
        public HomeController()
        {
            iSecurityBulletin = new SecurityBulletinManager();
            iFirmwareAssessment = new FirmwareAssessmentManager();
            iPasswordAssessment = new PasswordAssessmentManager();
            iSparAssessment = new SparAssessmentManager();
            iHome = new HomeManager();
            logger = ErrorLog.getInstance();
            GS = GlobalSettings.getInstance();
            securityEventManager = new SecurityEventManager();
        }
        public virtual ActionResult Index()
        {
            return View("../../Home/Index");
        }

        public PartialViewResult Administrator()
        {
            return PartialView("../../Home/_Administrator");
        }

        public ActionResult System()
        {
            GlobalSettings gs = GlobalSettings.getInstance();
            SystemModel model = new SystemModel();

            // Site and company names are HTML-encoded before they reach the view; the version and
            // server details are passed through as they are.
            model.SiteName = SecurityCommon.HttpUtilityHtmlEncode(gs.gs_siteName);
            model.Account = SecurityCommon.HttpUtilityHtmlEncode(gs.gs_companyName);
            model.SoftwareVersion = gs.gs_version;                        
            License license = new License(gs);
            DateTime LicenseExpiration = license.ExpirationDate;
            // An expiration of DateTime.MinValue counts as no expiration set, and the localized
            // "none" text is shown instead of a date.
            if (LicenseExpiration > DateTime.MinValue)
            {
                model.LicenseExpiration = LicenseExpiration.ToLongDateString();
            }
            else
            {
                model.LicenseExpiration = StringLocalizer.getString("SDE_NONE", 0);
            }
            model.ServerName = String.Format("{0} ({1})", gs.gs_localServerName, gs.gs_localServerIPAddress);
            model.DNSName = gs.gs_localServerDNSName;
            model.OS = Common.GetOSName();

            return PartialView("../../Home/_System", model);
        }

        public PartialViewResult SecurityBulletin()
        {
            Models.SecurityBulletinHome securityBulletinHome = new Models.SecurityBulletinHome();

            securityBulletinHome.NewSecurityBulletins = iSecurityBulletin.GetNewSecurityBulletins();
            securityBulletinHome.NewlyAddedSecurityBulletins = iSecurityBulletin.GetNewlyAddedSecurityBulletins();
            securityBulletinHome.DeviceSecurityAssessment = iSparAssessment.GetDeviceSecurityAssessment();

            DateTime nextTime;
            SchedulerEvent.GetNextScheduledRunTime("ReceiveSecurityBulletins", out nextTime);
            // A next run time of DateTime.MinValue counts as none scheduled and shows as an empty
            // string. Otherwise the time is formatted with the current culture.
            string extractionDate = nextTime == DateTime.MinValue ? string.Empty : Convert.ToString(nextTime);

            // When SPAR assessment is disabled, the localized "assessment disabled" text takes the
            // place of the next scheduled time.
            ViewBag.SparAssessNexetSchedTime = securityBulletinHome.DeviceSecurityAssessment.IsSparrAssessmentEnabled ? extractionDate : StringLocalizer.getString("SDE_ASSESSMENT_DISABLED", 0);

            return PartialView("../../Home/_SecurityBulletin", securityBulletinHome);
        }

        /// <summary>
        /// Overall DeviceHealth
        /// </summary>
        /// <returns></returns>
        public PartialViewResult OverallDeviceHealth()
        {
            return PartialView("../../Home/_OverallDeviceHealth"); 
        }

        /// <summary>
        /// Firmware Assessment
        /// </summary>
        /// <returns></returns>
        public PartialViewResult FirmwareAssessment()
        {
            return PartialView("../../Home/_FirmwareAssessment", iFirmwareAssessment.GetFirmwareAssessmentStatus());
        }

        /// <summary>
        /// The Kendo request is bound only so the chart's post is accepted. Its paging, sorting and
        /// filters are not used, and the full count data is always returned.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetFirmwareAssessmentChartData([DataSourceRequest] [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest)
        {
            return Json(iFirmwareAssessment.GetFirmwareAssessmentChartData_Count());
        }

        /// <summary>
        /// Password Assessment
        /// </summary>
        /// <returns></returns>
        public PartialViewResult PasswordAssessment()
        {
            return PartialView("../../Home/_PasswordAssessment");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetPasswordAssessmentChartData([DataSourceRequest] [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest)
        {
            return Json(iPasswordAssessment.GetOverallPrinterStatusList_Count());
        }

        /// <summary>
        /// Lists the user-defined cards for Home page in the Card Preference dialog
        /// </summary>
        /// <returns></returns>
        public PartialViewResult HomeCardList()
        {
            CWWUserType userType = Common.GetCurrentUserType(LanguageDictionary.getInstance(GS), StringLocalizer.getLanguageID());
            List<HomePagePanel> panelList = iHome.PopulatePanelList((int)userType);

            //Add only the non-default panels in the dialog list
            //Default panels are removed from the preference by default, so add them to the list only they are added to preference
            panelList = panelList.FindAll(x => x.IsDefault == false).OrderBy(x=>x.DefaultPosition).ToList();
            IList<HomePagePanel> currentPanelPreferenceList = iHome.GetHomePagePanels(User.Identity.Name, (int)userType);
            panelList.ForEach(delegate (HomePagePanel panel)
            {
                // Marks each offered card that already appears in the user's saved preference, so
                // the dialog can show it as selected.
                panel.IsInUserPreference = currentPanelPreferenceList.Any(p => p.PanelID == panel.PanelID);
            });

            return PartialView("../../Home/_HomeCardList", panelList);
        }

        /// <summary>
        /// Lists the cards in the current user's Home page preference
        /// </summary>
        /// <returns></returns>
        public PartialViewResult HomePageCards()
        {
            CWWUserType userType = Common.GetCurrentUserType(LanguageDictionary.getInstance(GS), StringLocalizer.getLanguageID());
            IList<HomePagePanel> panelList = iHome.GetHomePagePanels(User.Identity.Name, (int)userType);
            return PartialView("../../Home/_HomePageCards", panelList);
        }

        /// <summary>
        /// Deletes every saved card preference for the current user; the page then falls back to
        /// whatever GetHomePagePanels returns when no preference exists.
        /// </summary>
        public void ResetHomePageCards()
        {
            iHome.DeleteUserPreferenceByUserID(User.Identity.Name);
        }


        [HttpPost]
        public JsonResult UpdateUserPreference(string selectedPanels)
        {/*Front End(Hompage.js) encrypts the selectedPanels. Hence decrypt here*/
            // The client sends selectedPanels encrypted, so it is decrypted before the preference
            // is stored.
            iHome.UpdateUserPreference(Common.Decrypt(selectedPanels), User.Identity.Name);
            return Json(new { success = true }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult RemoveCardFromPreference(string panelID)
        {  /*Front End(Hompage.js) encrypts the panelID. Hence decrypt here*/
            // The decrypted value must be an integer. Convert.ToInt32 throws FormatException on
            // anything else, and null decrypted text becomes panel 0.
            iHome.RemoveCardFromPreference(Convert.ToInt32(Common.Decrypt(panelID)), User.Identity.Name);
            return Json(new { success = true }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        [Filters.ValidateHeaderAntiForgeryToken]
        public JsonResult UpdatePanelPostionOnRearrange(List<PanelPosition> positions)
        {
            iHome.UpdatePanelPostionOnRearrange(User.Identity.Name, positions);
            return Json(new { success = true }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Configuration Assessment 
        /// </summary>
        /// <returns></returns>
        public PartialViewResult ConfigurationAssessment()
        {
            Models.ConfigurationAssessment configAssessment = iHome.GetSecurityAssessmentDates();

            return PartialView("../../Home/_ConfigurationAssessment", configAssessment);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetSecurityAssessmentChart()
        {
            return Json(iHome.GetSecurityAssessmentChart());
        }

        /// <summary>
        /// Device Communication Settings
        /// </summary>
        /// <returns></returns>
        public PartialViewResult DeviceCommunication()
        {
            Models.DeviceCommunication deviceComm = iHome.GetDeviceCommunicationDetails();

            return PartialView("../../Home/_DeviceCommunication", deviceComm);
        }

        /// <summary>
        /// Builds all device-security cards in one model. If any card reports an exception, the
        /// whole model is flagged so the summary card shows no analysis text.
        /// </summary>
        public PartialViewResult GetDeviceSecurityCenterDetails()
        {
            logger.logInfo("FleetSecurityReadinessDashboard:Request received at HomeController on GetDeviceSecurityCenterDetails().", Verbosity.DEBUG);

            Models.Home.HomeDeviceSecurityBaseModel deviceSecurityDetails = new Models.Home.HomeDeviceSecurityBaseModel();

            logger.logInfo("FleetSecurityReadinessDashboard:Getting SecurityBulletinCardDetail.", Verbosity.DEBUG);
            deviceSecurityDetails.SecurityBulletinCardDetail = SecurityBulletinCard();

            logger.logInfo("FleetSecurityReadinessDashboard:Getting FirmwareCardDetail.", Verbosity.DEBUG);
            deviceSecurityDetails.FirmwareCardDetail = GetFirmwareDetails();

            logger.logInfo("FleetSecurityReadinessDashboard:Getting CASignedCertificateDetail.", Verbosity.DEBUG);
            deviceSecurityDetails.CertificateCardDetail = iHome.GetCASignedCertificateData();

            logger.logInfo("FleetSecurityReadinessDashboard:Getting SecurityEventsCardDetail.", Verbosity.DEBUG);
            deviceSecurityDetails.SecurityEventsCardDetail = securityEventManager.GetHomeDeviceSecurityInfo();

            logger.logInfo("FleetSecurityReadinessDashboard:Getting TrellixEventsCardDetail.", Verbosity.DEBUG);
            deviceSecurityDetails.TrellixEventsCardDetail = securityEventManager.GetTrellixEventsCardDetails();

            logger.logInfo("FleetSecurityReadinessDashboard:Checking if any exception exists in cards.", Verbosity.DEBUG);
            if (CheckIfExceptionInAnyCard(deviceSecurityDetails))
            {
                deviceSecurityDetails.IsException = true;
            }

            logger.logInfo("FleetSecurityReadinessDashboard:Displaying card detail data.", Verbosity.DEBUG);
            return PartialView("../../Home/DeviceSecurityCenter/_DeviceSecurityCenterMain", deviceSecurityDetails);
        }

        public SecurityBulletinHome SecurityBulletinCard()
        {
            SecurityBulletinHome securityBulletinHome = new SecurityBulletinHome
            {
                NewSecurityBulletins = iSecurityBulletin.GetNewSecurityBulletins(),
                NewlyAddedSecurityBulletins = iSecurityBulletin.GetNewlyAddedSecurityBulletins()
            };
            return securityBulletinHome;
        }

        private Models.Home.HomeDeviceSecurityModel GetFirmwareDetails()
        {
            logger.logInfo("FleetSecurityReadinessDashboard:Request received at GetFirmwareDetails().", Verbosity.DEBUG);

            // The audit service URL is passed only when firmware assessment is disabled; when it
            // is enabled an empty URL is sent.
            string printerSecurityAuditServiceUrl = string.Empty;
            if (!GS.gs_FirmwareAssessmentEnabled)
            {
                printerSecurityAuditServiceUrl = GS.gs_ObrefenPrinterSecurityAuditServiceUrl;
            }
            logger.logInfo("FleetSecurityReadinessDashboard:Invoking GetFirmwareAssessmentDetails()"
                + string.Format(" with gs_FirmwareAssessmentEnabled:{0}, printerSecurityAuditServiceUrl{1}", GS.gs_FirmwareAssessmentEnabled, printerSecurityAuditServiceUrl), Verbosity.DEBUG);

            return iFirmwareAssessment.GetFirmwareAssessmentDetails(GS.gs_FirmwareAssessmentEnabled, printerSecurityAuditServiceUrl);
        }

        private bool CheckIfExceptionInAnyCard(Models.Home.HomeDeviceSecurityBaseModel deviceSecurityDetails)
        {
            bool isExceptionInAnyCard = false;

            // A missing card (null) counts as no exception, because a null comparison with true is
            // false.
            if (deviceSecurityDetails.SecurityEventsCardDetail?.IsException == true
                || deviceSecurityDetails.FirmwareCardDetail?.IsException == true
                || deviceSecurityDetails.CertificateCardDetail?.IsException == true
                || deviceSecurityDetails.SecurityEventsCardDetail?.IsException == true
                || deviceSecurityDetails.TrellixEventsCardDetail?.IsException == true)
            {
                isExceptionInAnyCard = true;
            }

            return isExceptionInAnyCard;
        }

        public PartialViewResult GetFleetSecurityAssessment()
        {
            return PartialView("../../Home/_FleetSecurityAssessment");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetHttpsDeviceCommunicationChart([DataSourceRequest] DataSourceRequest dsRequest)
        {
            return Json(iHome.GetHttpsDeviceCommunicationChart());
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetDotOneXDeviceCommunicationChart([DataSourceRequest] DataSourceRequest dsRequest)
        {
            return Json(iHome.GetDotOneXDeviceCommunicationChart());
        }

        [HttpPost]
        public JsonResult IsSysUseNotificationEnabled()
        {
            // A one-shot flag. The first call after it is set returns true and clears it, so the
            // notification shows once per session.
            if (Session["ShowSystemUseNotifcation"] != null && Convert.ToBoolean(Session["ShowSystemUseNotifcation"]))
            {
                Session["ShowSystemUseNotifcation"] = false;
                return Json(new { result = true }, JsonRequestBehavior.AllowGet);
            }
            return Json(new { result = false }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult GetSysUseNotification()
        {
            var notificationMsg = iHome.GetSysUseNotificationContent(StringLocalizer.getLanguageID());
            return Json(new { message = notificationMsg }, JsonRequestBehavior.AllowGet);
        }

        // The function will determine if the announcement popup needs to be displayed
        [HttpPost]
        public JsonResult IsPopUpNotificationEnabled()
        {
            bool showPopup = false;
            string userName = HttpContext.User.Identity.Name;
            // Shows the popup only when the session flag is set, announcements are enabled
            // globally and the user is named. The flag is cleared after the first check, so the
            // database is asked at most once per session.
            if (Session["AnnouncementPopup"] != null && Convert.ToBoolean(Session["AnnouncementPopup"]) && GS.gs_ShowAnnouncement && !string.IsNullOrEmpty(userName))
            {
                showPopup = iHome.GetUserAnnouncementStatus(userName);
                Session["AnnouncementPopup"] = false; 
            }
            return Json(new { result = showPopup }, JsonRequestBehavior.AllowGet);
        }

        // The function will fetch the announcement message from the settings
        public JsonResult GetAnnouncementMessage()
        {
            string FullText = GS.gs_AnnouncementMessage;
            // The stored setting is treated as a localization key, not as literal text. An empty
            // setting gives an empty message without a lookup.
            string message = string.IsNullOrEmpty(FullText) ? "" : StringLocalizer.getString(FullText, 0);
            return Json(new { message }, JsonRequestBehavior.AllowGet);
        }

        // Function to update the ShowOnNextLogin flag in the Security Notification table for the Username
        [HttpPost]
        [Filters.ValidateHeaderAntiForgeryToken]
        public JsonResult UpdateShowPopUpOnNextLogin(bool showOnNextLogin)
        {
            string userName = HttpContext.User.Identity.Name;
            bool status = false;
            // An anonymous or empty user name leaves the flag unchanged and reports status false.
            if (!string.IsNullOrEmpty(userName))
            {
                status = iHome.UpdateShowPopUpOnNextLogin(userName, showOnNextLogin);
            }
            return Json(new { status });
        }

        public PartialViewResult DeviceSecurityCenterCard(Models.Home.HomeDeviceSecurityBaseModel model)
        {
            logger.logInfo("FleetSecurityReadinessDashboard: DeviceSecurityCenterCard", Verbosity.DEBUG);
            string leftFootAnalysisText = string.Empty;       

            int cardsToBeReviewed = 0;
            bool isAllSecurityLicenseEnabled = true, isPolicyEnabled = true, isAssessmentEnabled = true;
            try
            {
                // A null model or one flagged with an exception skips all analysis, and the footer
                // text stays empty.
                if (model != null && model.IsException == false)
                {
                    if (model.FirmwareCardDetail != null)
                    {
                        // The flags are ANDed across cards, so one card with licensing, policy or
                        // assessment off clears the matching flag. A null card does not affect the
                        // flags.
                        isAssessmentEnabled &= model.FirmwareCardDetail.AssessmentEnabled;
                        CalculateCardsToBeReviewed(model.FirmwareCardDetail, ref cardsToBeReviewed);
                    }
                    if (model.CertificateCardDetail != null)
                    {
                        isAllSecurityLicenseEnabled &= model.CertificateCardDetail.IsLicensed;
                        isAssessmentEnabled &= model.CertificateCardDetail.AssessmentEnabled;
                        CalculateCardsToBeReviewed(model.CertificateCardDetail, ref cardsToBeReviewed);
                    }
                    if (model.SecurityEventsCardDetail != null)
                    {
                        isAllSecurityLicenseEnabled &= model.SecurityEventsCardDetail.IsLicensed;
                        isPolicyEnabled &= model.SecurityEventsCardDetail.PolicyEnabled;
                        CalculateCardsToBeReviewed(model.SecurityEventsCardDetail, ref cardsToBeReviewed);
                    }
                    if (model.TrellixEventsCardDetail != null)
                    {
                        isAllSecurityLicenseEnabled &= model.TrellixEventsCardDetail.IsLicensed;
                        isPolicyEnabled &= model.TrellixEventsCardDetail.PolicyEnabled;
                        CalculateCardsToBeReviewed(model.TrellixEventsCardDetail, ref cardsToBeReviewed);
                    }

                    if (cardsToBeReviewed > 0)
                    {
                        // For example, with 2 cards having unsecured devices and
                        // TotalDeviceSecurityCards at 4, the format receives (2, 4).
                        leftFootAnalysisText = string.Format(StringLocalizer.getString("SDE_REVIEW_FMTSTR_FMTSTR", 0), cardsToBeReviewed, TotalDeviceSecurityCards);
                    }
                    if (isAllSecurityLicenseEnabled)
                    {
                        if (isAssessmentEnabled & isPolicyEnabled)
                        {
                            // Text is appended after a leading space, so when nothing needs review
                            // the message starts with a space.
                            leftFootAnalysisText += " " + StringLocalizer.getString("SDE_ALL_AVAILABLE_SECURITY", 0);
                        }
                        else
                        {
                            leftFootAnalysisText += " " + StringLocalizer.getString("SDE_ALL_AVAILABLE_SECURITY1", 0);
                        }
                    }
                    else
                    {
                        leftFootAnalysisText += " " + StringLocalizer.getString("SDE_LICENSE_ADDITIONAL_FEATURES", 0);
                    }
                }
            }
            catch (Exception e)
            {
                logger.logError(String.Format("FleetSecurityReadinessDashboard: Exception occurred in DeviceSecurityCenterCard. Message: {0}\n Inner Exception: {1} \n Stack Trace: {2}", e.Message, e.InnerException, e.StackTrace));
            }
            ViewBag.DeviceSecurityCardMessage = leftFootAnalysisText;

            return PartialView("../../Home/DeviceSecurityCenter/_DeviceSecurityCenterCard");
        }

        /// <summary>
        /// Adds one to the running count when this card has any unsecured devices; the returned
        /// value repeats the ref result.
        /// </summary>
        private int CalculateCardsToBeReviewed(Models.Home.HomeDeviceSecurityModel model, ref int cardsToBeReviewed)
        {
            if (model.UnsecuredDevicesCount > 0)
            {
                cardsToBeReviewed++;
            }
            return cardsToBeReviewed;
        }
    }        
}
