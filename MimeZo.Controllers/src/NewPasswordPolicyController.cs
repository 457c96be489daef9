using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;
using MimeZo.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web;
using System.Web.Mvc;
using MimeZo.SecurityProvider;

namespace MimeZo.Controllers
{
    [LicenseRequiredFilter]
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users")]
    public class NewPasswordPolicyController : DMBaseController
    {
        private IPasswordPolicy iPasswordPolicy;
        private int policyId;

        public NewPasswordPolicyController()
        {
            this.iPasswordPolicy = new PasswordPolicyManager();
        }

        public ActionResult NewPasswordPolicy()
        {
            // setting the edit flag to false - so that we do not have to fetch drop down items from server
            ViewBag.Edit = "False";

            // setting the IntervalType to Week - default value
            ViewBag.IntervalType = 1;
            // A new policy's first audit and first update both default to one hour from now, so
            // the schedule check on Save passes without any edits.
            DateTime nextAuditDate = DateTime.Now.AddHours(1);
            string nextAuditSchedule = nextAuditDate.ToString("s", CultureInfo.InvariantCulture);
            PasswordPolicy model = new PasswordPolicy();
            model.EnableAudit = true;
            model.NextAuditSchedule = nextAuditSchedule;
            model.NextAuditScheduleInDate = nextAuditDate;
            model.EnableOldPwRetry = false; // This is just to support Old PW Retry which is disabled now.
            model.EnableDefaultPwAttempt = true;
            model.EnableWorkingPwSwap = true;
            model.DefaultPassword = iPasswordPolicy.GetDefaultDeviceCodeword();
            model.EnableSerialNumberAttempt = false;
            model.EnableUpdate = true;
            model.PasswordSource = PasswordEnums.PasswordSource.RANDOMLYGENERATED;
            model.NextUpdateSchedule = nextAuditSchedule;
            model.NextUpdateScheduleInDate = nextAuditDate;
            model.UpdateDays = 90;
            // Group 3 is preselected for new policies.
            model.PolicyGroupsList.Add(3);
            model.UniquePWEachDevice = true;
            model.PasswordComplexity = PasswordEnums.PasswordComplexity.Simple;
            model.PasswordLength = 8;
            model.DefaultPolicyType = PasswordEnums.DefaultPolicyType.PWPOLICY;
            model.UniquenessPattern = PasswordEnums.UniquePasswordPerDevice.SERIAL_NUMBER;

            Populate();

            return View("../../Password/Policy/NewPolicy", model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Save([Bind(Exclude = "Id,IncludeOldNewValue")] PasswordPolicy model, string selectedPrinters)
        {
            // NextUpdateSchedule must match DateTimePickerFormat exactly. A mismatch throws
            // FormatException here, before any validation error can be returned as JSON.
            DateTime nextUpdDate = DateTime.ParseExact(model.NextUpdateSchedule, model.DateTimePickerFormat, CultureInfo.InvariantCulture);
            model.NextUpdateScheduleInDate = nextUpdDate;

            // For an audit-only policy, NextAuditSchedule arrives as a time of day. It is turned
            // into the next time that clock time occurs: today if it is still ahead, otherwise
            // tomorrow. The result is then stored in the picker format so the ParseExact below can
            // read it back.
            if (model.DefaultPolicyType == PasswordEnums.DefaultPolicyType.PWAUDIT)
            {
                DateTime dtAudit = Convert.ToDateTime(model.NextAuditSchedule);
                // Both sides are parsed through Convert, so the current culture decides how they
                // are read. The right side keeps only the current time of day on today's date.
                if (dtAudit <= Convert.ToDateTime(DateTime.Now.ToShortTimeString()))
                {
                    // Example: posted at 15:00 with "14:30", this becomes tomorrow at 14:30.
                    model.NextAuditSchedule = Convert.ToDateTime(DateTime.Now.AddDays(1).ToShortDateString() + " " + model.NextAuditSchedule).ToString(model.DateTimePickerFormat, CultureInfo.InvariantCulture);

                }
                else
                {
                    model.NextAuditSchedule = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + model.NextAuditSchedule).ToString(model.DateTimePickerFormat, CultureInfo.InvariantCulture);
                }
            }
            // For other policy types, NextAuditSchedule must already be in DateTimePickerFormat or
            // this throws.
            DateTime nextAuditDate = DateTime.ParseExact(model.NextAuditSchedule, model.DateTimePickerFormat, CultureInfo.InvariantCulture);
            model.NextAuditScheduleInDate = nextAuditDate;
            // Subject, body and result-type fields are validated only when they are used, so
            // hidden fields on the form do not block the save.
            if (!model.EmailNotificationEnabled || model.AutomaticSubject != NotificationSubject.Custom)
            {
                ModelState.Remove("CustomSubject");
            }

            if (!model.EmailNotificationEnabled || model.CustomBodyType == EmailCustomNoteType.DoNotInclude)
            {
                ModelState.Remove("CustomBodyText");
            }
            if (!model.EmailNotificationEnabled)
            {
                ModelState.Remove("ResultTypeInclusion");
            }
            bool isValid = true;
            if (!ModelState.IsValid)
            {
                isValid = false;
            }
            // Conflict checks run only for an enabled policy. A disabled policy may overlap groups
            // or printers that belong to other policies.
            if (model.Enabled)
            {
                // iterate through the temp_PasswordPolicy_PolicyGroups and check if any of the 
                // groups exist in Active, Draft or Expired Policy IDs
                if (model.BindPolicyWithGroups)
                {
                    // The loop stops at the first conflicting group, so only one conflicting name
                    // is reported. The printer check below still runs after it.
                    foreach (int group in model.PolicyGroupsList)
                    {
                        String conflictingPolicyName = GetConflictingPolicyNameByGroup(group, model.PolicyID);
                        // A conflict is detected as a non-empty localized name. The lookup result
                        // is passed through the localizer before this length test.
                        if (conflictingPolicyName.Length > 0)
                        {
                            ModelState.AddModelError("PolicyGroupsList", StringLocalizer.getString("SDE_CONFLICTING_GROUP_FOUND") + ": " + conflictingPolicyName);
                            isValid = false;
                            break;
                        }
                    }

                    // For bulk upload after group list iteration check if any of the 
                    // printers exist in Active, Draft or Expired Policy IDs
                    IList<Printer> lstPrinter = iPasswordPolicy.GetPrinters(model.PolicyGroupsList, model.PolicyID);
                    if (lstPrinter.Count > 0)
                    {
                        foreach (Printer item in lstPrinter)
                        {
                            Int32 printerID = Convert.ToInt32(item.PrinterId);
                            String conflictingPolicyName = GetConflictingPolicyNameByPrinter(printerID, model.PolicyID);
                            if (conflictingPolicyName.Length > 0)
                            {
                                ModelState.AddModelError("PolicyGroupsList", StringLocalizer.getString("SDE_CONFLICTING_PRINTER_FOUND") + ": " + conflictingPolicyName);
                                isValid = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // selectedPrinters is a comma-separated list of integer ids. A non-numeric or
                    // empty entry, such as one from a trailing comma, throws in Convert.ToInt32.
                    if (!string.IsNullOrEmpty(selectedPrinters))
                    {
                        string[] printerIds = selectedPrinters.Split(',');
                        foreach (var printerId in printerIds)
                        {
                            Int32 printerID = Convert.ToInt32(printerId);
                            String conflictingPolicyName = GetConflictingPolicyNameByPrinter(printerID, model.PolicyID);
                            if (conflictingPolicyName.Length > 0)
                            {
                                // Printer conflicts are reported under the PolicyGroupsList key so
                                // the client shows every assignment conflict in one place.
                                ModelState.AddModelError("PolicyGroupsList", StringLocalizer.getString("SDE_CONFLICTING_PRINTER_FOUND") + ": " + conflictingPolicyName);
                                isValid = false;
                                break;
                            }
                        }
                    }
                }
            }
            // The name must be unique only for regular policies. The audit-only type skips this
            // check.
            if (model.DefaultPolicyType == PasswordEnums.DefaultPolicyType.PWPOLICY)
            {
                if (!IsValidPolicyName(model.PolicyName, model.PolicyID))
                {
                    ModelState.AddModelError("PolicyName", StringLocalizer.getString("SDE_POLICY_NAME_ALREADY"));
                    isValid = false;
                }
            }
            if (model.Enabled && model.EnableAudit)
            {
                if (!ValidateScheduleTime(model.PolicyID, model.NextAuditScheduleInDate, false))
                {
                    ModelState.AddModelError("NextAuditSchedule", StringLocalizer.getString("SDE_NEXT_AUDIT_SCHEDULED"));
                    isValid = false;
                }
            }
            if (model.Enabled && model.EnableUpdate)
            {
                // ValidateScheduleTime has already added its own error when it returns false. The
                // AddModelError calls here add a second error under the same key.
                if (!ValidateScheduleTime(model.PolicyID, Convert.ToDateTime(model.NextUpdateScheduleInDate), true))
                {
                    ModelState.AddModelError("NextUpdateSchedule", StringLocalizer.getString("SDE_NEXT_UPDATE_SCHEDULED"));
                    isValid = false;
                }
            }
            if (model.EmailNotificationEnabled)
            {
                if (string.IsNullOrWhiteSpace(model.EmailAddresses))
                {
                    ModelState.AddModelError("EmailAddresses", StringLocalizer.getString("SDE_RECIPIENT_LIST_CANNOT"));
                    isValid = false;
                }
            }

            if (isValid)
            {
                bool isNew = false;
                // PolicyID 0 means the policy has not been stored yet. Id is excluded from
                // binding, so the client cannot set it.
                if (model.PolicyID == 0)
                {
                    isNew = true;
                }
                model.User = User.Identity.Name;

                // Last Update is the time when the policy was created or edited
                model.LastEditDate = DateTime.Now;

                //Fix for injecting javascript code;
                if (model.EmailNotificationEnabled)
                {
                    if (model.CustomBodyType != EmailCustomNoteType.DoNotInclude)
                    {
                        // The custom body is JavaScript-string encoded before it is stored. Any
                        // code that shows it later receives the encoded text.
                        model.CustomBodyText = System.Web.HttpUtility.JavaScriptStringEncode(model.CustomBodyText);

                    }
                }
                // The save result is treated as a failure only when it equals ADD_POLICY_FAILED.
                // Every other value counts as success.
                int retVal = iPasswordPolicy.Save(model, isNew, User.Identity.Name.ToString(), Request.UserHostAddress.ToString(), selectedPrinters);
                if (retVal == (int)PasswordEnums.AddPolicyResults.ADD_POLICY_FAILED)
                {
                    ModelState.AddModelError("PolicyName", StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"));
                    isValid = false;
                }
                else
                {
                    // return the json object in success.
                    return Json(new
                    {
                        Success = true
                    });
                }
            }

            // return the error model.
            var errors = ModelState
                .Where(modelStateItem => modelStateItem.Value.Errors.Count > 0)
                .Select(modelStateItem => new { key = modelStateItem.Key, message = modelStateItem.Value.Errors[0].ErrorMessage
                });
            return Json(new
            {
                errors
            });
        }

        /// <summary>
        /// WebMethod for Check Conflicts
        /// </summary>
        /// <param name="request"></param>
        /// <param name="printerGroup"></param>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public ActionResult PrinterPassword_Update([DataSourceRequest]
            [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest request,
           [Bind(Include = "PrinterGroupID,PolicyID,RowPrinterIdMode,RowDevicesValue,Selected,DeviceGroup,Value,DevicesValue,Password,ExecuteTestAction")] PrinterGroup printerGroup)
        {
            return Json(new[] { printerGroup }.ToDataSourceResult(request, ModelState));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public ActionResult PrinterPassword_Create([DataSourceRequest]
            [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest request,
           [Bind(Include = "PrinterGroupID,PolicyID,RowPrinterIdMode,RowDevicesValue,Selected,DeviceGroup,Value,DevicesValue,Password,ExecuteTestAction")] PrinterGroup printerGroup)
        {
            // This first result is not used. Only the second call's result is returned.
            new[] { printerGroup }.ToDataSourceResult(request, ModelState);
            return Json(new[] { printerGroup }.ToDataSourceResult(request, ModelState));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public ActionResult PrinterPassword_Delete([DataSourceRequest]
            [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest request,
           [Bind(Include = "PrinterGroupID,PolicyID,RowPrinterIdMode,RowDevicesValue,Selected,DeviceGroup,Value,DevicesValue,Password,ExecuteTestAction")] PrinterGroup printerGroup)
        {
            return Json(new[] { printerGroup }.ToDataSourceResult(request, ModelState));
        }

        /// <summary>
        ///  To Edit the Policy
        /// </summary>
        /// <returns></returns>
        
        [HttpGet]
        public ActionResult EditPolicy()
        {
            // The policy id is passed through TempData, which this read consumes. A refresh
            // without a new redirect gives id 0.
            policyId = Convert.ToInt32(TempData["PasswordPolicyId"]);
            ViewBag.Edit = "True";
            PasswordPolicy model = iPasswordPolicy.GetPolicyById(policyId);
            ViewBag.IntervalType = model.IntervalType;

            model.NextAuditSchedule = model.NextAuditScheduleInDate.ToString("s", CultureInfo.InvariantCulture);

            // A policy with no saved update time defaults to 02:00 tomorrow, so the date picker
            // always has a value.
            if (model.NextUpdateScheduleInDate == null)
            {
                model.NextUpdateScheduleInDate = Convert.ToDateTime(DateTime.Now.AddDays(1).ToShortDateString() + " 02:00");
            }
            model.NextUpdateSchedule = Convert.ToDateTime(model.NextUpdateScheduleInDate).ToString("s", CultureInfo.InvariantCulture);
            model.EnableOldPwRetry = false; // This is just to support Old PW Retry which is disabled now.

            Populate();

            // Audit-only policies use a separate view. When no password has been generated yet, a
            // localized placeholder is shown in its place.
            if (model.DefaultPolicyType == PasswordEnums.DefaultPolicyType.PWAUDIT)
            {
                if (String.IsNullOrEmpty(model.Password))
                {
                    model.Password = StringLocalizer.getString("SDE_NONE_GENERATED_AUDITING1");
                }
                return View("../../Password/Policy/_PWBasePolicy", model);
            }
            else
            {
                return View("../../Password/Policy/NewPolicy", model);
            }
        }
        public Boolean IsValidPolicyName(String policyName, Int32 policyID)
        {
            return iPasswordPolicy.IsValidName(policyName, policyID);
        }

        public String GetConflictingPolicyNameByGroup(Int32 groupID, Int32 policyID)
        {
            return StringLocalizer.getString(iPasswordPolicy.GetConflictingPolicyNameByGroup(groupID, policyID));
        }

        public String GetConflictingPolicyNameByPrinter(Int32 printerID, Int32 policyID)
        {
            return StringLocalizer.getString(iPasswordPolicy.GetConflictingPolicyNameByPrinter(printerID, policyID));
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetMonitorInterval()
        {
            var headings = Enum.GetValues(typeof(PasswordEnums.MonitorPasswordFrequency)).Cast<int>().ToList()
                .Select(value => new SelectListItem
                {
                    Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.MonitorPasswordFrequency), value),
                    Value = value.ToString()
                });

            return this.Json(headings);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetUpdateInterval()
        {
            var headings = Enum.GetValues(typeof(PasswordEnums.UpdatePasswordFrequency)).Cast<int>().ToList()
                .Select(value => new SelectListItem
                {
                    Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.UpdatePasswordFrequency), value),
                    Value = value.ToString()
                });

            return this.Json(headings);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetNotificationSubjectType()
        {
            var headings = Enum.GetValues(typeof(NotificationSubject)).Cast<int>()
                .Select(value => new SelectListItem
                {
                    Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(NotificationSubject), value),
                    Value = value.ToString()
                });

            return this.Json(headings);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetCustomBodyType()
        {
            var headings = Enum.GetValues(typeof(EmailCustomNoteType)).Cast<int>()
                .Select(value => new SelectListItem
                {
                    Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(EmailCustomNoteType), value),
                    Value = value.ToString()
                });

            return this.Json(headings);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetEmailNotificationResultTypeInclusion()
        {
            var headings = Enum.GetValues(typeof(EmailNotificationResultTypeInclusion)).Cast<int>()
                .Select(value => new SelectListItem
                {
                    Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(EmailNotificationResultTypeInclusion), value),
                    Value = value.ToString()
                });

            return this.Json(headings);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetEmailNotificationAttachmentFormat()
        {
            var headings = Enum.GetValues(typeof(EmailNotificationAttachmentFormat)).Cast<int>()
                .Select(value => new SelectListItem
                {
                    Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(EmailNotificationAttachmentFormat), value),
                    Value = value.ToString()
                });

            return this.Json(headings);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetPasswordSource()
        {
            var headings = Enum.GetValues(typeof(PasswordEnums.PasswordSource)).Cast<int>()
                .Select(value => new SelectListItem
                {
                    Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.PasswordSource), value),
                    Value = value.ToString()
                });

            return this.Json(headings);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetUniquePasswordPerDevice()
        {
            var headings = Enum.GetValues(typeof(PasswordEnums.UniquePasswordPerDevice)).Cast<int>()
                .Select(value => new SelectListItem
                {
                    Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.UniquePasswordPerDevice), value),
                    Value = value.ToString()
                });

            return this.Json(headings);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetPasswordComplexity()
        {
            var headings = Enum.GetValues(typeof(PasswordEnums.PasswordComplexity)).Cast<int>()
                .Select(value => new SelectListItem
                {
                    Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.PasswordComplexity), value),
                    Value = value.ToString()
                });

            return this.Json(headings);

        }

        public bool ValidateScheduleTime(Int32 PolicyID, DateTime ScheduleTime, bool ScheduleType)
        {
            bool result = true;
            // Both times are truncated to whole minutes so that seconds on the server clock do not
            // decide the comparison; the picked time is compared at the same minute precision.
            DateTime dtSchedulePicked = DateTime.ParseExact(ScheduleTime.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
            DateTime dtServerTime = DateTime.ParseExact(DateTime.Now.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture); ;
            // A new policy (PolicyID 0) and any schedule already in the past take this branch. A
            // past time is rejected only when it is two or more minutes behind the server minute.
            // For example, at server time 10:05, a pick of 10:04 passes and a pick of 10:03 fails.
            if (PolicyID == 0 || dtSchedulePicked.CompareTo(dtServerTime) < 0)
            {
                if (dtSchedulePicked.CompareTo(dtServerTime) < 0)
                {
                    // Up to two minutes of lag is allowed to cover the time between opening the
                    // form and posting it.
                    if (dtServerTime.Subtract(dtSchedulePicked).TotalMinutes >= 2)
                    {
                        result = false;
                        if (ScheduleType)
                        {
                            // This adds a model error itself, and Save adds the same key and
                            // message again when this returns false, so the field can carry two
                            // errors. Only the first is sent back to the client.
                            ModelState.AddModelError("NextUpdateSchedule", StringLocalizer.getString("SDE_NEXT_UPDATE_SCHEDULED"));
                        }
                        else
                        {
                            ModelState.AddModelError("NextAuditSchedule", StringLocalizer.getString("SDE_NEXT_AUDIT_SCHEDULED"));
                        }
                    }
                }
            }
            else
            {
                // For an existing policy with a future time, the saved schedule is read for the
                // same kind (update when ScheduleType is true, audit when false). Because the
                // picked time is not in the past on this path, result stays true here.
                DateTime prevPolicySchedule = iPasswordPolicy.GetDateScheduled(PolicyID, ScheduleType);
                DateTime dtScheduledTime = DateTime.ParseExact(prevPolicySchedule.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
                // Only the past-time part of this condition can set result to false. Picking an
                // earlier time than the saved schedule is still accepted.
                if (dtScheduledTime.CompareTo(dtSchedulePicked) > 0 || dtSchedulePicked.CompareTo(dtServerTime) < 0)
                {
                    if (dtSchedulePicked.CompareTo(dtServerTime) < 0)
                    {
                        if (dtServerTime.Subtract(dtSchedulePicked).TotalMinutes >= 2)
                        {
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This is the same check as ValidateScheduleTime, but it parses the picked time from a
        /// string with the given format. A string that does not parse makes this return false
        /// instead of throwing. Seconds in the format are kept, so the truncation to whole minutes
        /// only applies to the server time.
        /// </summary>
        public bool ValidateScheduleTimewithformat(Int32 PolicyID, string ScheduleTime, bool ScheduleType, string Format)
        {
           
                bool result = true;
            try
            {
                DateTime dtSchedulePicked = DateTime.ParseExact(ScheduleTime, Format, CultureInfo.InvariantCulture);
                DateTime dtServerTime = DateTime.ParseExact(DateTime.Now.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
                if (PolicyID == 0 || dtSchedulePicked.CompareTo(dtServerTime) < 0)
                {
                    if (dtSchedulePicked.CompareTo(dtServerTime) < 0)
                    {
                        if (dtServerTime.Subtract(dtSchedulePicked).TotalMinutes >= 2)
                        {
                            result = false;
                            if (ScheduleType)
                            {
                                ModelState.AddModelError("NextUpdateSchedule", StringLocalizer.getString("SDE_NEXT_UPDATE_SCHEDULED"));
                            }
                            else
                            {
                                ModelState.AddModelError("NextAuditSchedule", StringLocalizer.getString("SDE_NEXT_AUDIT_SCHEDULED"));
                            }
                        }
                    }
                }
                else
                {
                    DateTime prevPolicySchedule = iPasswordPolicy.GetDateScheduled(PolicyID, ScheduleType);
                    DateTime dtScheduledTime = DateTime.ParseExact(prevPolicySchedule.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
                    if (dtScheduledTime.CompareTo(dtSchedulePicked) > 0 || dtSchedulePicked.CompareTo(dtServerTime) < 0)//w.r.t ie br fix added dtSchedulePicked.CompareTo(dtServerTime) < 0 condition
                    {
                        if (dtSchedulePicked.CompareTo(dtServerTime) < 0)
                        {
                            if (dtServerTime.Subtract(dtSchedulePicked).TotalMinutes >= 2)
                            {
                                result = false;
                            }
                        }
                    }
                }
            }
            catch (FormatException)
            {
                result = false;
            }
            return result;
        }

        // GET: Result
        public ActionResult FilteredResults(int filter , int failureFilter)
        {
            // Peek keeps the policy id in TempData, so later requests for results can still read
            // it.
            policyId = Convert.ToInt32(TempData.Peek("PasswordPolicyId"));
            PolicyResultFilterOptions filterOption = new PolicyResultFilterOptions(filter, failureFilter);
            List<PWPrinterDetails> details = new List<PWPrinterDetails>();
            // get status of passwords for policy
            PasswordPolicyResult model = iPasswordPolicy.GetPasswordPolicyFilteredResults(policyId, filter);
            model.Results = iPasswordPolicy.GetPasswordPolicyEnforcementResults(policyId, filter);
            details = model.Results.lstPrinterDetails;
            // load failure reasons in TempData if current filter is Failure (third filter under policy results).
            if (failureFilter == Convert.ToInt32(PolicyResultFilter.Failure))
            {
                List<String> failureReasons = new List<string>();
                foreach (var printerDetail in details)
                {
                    string reason = iPasswordPolicy.GetPWPrinterStatus(Convert.ToInt32(printerDetail.PrinterID));
                    failureReasons.Add(reason);
                }
                var reasons = from reason in failureReasons
                            select new SelectListItem
                            {
                                Text = reason,
                                Value = reason.Trim().GetHashCode().ToString()
                            };
                TempData["FailureReasons"] = reasons;
            }
            
            return this.PartialView("../../Password/Policy/_PWResultDetails", model);

        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetFailureReasons()
        {
            // Indexing TempData marks the entry for removal, so the reasons can be fetched once
            // after each Failure-filtered request.
            return this.Json(TempData["FailureReasons"]);
        }

        // GET: Result
        public ActionResult Result()
        {
            policyId = Convert.ToInt32(TempData.Peek("PasswordPolicyId"));
            PasswordPolicyResult model = iPasswordPolicy.GetPasswordPolicyProgress(policyId);
            model.PasswordPolicy = iPasswordPolicy.GetPolicyById(policyId);
            // When the progress record has no dates, the policy's update times are used if the
            // update start time is set; otherwise the audit times are used.
            model.StartDate = string.IsNullOrEmpty(model.StartDate) ? (!model.PasswordPolicy.StartTimeUpdate.HasValue ? Convert.ToString(model.PasswordPolicy.StartTimeAudit) : Convert.ToString(model.PasswordPolicy.StartTimeUpdate)) : Convert.ToString(model.StartDate);
            model.EndDate = string.IsNullOrEmpty(model.EndDate) ? (!model.PasswordPolicy.StartTimeUpdate.HasValue ? Convert.ToString(model.PasswordPolicy.EndTimeAudit) : Convert.ToString(model.PasswordPolicy.EndTimeUpdate)) : Convert.ToString(model.EndDate);

            // A run that has started but has no printer rows is flagged as an empty group for the
            // view.
            if (!string.IsNullOrEmpty(model.StartDate) && model.Results.lstPrinterDetails.Count == 0)
            {
                TempData["IsEmptygroup"] = true;
            }
            else
            {
                TempData["IsEmptygroup"] = false;
            }
            return View("../../Password/Policy/_PWResult", model);
        }

        #region Helper Methods

        private void Populate()
        {
            IList<PasswordPolicy.DataSourcePassword> lstPrinterIdEnumItems = GetPrinterIdModeIEnum();
            IList<PasswordPolicy.DataSourcePassword> lstAllString = GetAllStringList();
            IList<PasswordPolicy.DataSourcePassword> lstIPV4String = GetIPV4StringList();
            IList<PasswordPolicy.DataSourcePassword> lstIPV6String = GetIPV6StringList();
            IList<PasswordPolicy.DataSourcePassword> lstDNSString = GetDNSStringList();
            ViewData["PrinterIdMode"] = lstPrinterIdEnumItems;
            ViewData["AllString"] = lstAllString;
            ViewData["IPV4String"] = lstIPV4String;
            ViewData["IPV6String"] = lstIPV6String;
            ViewData["DNSString"] = lstDNSString;
            // The label shown is the IPv4 address, but the value is Host_Name, so what is
            // displayed and what is posted differ.
            PasswordPolicy.DataSourcePassword defaultPrinterIdMode = new PasswordPolicy.DataSourcePassword() { Text = StringLocalizer.getString("SDE_IPV4_ADDRESS"), Value = Convert.ToInt32(PasswordEnums.PrinterIdType.Host_Name).ToString() };
            PasswordPolicy.DataSourcePassword defaultDevicesModeValue = new PasswordPolicy.DataSourcePassword() { Text = "", Value = "0" };
            ViewData["defaultPrinterIdMode"] = defaultPrinterIdMode;
            ViewData["defaultDevicesValue"] = defaultDevicesModeValue;
        }

        /// <summary>
        /// This method is used to display the PrinterIdMode dropdown items.Also it is used in the partialviews Update method, so passing nothing is there.
        /// </summary>
        public IList<PasswordPolicy.DataSourcePassword> GetPrinterIdModeIEnum()
        {
            List<PasswordPolicy.DataSourcePassword> printerIdModes = new List<PasswordPolicy.DataSourcePassword>();
            printerIdModes.Add(new Models.PasswordPolicy.DataSourcePassword() { Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.PrinterIdType), (int)PasswordEnums.PrinterIdType.DNS), Value = ((int)PasswordEnums.PrinterIdType.DNS).ToString() });
            printerIdModes.Add(new Models.PasswordPolicy.DataSourcePassword() { Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.PrinterIdType), (int)PasswordEnums.PrinterIdType.Host_Name), Value = ((int)PasswordEnums.PrinterIdType.Host_Name).ToString() });
            printerIdModes.Add(new Models.PasswordPolicy.DataSourcePassword() { Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.PrinterIdType), (int)PasswordEnums.PrinterIdType.Serial_Number), Value = ((int)PasswordEnums.PrinterIdType.Serial_Number).ToString() });
            printerIdModes.Add(new Models.PasswordPolicy.DataSourcePassword() { Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.PrinterIdType), (int)PasswordEnums.PrinterIdType.IPv4), Value = ((int)PasswordEnums.PrinterIdType.IPv4).ToString() });
            printerIdModes.Add(new Models.PasswordPolicy.DataSourcePassword() { Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.PrinterIdType), (int)PasswordEnums.PrinterIdType.IPv6), Value = ((int)PasswordEnums.PrinterIdType.IPv6).ToString() });
            return printerIdModes;
        }

        public IList<PasswordPolicy.DataSourcePassword> GetAllStringList()
        {
            List<PasswordPolicy.DataSourcePassword> allStrings = new List<PasswordPolicy.DataSourcePassword>();
            allStrings.Add(new Models.PasswordPolicy.DataSourcePassword()
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.PrinterIdType), (int)PasswordEnums.PrinterIdType.DNS),
                Value = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PasswordEnums.PrinterIdType), (int)PasswordEnums.PrinterIdType.DNS)
            });
            return allStrings;
        }

        public List<PasswordPolicy.DataSourcePassword> GetIPV4StringList()
        {
            List<String> lstIPV4Printers = iPasswordPolicy.GetIPV4Printers();
            List<PasswordPolicy.DataSourcePassword> ipv4Strings = new List<PasswordPolicy.DataSourcePassword>();
            foreach (String item in lstIPV4Printers)
            {
                ipv4Strings.Add(new PasswordPolicy.DataSourcePassword() { Text = item, Value = item });
            }
            return ipv4Strings;
        }


        public IList<PasswordPolicy.DataSourcePassword> GetIPV6StringList()
        {
            List<String> lstIPV6Printers = iPasswordPolicy.GetIPV6Printers();
            List<PasswordPolicy.DataSourcePassword> ipv4Strings = new List<PasswordPolicy.DataSourcePassword>();
            foreach (String item in lstIPV6Printers)
            {
                ipv4Strings.Add(new PasswordPolicy.DataSourcePassword() { Text = item, Value = item });
            }
            return ipv4Strings;
        }


        public IList<PasswordPolicy.DataSourcePassword> GetDNSStringList()
        {
            List<String> lstDNSPrinters = iPasswordPolicy.GetDNSPrinters();
            List<PasswordPolicy.DataSourcePassword> dnsStrings = new List<PasswordPolicy.DataSourcePassword>();
            foreach (String item in lstDNSPrinters)
            {
                dnsStrings.Add(new PasswordPolicy.DataSourcePassword() { Text = item, Value = item });
            }
            return dnsStrings;
        }


        // Downloads CSV template for Upload
        public FileResult DownloadPasswordTemplate()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0},", StringLocalizer.getString("SDE_PASSWORD"));
            sb.AppendFormat("{0},", StringLocalizer.getString("SDE_SERIAL_NUMBER"));
            sb.AppendFormat("{0}", StringLocalizer.getString("SDE_MAC_ADDRESS"));
            // If the localized header fails the CSV check, a fixed English header with the same
            // three columns is sent instead.
            if(SecurityCommon.ValidateRequestData(sb.ToString(),SecurityCommon.ObjectDataType.csvFile)==true)
            return File(new UTF8Encoding().GetBytes(sb.ToString()), "text/csv", "DevicePassword.csv");
            else
                return File(new UTF8Encoding().GetBytes("Password,Serial Number,MAC Address"), "text/csv", "DevicePassword.csv");
        }
        #endregion


        /// <summary>
        /// Controller method to get printers filtered/paginated by group identifier 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="groups">List of group identifier</param>
        /// <returns>Printer information</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetPrinters([DataSourceRequest]
            [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest request, List<int> groups, int policyId)
        {
            var data = iPasswordPolicy.GetPrinters(groups, policyId);

            DataSourceResult result = data.ToDataSourceResult(request);
            var jsonData = Json(result, JsonRequestBehavior.AllowGet);
            // The printer list can exceed the default JSON length limit, so the limit is raised to
            // the maximum.
            jsonData.MaxJsonLength = int.MaxValue;
            return jsonData;
        }
    }
}
