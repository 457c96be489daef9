using System;
using System.Collections.Generic;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;
using MimeZo.Logging;
using MimeZo.Models;
using MimeZo.Models.Home;
using MimeZo.Repository;

namespace MimeZo.Domain
{
    public class FirmwareAssessmentManager : IFirmwareAssessment
    {
        private FirmwareAssessmentDB firmwareAssessmentDB;
        private ErrorLog logger;

        public FirmwareAssessmentManager()
        {
            firmwareAssessmentDB = new FirmwareAssessmentDB();
            logger = ErrorLog.getInstance();
        }

        // Get the firmware assessment chart data grouped by compliance status
        public IList<FirmwareAssessmentStatus> GetFirmwareAssessmentChartData_Count()
        {
            return firmwareAssessmentDB.GetOverallPrinterStatusList_Count();
        }

        // Get the firmware assessment chart data grouped by compliance status & model
        public IList<FirmwareAssessmentModelStatus> GetFirmwareAssessmentChartByModel_Count()
        {
            return firmwareAssessmentDB.GetFirmwareAssessmentChartByModel_Count();
        }

        // Get the firmware assessment chart data grouped by modelname
        public IList<FirmwareAssessmentDeviceStatus> GetFirmwareAssessmentDevicesByModel(string modelName)
        {
            return firmwareAssessmentDB.GetFirmwareAssessmentDevicesByModel(modelName);
        }

        public FirmwareAssessment GetFirmwareAssessmentStatus()
        {
            return firmwareAssessmentDB.GetFirmwareAssessmentStatus();
        }

        /// <summary>
        /// Builds the dashboard card. Exactly one message branch applies. If the assessment is
        /// disabled, the card gets a message and a redirect link to the audit service. If the
        /// database returns null, only AssessmentEnabled is set. Any exception is logged and
        /// reported through IsException instead of being thrown.
        /// </summary>
        public HomeDeviceSecurityModel GetFirmwareAssessmentDetails(bool isFirmwareAssessentEnabled,string printerSecurityAuditServiceUrl)
        {
            logger.logInfo("FleetSecurityReadinessDashboard:Request received at FirmwareAssessmentManager on GetFirmwareAssessmentDetails()", Verbosity.NORMAL);

            HomeDeviceSecurityModel result = new HomeDeviceSecurityModel();

            result.AssessmentEnabled = isFirmwareAssessentEnabled;

            try
            {
                // if the 'printer firmware assessment' is disabled useful suitable warning message.
                if (!isFirmwareAssessentEnabled)
                {
                    logger.logInfo("FleetSecurityReadinessDashboard:Firmware assessment is disabled. Setting suitable message.", Verbosity.NORMAL);
                    result.StatusMessage = StringLocalizer.getString("SDE_CONTACT_XDM_ADMINISTRATOR");
                    result.RedirectUrl = printerSecurityAuditServiceUrl;
                    result.RedirectControlText = StringLocalizer.getString("SDE_GO_OBREFEN_PRINTER");
                }
                else
                {
                    // get the firmware assessment details for the card from DB.
                    logger.logInfo("FleetSecurityReadinessDashboard:Invoking GetFirmwareAssessmentDetailsForCard() db method.", Verbosity.NORMAL);
                    var firmwareAssessment = firmwareAssessmentDB.GetFirmwareAssessmentDetailsForCard();

                    // If any data is returned from DB.
                    if (firmwareAssessment != null)
                    {
                        // if firmware assessment is not run yet.
                        if (!firmwareAssessment.FirmwareAssessmentRunYet)
                        {
                            logger.logInfo("FleetSecurityReadinessDashboard:FirmwareAssessment Not Run Yet. Setting suitable message.", Verbosity.NORMAL);
                            result.StatusMessage = string.Format(StringLocalizer.getString("SDE_NEXT_ASSESSMENT_SCHEDULED2"), firmwareAssessment.NextAssessmentForCard);
                        }
                        else if (firmwareAssessment.UnsecuredDevicesCount == 0)
                        //if unsecured devices count is 0
                        {
                            logger.logInfo("FleetSecurityReadinessDashboard:FirmwareAssessment UnsecuredDevicesCount is 0. Setting suitable message.", Verbosity.NORMAL);
                            result.StatusMessage = StringLocalizer.getString("SDE_ALL_DEVICES_CURRENT");
                        }
                        // if some devices are vulnerable
                        else
                        {
                            logger.logInfo($"FleetSecurityReadinessDashboard:FirmwareAssessment UnsecuredDevicesCount is {firmwareAssessment.UnsecuredDevicesCount}" + $" and TotalDevicesAssessed is {firmwareAssessment.TotalDevicesAssessed}. Setting suitable message.", Verbosity.NORMAL);
                            // The device counts are copied only when some devices need firmware.
                            // In the other branches they keep their defaults.
                            result.UnsecuredDevicesCount = firmwareAssessment.UnsecuredDevicesCount;
                            result.TotalDevicesAssessed = firmwareAssessment.TotalDevicesAssessed;
                            // The localized format takes the unsecured count first and the total
                            // second; for example, 3 and 40 fill the placeholders in that order.
                            result.StatusMessage = string.Format(StringLocalizer.getString("SDE_DEVICES_NEED_FIRMWARE"), firmwareAssessment.UnsecuredDevicesCount, firmwareAssessment.TotalDevicesAssessed);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.logError("FleetSecurityReadinessDashboard:Exception occured in GetFirmwareAssessmentDetails(): "
                                + $"Message: {ex?.Message}," + $" InnerException:{ex?.InnerException}, StackTrace:{ ex?.StackTrace}");

                result.IsException = true;
            }

            logger.logInfo("FleetSecurityReadinessDashboard:Returns data from GetFirmwareAssessmentDetails()", Verbosity.NORMAL);
            return result;
        }
    }
}
