using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using MimeZo.Controllers;
using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;
using MimeZo.Logging;
using MimeZo.Models;
using Obrefen.CWW.CWWLib;
using static MimeZo.Models.FirmwareEnums;
using ErrorLog = MimeZo.Logging.ErrorLog;
using FirmwarePolicy = MimeZo.Models.FirmwarePolicy;
using EmailCustomNoteType = MimeZo.Models.EmailCustomNoteType;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Firmware Policy Controller  for managing Enforcement and Audit Policies: Create/Save/Update/Delete firmware policies
    /// </summary>
    [LicenseRequiredFilter]
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users")]
    public class NewFirmwarePolicyController : DMBaseController
    {
        IFirmwarePolicy oIFirmwarePolicy;
        IPolicyAssign oIPolicyAssign;
        IGlobalSettings GS;

        public NewFirmwarePolicyController()
        {
            oIFirmwarePolicy = new FirmwarePolicyManager();
            oIPolicyAssign = new PolicyAssignManager();
            GS = new GlobalSettings();
        }
        /// <summary>
        /// Check if a Policy with same name already exists in the system.
        /// </summary>
        /// <param name="policyName">string - Policy Name to be validated</param>
        /// <param name="policyId">integer - Policy Id</param>
        /// <returns>Returns true if a Policy with same name exist in the system, false otherwise</returns>
        public Boolean IsValidPolicyName(string policyName, int policyId) => oIFirmwarePolicy.IsValidName(policyName, policyId);        

        /// <summary>
        /// Save a new policy into database.
        /// Update an existing policy in database
        /// </summary>
        /// <param name="model">FirmwarePolicy - Firmware Policy Details to be saved in Database</param>
        /// <param name="selectedPrinters">string - selected Printers for the Check Specific Printers for Check Compliance Policy</param>
        /// <returns>Returns
        /// true if operation successfully completed, or;
        /// false otherwise.
        /// </returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Save([Bind(Exclude = "FirmwarePolicy.PolicyTypeText,FirmwarePolicy.MatchTypeText,FirmwarePolicy.CompliancePercent")] FirmwarePolicyViewModel model, string selectedPrinters)
        {
            try
            {
                // Parses the text from the picker with the format the client reports, using the
                // invariant culture. A mismatch throws FormatException, which is caught below and
                // returned as a generic save error.
                if (!string.IsNullOrEmpty(model.FirmwarePolicy.Schedule.ScheduleTime))
                {
                    DateTime results = DateTime.ParseExact(model.FirmwarePolicy.Schedule.ScheduleTime, model.FirmwarePolicy.Schedule.DateTimePickerFormat, System.Globalization.CultureInfo.InvariantCulture);
                    model.FirmwarePolicy.Schedule.ScheduleTimeInDate = results;
                }

                // The bound DateTime field can carry binder errors that the explicit parse above
                // makes irrelevant, so they are cleared before IsValid is read.
                if (ModelState.ContainsKey("FirmwarePolicy.Schedule.ScheduleTimeInDate"))
                {
                    ModelState["FirmwarePolicy.Schedule.ScheduleTimeInDate"].Errors.Clear();
                }

                // Notification fields are validated only when they apply. With email off, or with
                // an automatic subject, a missing custom subject must not block the save. The
                // indexer throws if that key is absent from ModelState.
                if (!model.FirmwarePolicy.AuditNotification.EmailNotificationEnabled || model.FirmwarePolicy.AuditNotification.AutomaticSubject != NotificationSubject.Custom)
                {
                    ModelState["FirmwarePolicy.AuditNotification.CustomSubject"].Errors.Clear();
                }

                if (!model.FirmwarePolicy.AuditNotification.EmailNotificationEnabled || model.FirmwarePolicy.AuditNotification.CustomBodyType == EmailCustomNoteType.DoNotInclude)
                {
                    ModelState["FirmwarePolicy.AuditNotification.CustomBodyText"].Errors.Clear();
                }

                // The address list is required only while email notification is on. A non-empty
                // value also has its errors cleared here.
                if (!model.FirmwarePolicy.AuditNotification.EmailNotificationEnabled || !string.IsNullOrEmpty(model.FirmwarePolicy.AuditNotification.EmailAddresses))
                {
                    ModelState["FirmwarePolicy.AuditNotification.EmailAddresses"].Errors.Clear();
                }

                if (ModelState.IsValid)
                {
                    // "Upgrade now" replaces whatever time the form sent. This must run before the
                    // past-date and window checks so that those checks see the replaced time.
                    if (model.FirmwarePolicy.PolicyType == FirmwarePolicyType.Enforcement && model.FirmwarePolicy.Schedule.UpgradeNow == true)
                    {
                        DateTime date = DateTime.Now.AddMinutes(2);
                        // Rounds "now + 2 minutes" down to the whole minute, e.g. 10:15:40 becomes
                        // 10:17. This keeps it within the two-minute slack that
                        // ValidateScheduleTime allows.
                        DateTime results = DateTime.ParseExact(date.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
                        model.FirmwarePolicy.Schedule.ScheduleTimeInDate = results;
                    }

                    if (model.FirmwarePolicy.PolicyType == FirmwarePolicyType.Enforcement && model.FirmwarePolicy.Enabled == true)
                    {
                        if (!ValidateScheduleTime(model.FirmwarePolicy.FirmwarePolicyID, model.FirmwarePolicy.Schedule.ScheduleTimeInDate))
                        {
                            return Json(StringLocalizer.getString("SDE_PASTDATE_ERROR"));
                        }
                    }


                    //add for firmware upgrade window feature.

                    if (model.FirmwarePolicy.PolicyType == FirmwarePolicyType.Enforcement && model.FirmwarePolicy.Enabled == true)
                    {
                        if (GS.gs_FirmwareUpgradeWindowEnabled)
                        {
                            if (!GetIfSelectedTimeFallWithInUpgradeWindow(model.FirmwarePolicy.Schedule.ScheduleTimeInDate))
                            {
                                string message = StringLocalizer.getString("SDE_FIRMWARE_UPGRADE_POLICY");
                                string startTime = GS.gs_FirmwareUpgradeWindowStartTime.ToShortTimeString();
                                string endTime = GS.gs_FirmwareUpgradeWindowEndTime.ToShortTimeString();
                                return Json(string.Format(message, startTime, endTime));
                            }
                        }
                    }

                    // Version strings are trimmed before saving so surrounding whitespace cannot
                    // affect later version matching. Range bounds are touched only when the range
                    // is enabled, because they may be null otherwise.
                    if (model.FirmwarePolicy.PolicyType == FirmwarePolicyType.Compliance || model.FirmwarePolicy.PolicyType == FirmwarePolicyType.Validation)
                    {
                        model.FirmwarePolicy.TargetComplianceVersion = model.FirmwarePolicy.TargetComplianceVersion.Trim();
                        if (model.FirmwarePolicy.EnableVersionRange)
                        {
                            model.FirmwarePolicy.MaxFirmwareValue = model.FirmwarePolicy.MaxFirmwareValue.Trim();
                            model.FirmwarePolicy.MinFirmwareValue = model.FirmwarePolicy.MinFirmwareValue.Trim();
                        }
                    }

                    if (model.FirmwarePolicy.PolicyType == FirmwarePolicyType.Validation || model.FirmwarePolicy.PolicyType == FirmwarePolicyType.Compliance)
                    {
                        if (model.FirmwarePolicy.EnableFirmwarePatch)
                        {
                            model.FirmwarePolicy.FirmwarePatchVersion = model.FirmwarePolicy.FirmwarePatchVersion.Trim();
                        }
                    }

                    // IsValidName is true when no other policy has this name. The id is passed so
                    // that an existing policy can keep its own name.
                    if (oIFirmwarePolicy.IsValidName(model.FirmwarePolicy.PolicyName, model.FirmwarePolicy.FirmwarePolicyID))
                    {
                        // The single selected file becomes an entry at order 0 in the file list,
                        // compared against the installed version, with no extra upgrade condition.
                        MultiHopFiles multihopfilelist = new MultiHopFiles();
                        multihopfilelist.VersionType = FirmwareEnums.VersionType.CompareInstalledVersion;
                        multihopfilelist.UpgradeConditionName = string.Empty;
                        multihopfilelist.VersionToCheck = string.Empty;
                        multihopfilelist.FileName = model.FirmwarePolicy.FileName;
                        multihopfilelist.FileNameDisplay = model.FirmwarePolicy.FileName;
                        multihopfilelist.FileId = model.FirmwarePolicy.FileId;
                        multihopfilelist.Order = 0;
                        model.PolicyFileList.Add(multihopfilelist);
                        model.FirmwarePolicy.LastUpdateUser = User.Identity.Name.ToString();

                        // The DFD method forces fixed check values of 5 and 15, whatever the form
                        // sent.
                        if (model.FirmwarePolicy.UseDFDMethod)
                        {
                            model.FirmwarePolicy.Schedule.CheckEvery = 5;
                            model.FirmwarePolicy.Schedule.CheckForUpTo = 15;
                        }

                        // Printers can arrive either as a bound list or as a comma-separated id
                        // string. A null or empty string, or a non-numeric id, throws and ends in
                        // the generic error reply.
                        if (model.Printers == null)
                        {
                            var selectedPrintersList = new List<Printer>();
                            var ptrs = (selectedPrinters ?? string.Empty).Split(new Char[] { ',' }).ToList();
                            foreach (var item in ptrs)
                            {
                                Printer p = new Printer() { PrinterId = Convert.ToInt32(item), IsPrinterSelected = true };
                                selectedPrintersList.Add(p);
                            }
                            model.Printers = selectedPrintersList;
                        }


                        // Id 0 marks a new policy. Only new policies get a creation date.
                        if (model.FirmwarePolicy.FirmwarePolicyID == 0)
                        {
                            model.FirmwarePolicy.CreatedDate = DateTime.Now;
                            model.FirmwarePolicy.LastUpdateDate = DateTime.Now;

                            oIFirmwarePolicy.Save(model, User.Identity.Name.ToString(), Request.UserHostAddress.ToString(), selectedPrinters);
                        }
                        else
                        {
                            model.FirmwarePolicy.LastUpdateDate = DateTime.Now;
                            oIFirmwarePolicy.Update(model, User.Identity.Name.ToString(), Request.UserHostAddress.ToString(), selectedPrinters);
                        }
                    }
                    else
                    { // For Pre-configured policies, we don't want to validate the available Name and just simply return true.
                        // A duplicate name is reported only for ordinary policies. For a
                        // preconfigured policy nothing is saved and true is still returned.
                        if (model.FirmwarePolicy.DefaultPolicyType == DefaultPolicyType.No)
                        {
                            return Json(StringLocalizer.getString("SDE_POLICY_NAME_ALREADY"));
                        }

                    }
                    // The JSON reply is true on success and a localized message string otherwise,
                    // so the client must tell the two kinds apart.
                    return Json(true);
                }
                else
                {
                    return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY1")));
                }
            }
            catch (ArgumentNullException ex)
            {
                // Every caught exception type logs the error and returns the same generic message.
                // Exception types not listed here propagate.
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (NotImplementedException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
        }

        /// <summary>
        /// Navigate user to new firmware policy form (Audit or enforcement) to given by Policy Type.
        /// </summary>
        /// <returns></returns>
        public ActionResult NewPolicy()
        {
            // A new policy starts disabled as an Enforcement policy, with id 0, bound to groups
            // and due to upgrade now.
            ViewBag.Edit = "False";
            ViewBag.FWPolicyName = StringLocalizer.getString("SDE_NEW_FIRMWARE_POLICY");

            FirmwarePolicyViewModel policyFormModel = new FirmwarePolicyViewModel();
            policyFormModel.FirmwarePolicy = new FirmwarePolicy();
            policyFormModel.FirmwarePolicy.FirmwarePolicyID = 0;
            policyFormModel.FirmwarePolicy.PolicyType = FirmwarePolicyType.Enforcement; //By Default Policy type will be Enforcement.
            policyFormModel.FirmwarePolicy.CreatedDate = new DateTime();
            policyFormModel.FirmwarePolicy.LastUpdateDate = new DateTime();
            policyFormModel.FirmwarePolicy.Enabled = false;
            policyFormModel.FirmwarePolicy.BindPolicyWithGroups = true; //By default bind with groups.
            policyFormModel.FirmwarePolicy.ModelSelectExact = true;
            policyFormModel.FirmwarePolicy.MatchType = FirmwarePolicyMatchType.InstalledVersion;
            policyFormModel.FirmwarePolicy.FileName = StringLocalizer.getString("SDE_SELECT_FILE");
            policyFormModel.FirmwarePolicy.EnableVersionRange = false;
            policyFormModel.FirmwarePolicy.DisplayInDashboard = true;
            policyFormModel.FirmwarePolicy.MinRangeMatchType = FirmwarePolicyRangeMatchType.Ascending;
            policyFormModel.FirmwarePolicy.MaxRangeMatchType = FirmwarePolicyRangeMatchType.Ascending;

            // Group id 3 is preselected as the base group.
            policyFormModel.PolicyGroupsList.Add(3); //Base group is default so added here.
            policyFormModel.FirmwarePolicy.Schedule = new ScheduleTask();
            policyFormModel.FirmwarePolicy.Schedule.ScheduleTimeInDate = DateTime.Now.AddHours(1);
            policyFormModel.FirmwarePolicy.Schedule.UpgradeNow = true;
            policyFormModel.FirmwarePolicy.Schedule.RetryWindowEnabled = GS.gs_FirmwareUpgradeWindowEnabled;

            // Must follow the default of now + 1 hour being set, because UpdateScheduleTime tests
            // that value against the window. The retry window values are filled before the
            // schedule time is adjusted.
            if (policyFormModel.FirmwarePolicy.Schedule.RetryWindowEnabled)
            {
                UpdateRetryWindowValues(policyFormModel);
                UpdateScheduleTime(policyFormModel);

            }
            // "s" is the sortable ISO 8601 pattern. The invariant culture keeps the value
            // independent of the server locale.
            policyFormModel.FirmwarePolicy.Schedule.ScheduleTime = policyFormModel.FirmwarePolicy.Schedule.ScheduleTimeInDate.ToString("s", CultureInfo.InvariantCulture);
            policyFormModel.FirmwarePolicy.Schedule.CheckForUpTo = 15;
            policyFormModel.FirmwarePolicy.Schedule.NoOfRetries = 2;

            policyFormModel.FirmwarePolicy.AuditNotification = new AuditNotification();
            policyFormModel.FirmwarePolicy.AuditNotification.AttachmentFormat = EmailNotificationAttachmentFormat.HTML;
            policyFormModel.FirmwarePolicy.CheckStartTime = policyFormModel.FirmwarePolicy.Schedule.ScheduleTimeInDate;
            // Sets the fixed manufacturer id and a 60-minute value for randomizing download
            // checks.
            policyFormModel.FirmwarePolicy.ManufacturerId = 253;
            policyFormModel.FirmwarePolicy.RandomizeDownloadCheckInUnits = 60; //60 Mins
            policyFormModel.FirmwarePolicy.InstallCheckFrequency = 0;
            policyFormModel.FirmwarePolicy.DefaultPolicyType = MimeZo.Models.FirmwareEnums.DefaultPolicyType.No;
            policyFormModel.FirmwarePolicy.InstallTime = policyFormModel.FirmwarePolicy.Schedule.ScheduleTimeInDate;
            //Newly Created FW Policy will be disabled by default.
            policyFormModel.FirmwarePolicy.EnableFirmwarePatch = false;
            policyFormModel.FirmwarePolicy.FirmwarePatchVersion = string.Empty;
            return View("../../Firmware/Policy/NewPolicy", policyFormModel);
        }
        private void UpdateScheduleTime(FirmwarePolicyViewModel fwPolicy)
        {
            DateTime dtWindStartDate;
            dtWindStartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, GS.gs_FirmwareUpgradeWindowStartTime.Hour, GS.gs_FirmwareUpgradeWindowStartTime.Minute, 0);

            // A default time outside the window moves to the window start tomorrow. A time inside
            // the window moves to today's window start, which may already be in the past.
            if (!GetIfSelectedTimeFallWithInUpgradeWindow(fwPolicy.FirmwarePolicy.Schedule.ScheduleTimeInDate))
            {
                fwPolicy.FirmwarePolicy.Schedule.ScheduleTimeInDate = dtWindStartDate.AddDays(1);
            }
            else
            {
                fwPolicy.FirmwarePolicy.Schedule.ScheduleTimeInDate = dtWindStartDate;
            }
        }
        private void UpdateRetryWindowValues(FirmwarePolicyViewModel fwPolicy)
        {
            DateTime dWinStart = GS.gs_FirmwareUpgradeWindowStartTime;
            DateTime dWinEnd = GS.gs_FirmwareUpgradeWindowEndTime;

            // The stored window values may carry an old date. Moving them onto today's date keeps
            // the retry window anchored to the current day.
            if (dWinEnd.Date < DateTime.Now)
            {
                dWinEnd = UpdateDate(dWinEnd);
            }
            if (dWinStart.Date < DateTime.Now)
            {
                dWinStart = UpdateDate(dWinStart);
            }
            // A window that wraps past midnight (start later than end) gets its end moved to the
            // next day, e.g. 22:00–02:00 today becomes 22:00 today to 02:00 tomorrow.
            if (dWinStart > dWinEnd)
            {
                dWinEnd = dWinEnd.AddDays(1);
            }

            fwPolicy.FirmwarePolicy.Schedule.RetryWindowStartTime = dWinStart;
            fwPolicy.FirmwarePolicy.Schedule.RetryWindowEndTime = dWinEnd;
        }
        public DateTime UpdateDate(DateTime winValue)
        {
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, winValue.Hour, winValue.Minute, 0);

        }
        /// <summary>
        /// Navigate user to edit page of a existing Firmware Policy. (Can be any of Audit or Enforcement Type.)
        /// </summary>
        /// <param name="PolicyId">Integer - Policy Id to identify the policy</param>
        /// <returns>Policy view where user can edit a existing policy.</returns>
        public ActionResult EditPolicy(int PolicyId)
        {
            ViewBag.Edit = "True";
            var policyFormModel = oIFirmwarePolicy.GetById(PolicyId);

            ViewBag.FWPolicyName = policyFormModel.FirmwarePolicy.PolicyName;

            // Years before 2000 are treated as an unset schedule and replaced with now + 1 hour,
            // so the editor never shows a placeholder date.
            if (policyFormModel.FirmwarePolicy.Schedule.ScheduleTimeInDate.Year < 2000)
            {
                policyFormModel.FirmwarePolicy.Schedule.ScheduleTimeInDate = DateTime.Now.AddHours(1);
            }

            // With email disabled, the subject and body choices are reset to their non-custom
            // values. This matches the rules in Save that skip validating those fields.
            if (!policyFormModel.FirmwarePolicy.AuditNotification.EmailNotificationEnabled)
            {
                policyFormModel.FirmwarePolicy.AuditNotification.AutomaticSubject = NotificationSubject.Automatic;
                policyFormModel.FirmwarePolicy.AuditNotification.CustomBodyType = EmailCustomNoteType.DoNotInclude;
            }
            policyFormModel.FirmwarePolicy.Schedule.ScheduleTime = policyFormModel.FirmwarePolicy.Schedule.ScheduleTimeInDate.ToString("s", CultureInfo.InvariantCulture);
            
            // Default (base) policies open a separate, smaller editor. Its model is copied from
            // the loaded policy, and its model families are read from the assignments.
            if(policyFormModel.FirmwarePolicy.DefaultPolicyType == DefaultPolicyType.Yes)
            {
                BasePolicy basePolicy = new BasePolicy();

                basePolicy.BasePolicyID = policyFormModel.FirmwarePolicy.FirmwarePolicyID;
                basePolicy.PolicyName = policyFormModel.FirmwarePolicy.PolicyName;
                basePolicy.Enabled = policyFormModel.FirmwarePolicy.Enabled;
                basePolicy.CheckStartTime = policyFormModel.FirmwarePolicy.CheckStartTime;
                basePolicy.CreatedDate = policyFormModel.FirmwarePolicy.CreatedDate;
                basePolicy.PolicyGroupsList = policyFormModel.PolicyGroupsList;
                basePolicy.LastEnforcementStartDate = policyFormModel.FirmwarePolicy.LastEnforcementStartDate;
                basePolicy.LastEnforcementEndDate = policyFormModel.FirmwarePolicy.LastEnforcementEndDate;
                basePolicy.LastUpdateDate = policyFormModel.FirmwarePolicy.LastUpdateDate;
                basePolicy.LastUpdateUser = policyFormModel.FirmwarePolicy.LastUpdateUser;
                basePolicy.ModelFamilyList = oIPolicyAssign.GetModelFamiliesByPolicyId(basePolicy.BasePolicyID);

                return View("../../Firmware/Policy/_BasePolicy", basePolicy);
            }
            else
            {
                return View("../../Firmware/Policy/NewPolicy", policyFormModel);
            }
        }
        /// <summary>
        /// Validate date and time of Schedule of Policy from Database
        /// </summary>
        /// <param name="PolicyID">int - policy id</param>
        /// <param name="ScheduleTime">DateTime - schedule time</param>
        /// <returns>Returns
        /// true if Schedule time of policy available to save in database, or;
        /// false otherwise.
        /// </returns>
        public Boolean ValidateScheduleTime(int PolicyID, DateTime ScheduleTime)
        {
            bool status = true;
            // Formatting and parsing with "MM/dd/yyyy HH:mm" truncates both values to whole
            // minutes, so seconds never affect the comparison.
            DateTime passedDate = DateTime.ParseExact(ScheduleTime.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
            DateTime currDate = DateTime.ParseExact(DateTime.Now.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
            // Allows up to two minutes of slack: a time 1 minute in the past passes, 2 or more
            // fails. New policies (id 0) and past times go through the check. An existing policy
            // with a future time always passes.
            if (PolicyID == 0 || passedDate.CompareTo(currDate) < 0)
            {
                if (currDate.Subtract(passedDate).TotalMinutes >= 2.0)
                {
                    status = false;
                }
            }
            return status;
        }
        /// <summary>
        /// Validate Schedule Date Range validation
        /// </summary>
        /// <param name="ScheduleTime">string date and time</param>
        /// <param name="Format">string date and time Format pattern</param>
        /// <returns>Returns
        /// true if date time in given date range or false otherwise.
        /// </returns>
        public Boolean ValidateScheduleTimeInLimit(string ScheduleTime, string Format)
        {
            bool status = true;
            try
            {
                DateTime passedDate = DateTime.ParseExact(ScheduleTime, Format, CultureInfo.InvariantCulture);
                // The upper limit is ten years from now, minus one day, truncated to the minute.
                // Only the date parts are compared, so any time on the limit day is accepted.
                DateTime maxDate = DateTime.ParseExact(DateTime.Now.AddYears(10).AddDays(-1).ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);

                if (maxDate.Date.CompareTo(passedDate.Date) < 0)
                {
                    status = false;
                    ModelState.AddModelError("FirmwarePolicy.Schedule.ScheduleTimeInDate", StringLocalizer.getString("SDE_ENTER_DATE_BEFORE") + " " + maxDate.ToString("MM/dd/yyyy"));
                }
            }
            catch (FormatException)
            {
                status = false;
            }
            return status;
        }
        /// <summary>
        /// Check if selected model supports DFD or not
        /// </summary>
        /// <param name="modelName">string name of the model</param>
        /// <returns>Returns true if selected model supports DFD, false otherwise.</returns>
        public bool GetPrinterModelSupportsDFD(string modelName) => oIFirmwarePolicy.GetPrinterModelSupportsDFD(modelName);

        /// <summary>
        /// Save Base Policy
        /// </summary>
        /// <param name="model">BasePolicy - Policy model detail</param>
        /// <returns>Returns
        /// true if base policy create or else false.
        /// </returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult SaveBasePolicy([Bind(Include = "BasePolicyID,PolicyName,Enabled,CreatedDate,CheckStartTime,PolicyGroupsList,ModelFamilyList,LastEnforcementStartDate,LastEnforcementEndDate,LastUpdateDate,LastUpdateUser")] BasePolicy model)
        {
            try
            {
                // The window check applies only to enabled base policies while the global window
                // is on, and it uses CheckStartTime as the run time.
                if (model.Enabled && GS.gs_FirmwareUpgradeWindowEnabled)
                {
                    if(!GetIfSelectedTimeFallWithInUpgradeWindow(model.CheckStartTime))
                            return Json(string.Format(StringLocalizer.getString("SDE_FIRMWARE_UPGRADE_POLICY"), 
                                GS.gs_FirmwareUpgradeWindowStartTime.ToShortTimeString(), 
                                GS.gs_FirmwareUpgradeWindowEndTime.ToShortTimeString())
                                );
                }

                oIFirmwarePolicy.SaveBasePolicy(model, User.Identity.Name.ToString(), Request.UserHostAddress.ToString());
                return Json(true);
            }
            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (NotImplementedException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"), ex);
                return Json(string.Format(StringLocalizer.getString("SDE_ERROR_SAVING_POLICY")));
            }
        }

        /// <summary>
        /// Returns discovered device count by policy group assigned against model device family.
        /// </summary>
        /// <param name="modelFamilyList">List integer - assigned model device family id list</param>
        /// <param name="policyGroupsList">List integer - assigned policy group id list</param>
        /// <returns>Returns number of discovered device</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetDeviceCountByModelFamily(List<int> modelFamilyList, List<int> policyGroupsList) => Json(oIFirmwarePolicy.GetDeviceCountByModelFamily(modelFamilyList, policyGroupsList));

        /// <summary>
        /// Get if upgrade window execution schedule time shouldn't fall in the middle of window time
        /// </summary>
        /// <param name="_scheduledTime">date time of scheduled</param>
        /// <returns>returns true if schedule time is between of window time or false</returns>
        private bool GetIfSelectedTimeFallWithInUpgradeWindow(DateTime _scheduledTime)
        {
            DateTime gsWinStart = GS.gs_FirmwareUpgradeWindowStartTime;
            DateTime gsWinEnd = GS.gs_FirmwareUpgradeWindowEndTime;
            // Seconds and the date are dropped so the settings and the schedule compare on the
            // same hour:minute scale.
            TimeSpan winStart = new TimeSpan(gsWinStart.Hour, gsWinStart.Minute, 0);
            TimeSpan winEnd = new TimeSpan(gsWinEnd.Hour, gsWinEnd.Minute, 0);
            TimeSpan scheduleTime = new TimeSpan(_scheduledTime.Hour, _scheduledTime.Minute, 0);

            // Compares only hour and minute, so the date part of every value is ignored. When
            // start < end the window is a same-day range with both ends inclusive, e.g.
            // 01:00–05:00 accepts 01:00 through 05:00. Otherwise the window wraps past midnight,
            // e.g. 22:00–02:00 accepts 23:30 and 01:00 and rejects 12:00. Equal start and end
            // takes the second branch and accepts every time.
            bool windowtime = winStart < winEnd ?
                winStart <= scheduleTime && scheduleTime <= winEnd :
                !(winEnd < scheduleTime && scheduleTime < winStart);

            return windowtime;
        }

        [AcceptVerbs(HttpVerbs.Post), Authorize]
        public JsonResult GetEmailNotificationAttachmentFormat()
        {
            // Each enum value is sent as its integer text with a localized label, in the order
            // Enum.GetValues returns the values.
            IEnumerable<SelectListItem> enforcementTypeList = from value in Enum.GetValues(typeof(EmailNotificationAttachmentFormat)).Cast<int>()
                                                              select new SelectListItem
                                                              {
                                                                  Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(EmailNotificationAttachmentFormat), value),
                                                                  Value = value.ToString()
                                                              };
            return Json(enforcementTypeList);
        }

        [AcceptVerbs(HttpVerbs.Post), Authorize]
        public JsonResult GetCustomBodyType()
        {
            IEnumerable<SelectListItem> customBodyTypeList = from value in Enum.GetValues(typeof(EmailCustomNoteType)).Cast<int>()
                                                             select new SelectListItem
                                                             {
                                                                 Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(EmailCustomNoteType), value),
                                                                 Value = value.ToString()
                                                             };
            return Json(customBodyTypeList);
        }

        [AcceptVerbs(HttpVerbs.Post), Authorize]
        public JsonResult GetNotificationSubjectType()
        {
            IEnumerable<SelectListItem> notificationSubjectTypeList = from value in Enum.GetValues(typeof(NotificationSubject)).Cast<int>()
                                                                      select new SelectListItem
                                                                      {
                                                                          Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(NotificationSubject), value),
                                                                          Value = value.ToString()
                                                                      };
            return Json(notificationSubjectTypeList);
        }

    }
}
