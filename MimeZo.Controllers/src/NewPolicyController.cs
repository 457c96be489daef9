using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using MimeZo.Domain;
using MimeZo.Domain.Devices;
using MimeZo.Logging;
using MimeZo.Models;
using MimeZo.Models.Devices;
using MimeZo.SecurityProvider;
using Interval = MimeZo.Models.Interval;
using MimeZo.Domain.Interfaces;
using MimeZo.Domain.Interfaces.Devices;
using MimeZo.Controllers.Filters;
using MimeZo.Internationalization;

namespace MimeZo.Controllers
{
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Configuration Set Admin, CWW Users")]
    [LicenseRequiredFilter]
    public class NewPolicyController : DMBaseController
    {
        private IPolicy iPolicy;
        int policyId;
        private IGroup iGroup;

        /// <summary>
        /// The constructor runs on every request. It loads groups and dropdown lists into ViewData
        /// before any action runs, so each action pays for these lookups.
        /// </summary>
        public NewPolicyController()
        {
            iPolicy = new PolicyManager();

            PopulateGroups();
            Populate();
          
        }
        private List<MimeZo.Models.Devices.Group> PopulateGroups()
        {
            iGroup = new MimeZo.Domain.Devices.Group();
            var groups = iGroup.GetAll();
            this.ViewData["Groups"] = groups;
            // The group list must hold at least one group, because First throws on an empty
            // sequence.
            this.ViewData["defaultGroup"] = (MimeZo.Models.Devices.Group)groups.First();
            return groups;
        }
        private void Populate()
        {

             IList<Models.Devices.DataSource> variable = iPolicy.UtilGetDropListCollection(enumUtilMode.POLICY_VARIABLE);
             IList<Models.Devices.DataSource> conditionString = iPolicy.UtilGetDropListCollection(enumUtilMode.POLICY_CONDITIONSTRING);
             IList<Models.Devices.DataSource> defaultedString = iPolicy.UtilGetDropListCollection(enumUtilMode.POLICY_DEFAULTEDSTRING);
             IList<Models.Devices.DataSource> numbersString = iPolicy.UtilGetDropListCollection(enumUtilMode.POLICY_NUMBERSSTRING);
             IList<Models.Devices.DataSource> opString = iPolicy.UtilGetDropListCollection(enumUtilMode.POLICY_OPSTRING);
             IList<Models.Devices.DataSource> leftString = iPolicy.UtilGetDropListCollection(enumUtilMode.POLICY_LEFTSTRING);
             IList<Models.Devices.DataSource> rightString = iPolicy.UtilGetDropListCollection(enumUtilMode.POLICY_RIGHTSTRING);

            // The default operator and variable are fixed values rather than database rows. The
            // variable's Value "750" is the same value that Filter_Create and Filter_Update test
            // for.
            Models.Devices.DataSource DefaultedOperator = new Models.Devices.DataSource() { Text = " ", Value = "5" };
            Models.Devices.DataSource DefaultedVariable = new Models.Devices.DataSource() { Text = StringLocalizer.getString("SDE_DUPLEX_PERCENTAGE"), Value = "750" };

             this.ViewData["Variable"] = variable;
             this.ViewData["Operator"] = opString;
             this.ViewData["ConditionString"] = conditionString;
             this.ViewData["NumbersString"] = numbersString;
             this.ViewData["DefaultedString"] = defaultedString;
             this.ViewData["Left"] = leftString;
             this.ViewData["Right"] = rightString;
             this.ViewData["defaultVariable"] = DefaultedVariable;
             this.ViewData["defaultOperator"] = DefaultedOperator;

             // Each of these drop lists must return at least one item, or First throws while the
             // controller is being constructed.
             this.ViewData["defaultCondition"] = (Models.Devices.DataSource)conditionString.First();
             this.ViewData["defaultNumbers"] = (Models.Devices.DataSource)numbersString.First();
             this.ViewData["Defaulted"] = (Models.Devices.DataSource)defaultedString.First();
             this.ViewData["defaultLeft"] = (Models.Devices.DataSource)leftString.First();
             this.ViewData["defaultRight"] = (Models.Devices.DataSource)rightString.First();

        }
        public ActionResult NewPolicy()
        {
            ViewBag.Edit = "False";
            ViewBag.IntervalType = (int)Interval.DAILY;
            ViewBag.TotalConfigSet = GetConfigSetCount(); 
            ViewBag.ComplianceThresholdRanges = GetPolicyComplianceThresholdRanges();

            // A new policy starts disabled, bound to groups, and scheduled one hour from now, with
            // group 3 preselected. ScheduleTime uses the sortable "s" format so the date picker
            // can parse it.
            Policy policy = new Policy();
            policy.BindPolicyWithGroups = true;
            policy.IgnoreNonCompliantSettings = false;
            // DateTime.Now is read twice, so ScheduleTimeInDate and ScheduleTime can differ by the
            // time between the two calls.
            policy.ScheduleTimeInDate = DateTime.Now.AddHours(1);
            policy.Enabled = false;
            policy.ScheduleTime = DateTime.Now.AddHours(1).ToString("s", CultureInfo.InvariantCulture);
            policy.DefaultType = 0;
            iGroup = new MimeZo.Domain.Devices.Group();
            ViewBag.GroupList = iGroup.GetAll();
            policy.PolicyGroupsList = new List<int>();
            policy.PolicyGroupsList.Add(3);

            return View("../../Devices/Policy/NewPolicy", policy);
        }
        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult Save([Bind(Exclude = "Taskorder,Rebootable,Taskorder,OnDiscover")] MimeZo.Models.Policy model)
        {
            // ScheduleTime must match DateTimePickerFormat exactly, or ParseExact throws a
            // FormatException that this action does not catch. The parsed value replaces whatever
            // ScheduleTimeInDate was posted, so every later schedule check uses the string the
            // picker sent.
            var customScheduleTime = DateTime.ParseExact(model.ScheduleTime, model.DateTimePickerFormat, CultureInfo.InvariantCulture);
            model.ScheduleTimeInDate = customScheduleTime;
            bool isAllValid = true;
            // if the Printer's Expression or Group selected is empty we don't need the action selected
            if (model.IsEmptyGroup)
            {
                model.selectedPrinters = string.Empty;

            }
            // These fields only apply to certain email settings. Removing their ModelState entries
            // stops their required-field errors from blocking a save when they are not used.
            if (!model.EmailNotificationEnabled || model.AutomaticSubject != (int)NotificationSubject.Custom)
            {
                ModelState.Remove("CustomSubject");
            }
            if (!model.EmailNotificationEnabled || model.CustomBodyType != (int)EmailCustomNoteType.CustomNote)
            {
                ModelState.Remove("CustomBodyText");
            }
            // A VERIFY_NODELETE policy needs no configuration sets, so their validation is
            // dropped.
            if (model.Type == Convert.ToInt32(ConfigPolicyAction.VERIFY_NODELETE))
            {
                ModelState.Remove("PolicyConfigSets");
            }
            if (!model.EmailNotificationEnabled)
            {
                ModelState.Remove("ResultTypeInclusion");
            }
            //If there is a Validation Error
            if (!ModelState.IsValid)
            {
                isAllValid = false;
            }
            // The name must be unique only for DefaultType 0. For other types the name is not
            // checked here.
            if (model.DefaultType == 0 && !IsValidPolicyName(model.PolicyName, model.PolicyID))
            {
                ModelState.AddModelError("PolicyName", StringLocalizer.getString("SDE_POLICY_NAME_ALREADY"));
                isAllValid = false;
            }

            if (model.Enabled)
            {
                // ONCE policies skip the future-time check. Enabled repeating policies must not
                // start in the past, allowing the two-minute grace.
                if (model.IntervalType != (int)Models.Interval.ONCE)
                {
                    if (!ValidateScheduleTime(model.PolicyID, model.ScheduleTimeInDate))
                    {
                        ModelState.AddModelError("ScheduleTime", StringLocalizer.getString("SDE_NEXT_SCHEDULED_DATETIME"));
                        isAllValid = false;
                    }
                }
            }

            if (model.EmailNotificationEnabled)
            {
                if (string.IsNullOrWhiteSpace(model.EmailAddresses))
                {
                    ModelState.AddModelError("EmailAddresses", StringLocalizer.getString("SDE_RECIPIENT_LIST_CANNOT"));
                    isAllValid = false;
                }
            }

            if (model.DefaultType == 0)
            {
                // Devices are required only when neither groups (with binding on) nor printers
                // (with binding off) were given. Even then, any expression filter rows satisfy the
                // requirement.
                if ((model.BindPolicyWithGroups && model.PolicyGroupsList == null) || (!model.BindPolicyWithGroups && model.selectedPrinters == null && !model.IsEmptyGroup))
                {
                    if (model.PrinterExpressionGroupFilter == null)
                    {
                        ModelState.AddModelError("DevicesToApply", StringLocalizer.getString("SDE_DEVICE_EXPRESSIONS_DEVICE"));
                        isAllValid = false;
                    }
                }
            }
            else
            {
                // Non-default policy types must always be bound to at least one group.
                if (model.PolicyGroupsList == null)
                {
                    ModelState.AddModelError("DevicesToApply", StringLocalizer.getString("SDE_DEVICE_GROUPS_MUST"));
                    isAllValid = false;
                }

            }
            // For Parenthesis
            int openingParen = 0;
            int closingParen = 0;
            if (model.PrinterExpressionGroupFilter != null)
            {
                foreach (GroupFilter item in model.PrinterExpressionGroupFilter)
                {
                    // Each paren dropdown value is a count of parentheses, not a flag, so two "(("
                    // on one row add 2.
                    openingParen += Convert.ToInt32(item.LeftParens.Value);
                    closingParen += Convert.ToInt32(item.RightParens.Value);

                }
            }
            if (openingParen != closingParen)
            {
                ModelState.AddModelError("DevicesToApply", StringLocalizer.getString("SDE_PARENTHESIS_MISMATCH_EXPRESSION"));
                isAllValid = false;
            }

           // Save the Policy
            if (isAllValid)
            {
                // The result options are fixed on every save, whatever was posted. TurnAroundTime
                // is always off.
                model.User = User.Identity.Name;
                model.PolicyResultOption.Success = true;
                model.PolicyResultOption.OldNewValue = true;
                model.PolicyResultOption.LastAttemptTimeStamp = true;
                model.PolicyResultOption.ComplianceLevel = true;
                model.PolicyResultOption.TurnAroundTime = false;

                // Groups count as enabled only when group binding is on and groups were posted. A
                // filter counts as enabled for selected printers, or whenever expression rows
                // exist, even alongside groups.
                model.GroupsEnabled = model.BindPolicyWithGroups && model.PolicyGroupsList != null;
                model.FilterEnabled = (!model.BindPolicyWithGroups && model.selectedPrinters != null) ||  model.PrinterExpressionGroupFilter!=null;

                // Only enabled, repeating policies are scheduled. ONCE or disabled policies are
                // not, unless DefaultType is 1, which forces scheduling below.
                if (model.Enabled && model.IntervalType != (int)Models.Interval.ONCE)
                {
                    model.Scheduled = true;
                }
                else
                {
                    model.Scheduled = false;
                }
                if (model.DefaultType == 1)
                {
                    model.Scheduled = true;
                }

                int retVal = iPolicy.Save(model);
                
                //logging the action made by users
                string uName = Request.ServerVariables["REMOTE_USER"];
                // The IPv6 loopback "::1" is logged as "localhost" so that local access reads
                // consistently in the audit log.
                string machineName = Request.UserHostAddress == "::1" ? "localhost" : Request.UserHostAddress;
                int userNameSource = 0;

                // AUDIT CHANGES : if the web app is running locally then the UserHostAddress value will be either ::1 or localhost
                model.CustomBodyText = HttpUtility.JavaScriptStringEncode(model.CustomBodyText);
                // The audit log records the user source as 1 for a local request and 2 for any
                // other.
                if (Request.UserHostAddress == "::1" || Request.UserHostAddress == "localhost")
                {
                    userNameSource = 1; // 1 = local
                }
                else
                {
                    userNameSource = 2; //2 = ad
                }
                string policyStack = StringLocalizer.getString("SDE_CONFIGURATION_POLICY_EDITED");
                // An empty OldPolicyName marks a new policy. The audit call then receives the name
                // in the old-name slot and an empty new name, along with the "created" text
                // instead of "edited".
                if (string.IsNullOrEmpty(model.OldPolicyName))
                {
                    model.OldPolicyName = model.PolicyName;
                    model.PolicyName = string.Empty;
                    policyStack = StringLocalizer.getString("SDE_CONFIGURATION_POLICY_CREATED");
                }

                // The audit entry is written before retVal is checked. It is therefore also
                // written when Save returns 1 or 2.
                iPolicy.LogPolicyChanges(userNameSource, uName, machineName, model.PolicyName, model.OldPolicyName, policyStack);

                // 1 means the combined filter expressions were too long to store, 2 means the save
                // failed, and any other value is success.
                if (retVal == 1)
                {
                    ModelState.AddModelError("DevicesToApply", StringLocalizer.getString("SDE_LENGTH_ALL_EXPRESSIONS"));
                    isAllValid = false;
                }
                else if (retVal == 2)
                {
                    ModelState.AddModelError("PolicyName", StringLocalizer.getString("SDE_ERROR_SAVING_POLICY"));
                    isAllValid = false;

                }
                else
                {
                    return Json(new { Success = true });
                }
            }

            //errors to modelstate if there or not for the case the client Side validate plugs the layout off...
            var errorList = ModelState.Where(modelStateItem => modelStateItem.Value.Errors.Count > 0)
                                   .Select(modelStateItem => new { Key = modelStateItem.Key, Message = modelStateItem.Value.Errors[0].ErrorMessage });

            return Json(new { Errors = errorList });

        }
        public bool ValidateScheduleTime(int PolicyID, DateTime ScheduleTime)
        {
            var IsValid = true;
            // Formatting to minutes and parsing back drops seconds and milliseconds. 10:04:59 and
            // 10:04:00 therefore compare as equal.
            var convertedParsedScheduleTime = DateTime.ParseExact(ScheduleTime.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
            var serverDateTime = DateTime.Now;
            var convertedParsedcurrentTime = DateTime.ParseExact(serverDateTime.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);


            // Both times were cut to whole minutes above by formatting to "MM/dd/yyyy HH:mm" and
            // parsing back, so seconds never decide the outcome. A new policy (ID 0), or any time
            // already in the past, is rejected only when it lies two or more minutes before now.
            // For example, with now at 10:05, 10:04 passes (1 minute) and 10:03 fails (2 minutes).
            if (PolicyID == 0 || (convertedParsedScheduleTime.CompareTo(convertedParsedcurrentTime) < 0))
            {
                if (convertedParsedScheduleTime.CompareTo(convertedParsedcurrentTime) < 0)
                {
                    if (convertedParsedcurrentTime.Subtract(convertedParsedScheduleTime).TotalMinutes < 2)
                    {
                    }
                    else
                    {
                        IsValid = false;
                        ModelState.AddModelError("ScheduleTime", StringLocalizer.getString("SDE_NEXT_AUDIT_SCHEDULED"));
                    }
                }
            }
            else
            {
                // This branch is an existing policy with a time not in the past, so it is compared
                // with the stored schedule. Moving it earlier than the stored time still passes as
                // long as it is not two or more minutes in the past.
                var oldDateTime = iPolicy.GetDateScheduled(PolicyID);

                //convert old date time 
                var convertedOldScheduleTime = DateTime.ParseExact(oldDateTime.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);


                // Unlike the new-policy branch, a failure here adds no model error. Save then
                // reports it under ScheduleTime with its own message.
                if ((convertedOldScheduleTime.CompareTo(convertedParsedScheduleTime) > 0) || (convertedParsedScheduleTime.CompareTo(convertedParsedcurrentTime) < 0))
                {
                    if (convertedParsedScheduleTime.CompareTo(convertedParsedcurrentTime) < 0)
                    {
                        if (convertedParsedcurrentTime.Subtract(convertedParsedScheduleTime).TotalMinutes < 2)
                        {
                        }
                        else
                        {
                            IsValid = false;
                        }
                    }
                }
            }

            return IsValid;

        }

        public bool ValidateScheduleTimewithformat(int PolicyID, string ScheduleTime, string Format)
        {
            var IsValid = true;
            try
            {
                DateTime convertedParsedScheduleTime = DateTime.ParseExact(ScheduleTime, Format, CultureInfo.InvariantCulture);
                DateTime serverDateTime = DateTime.Now;
                DateTime convertedParsedcurrentTime = DateTime.ParseExact(serverDateTime.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
                // This repeats ValidateScheduleTime, except that the time comes as a string in the
                // given Format. A string that does not match the format makes the method return
                // false instead of throwing.
                if (PolicyID == 0 || (convertedParsedScheduleTime.CompareTo(convertedParsedcurrentTime) < 0))
                {
                    if (convertedParsedScheduleTime.CompareTo(convertedParsedcurrentTime) < 0)
                    {
                        if (convertedParsedcurrentTime.Subtract(convertedParsedScheduleTime).TotalMinutes < 2)
                        {

                        }
                        else
                        {
                            IsValid = false;
                            ModelState.AddModelError("ScheduleTime", StringLocalizer.getString("SDE_NEXT_AUDIT_SCHEDULED"));
                        }
                    }
                }
                else
                {

                    var oldDateTime = iPolicy.GetDateScheduled(PolicyID);

                    //convert old date time 
                    var convertedOldScheduleTime = DateTime.ParseExact(oldDateTime.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);

                    if ((convertedOldScheduleTime.CompareTo(convertedParsedScheduleTime) > 0) || (convertedParsedScheduleTime.CompareTo(convertedParsedcurrentTime) < 0))
                    {
                        if (convertedParsedScheduleTime.CompareTo(convertedParsedcurrentTime) < 0)
                        {
                            if (convertedParsedcurrentTime.Subtract(convertedParsedScheduleTime).TotalMinutes < 2)
                            {

                            }
                            else
                            {

                                IsValid = false;
                            }
                        }
                    }
                }
            }
            catch (FormatException)
            {
                IsValid = false;
            }
            return IsValid;
        }

        /// <summary>
        /// Check the name of the policy already exists
        /// </summary>
        /// <param name="policyName"> If policyID is unknown, string.Empty should be specified</param>
        /// <param name="policyID">In Creation time policy id will pass 0</param>
        public bool IsValidPolicyName(string policyName, int policyID)
        {
            return iPolicy.IsValidName(policyName, policyID);
        }
        [HttpGet]
        public ActionResult EditPolicy()
        {
            policyId = Convert.ToInt32(TempData["PolicyId"]);
            ViewBag.Edit = "True";
            ViewBag.ComplianceThresholdRanges = GetPolicyComplianceThresholdRanges();
            Policy policies = iPolicy.GetPolicyById(policyId);
            ViewBag.IntervalType = (int)policies.IntervalType;
            // The stored schedule is reformatted to the sortable "s" pattern, the same pattern
            // NewPolicy uses, for the picker.
            string scheduleTime = policies.ScheduleTimeInDate.ToString("s", CultureInfo.InvariantCulture);
            policies.ScheduleTime = scheduleTime;

            // DefaultType 0 policies use the full editor. Every other type opens the basic edit
            // view.
            if (policies.DefaultType == 0)
            {
                return View("../../Devices/Policy/NewPolicy", policies);

            }
            else
            {
                return View("../../Devices/Policy/EditBasicPolicy", policies);
            }
        }
        public ActionResult Result()
        {

            // Peek keeps PolicyId in TempData, so later FilteredResults and result requests can
            // read it again. EditPolicy reads it with the indexer, which marks it for removal.
            policyId = Convert.ToInt32(TempData.Peek("PolicyId"));
            PolicyResult retVal = iPolicy.GetPolicyProgress(policyId);


            //pass Failue reasons to view
            if (!string.IsNullOrEmpty(retVal.StartDate) && retVal.Results.lstPrinterDetails.Count == 0)
            {
                TempData["IsEmptygroup"] = true;
            }
            else
            {
                TempData["IsEmptygroup"] = false;
            }

            if (retVal != null && !retVal.PolicyResultOption.Success)
            {
                // Reasons are gathered from every device property, with duplicates removed. Text
                // keeps the raw reason, while Value is the hash of the trimmed text, so the filter
                // sends a number instead of the string.
                var FailureReasons = retVal.Results.lstPrinterDetails
                                                        .SelectMany(printer => printer.Features)
                                                        .SelectMany(feature => feature.SubFeatures)
                                                        .SelectMany(props => props.DeviceProperties)
                                                        .Select(dp => dp.ResponseStatus)
                                                        .Distinct()
                                                        .Select
                                                         (reason => new SelectListItem
                                                         {
                                                             Text = reason.ToString(),
                                                             Value = reason.Trim().GetHashCode().ToString()
                                                         }
                                                         );
                // The query is deferred. It is enumerated only when GetFailureReasons serializes
                // it from TempData on a later request.
                TempData["FailureReasons"] = FailureReasons;
            }

            return PartialView("../../Devices/Policy/PolicyResult", retVal);
        }
        public ActionResult FilteredResults(int filter, int failureFilter)
        {

            policyId = Convert.ToInt32(TempData.Peek("PolicyId"));
            PolicyResult retVal = null;
            PolicyResultFilterOptions filterOptions = new PolicyResultFilterOptions(filter, failureFilter);
            retVal = iPolicy.GetPolicyResults(policyId, filterOptions);

            //Populate Failure reasons only if Failed filter is chosen
            if (filterOptions.ResultFilter == PolicyResultFilter.Failed)
            {
                var FailureReasons = retVal.Results.lstPrinterDetails
                                                        .SelectMany(printer => printer.Features)
                                                        .SelectMany(feature => feature.SubFeatures)
                                                        .SelectMany(props => props.DeviceProperties)
                                                        .Select(dp => dp.ResponseStatus)
                                                        .Distinct()
                                                        .Select
                                                         (reason => new SelectListItem
                                                         {
                                                             Text = reason.ToString(),
                                                             Value = reason.Trim().GetHashCode().ToString()
                                                         }
                                                         );
                TempData["FailureReasons"] = FailureReasons;
            }

            return PartialView("../../Devices/Policy/_ResultDetails", retVal);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetFailureReasons()
        {
            // TempData is read with the indexer, so the stored reasons are gone after this request
            // unless they are stored again.
            return Json(TempData["FailureReasons"]);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetInterval()
        {
            var values = from int value in Enum.GetValues(typeof(Interval))
                         select new SelectListItem()
                         {
                             Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(Interval), value),
                             Value = value.ToString()
                         };
            return Json(values);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetNotificationSubjectType()
        {
            var values = from int value in Enum.GetValues(typeof(NotificationSubject))
                         select new SelectListItem()
                         {
                             Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(NotificationSubject), value),
                             Value = value.ToString()
                         };
            return Json(values);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetCustomBodyType()
        {
            var values = from int value in Enum.GetValues(typeof(EmailCustomNoteType))
                         select new SelectListItem()
                         {
                             Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(EmailCustomNoteType), value),
                             Value = value.ToString()
                         };
            return Json(values);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetEmailNotificationResultTypeInclusion()
        {
            var values = from int value in Enum.GetValues(typeof(EmailNotificationResultTypeInclusion))
                         select new SelectListItem()
                         {
                             Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(EmailNotificationResultTypeInclusion), value),
                             Value = value.ToString()
                         };
            return Json(values);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetEmailNotificationAttachmentFormat()
        {
            var values = from int value in Enum.GetValues(typeof(EmailNotificationAttachmentFormat))
                         select new SelectListItem()
                         {
                             Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(EmailNotificationAttachmentFormat), value),
                             Value = value.ToString()
                         };

            return Json(values);
        }


        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetAllConfigSet()
        {
            var configs = new List<PolicyConfigurationSets>();
            var value = from PolicyConfigurationSets value1 in iPolicy.GetAllConfigSet()
                        select new SelectListItem()
                        {
                            // Built-in configuration sets (ConfigSetType 1) store a resource key
                            // as their name, which is localized. Other sets show the name exactly
                            // as stored.
                            Text = value1.ConfigSetType == 1 ? StringLocalizer.getString(value1.ConfigSetName.ToString()) : value1.ConfigSetName.ToString(),
                            Value = value1.id.ToString()
                        };

            return Json(value, JsonRequestBehavior.AllowGet);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetAllLanguage()
        {

            var Langlist = new List<LanguageID>();
            var value = from LanguageID value1 in iPolicy.GetAllLanguages()
                        select new SelectListItem()
                        {
                            // The language list shows the localized language name and posts the
                            // culture code. GetDashbordReport*Data later cuts that code to its
                            // first two characters.
                            Text = StringLocalizer.getString(value1.le_String),
                            Value = value1.le_Culture
                        };

            return Json(value, JsonRequestBehavior.AllowGet);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetRowGrouping(string GraphType)
        {
            // Configuration reports can group by policy, device or setting. Security-monitor
            // graphs group by incident in place of setting, and other graph types offer only
            // policy and device.
            var values = from value in new List<Tuple<int, string>>() { Tuple.Create<int, string>(1, "SDE_BY_POLICY"), Tuple.Create<int, string>(2, "SDE_BY_DEVICE"), Tuple.Create<int, string>(3, "SDE_BY_SETTING") }
                         select new SelectListItem()
                         {
                             Text = StringLocalizer.getString(value.Item2),
                             Value = value.Item1.ToString()
                         };
            var certValues = from value in new List<Tuple<int, string>>() { Tuple.Create<int, string>(1, "SDE_BY_POLICY"), Tuple.Create<int, string>(2, "SDE_BY_DEVICE") }
                             select new SelectListItem()
                             {
                                 Text = StringLocalizer.getString(value.Item2),
                                 Value = value.Item1.ToString()
                             };
            if (GraphType == "Config")
            {
                return Json(values, JsonRequestBehavior.AllowGet);
            }
            if (GraphType == "McAfeeSecMonPolicy" || GraphType == "AuditLogSecMonPolicy")
            {
                var mcafeeSecValues = from value in new List<Tuple<int, string>>() { Tuple.Create<int, string>(1, "SDE_BY_POLICY"), Tuple.Create<int, string>(2, "SDE_BY_DEVICE"), Tuple.Create<int, string>(3, "SDE_BY_INCIDENT1") }
                                      select new SelectListItem()
                                      {
                                          Text = StringLocalizer.getString(value.Item2),
                                          Value = value.Item1.ToString()
                                      };
                return Json(mcafeeSecValues, JsonRequestBehavior.AllowGet);
            }

            else
            {
                return Json(certValues, JsonRequestBehavior.AllowGet);
            }


        }

        /// <summary>
        /// To get Dashboard report information CSV data
        /// </summary>
        public StringReader GetDashbordReportCSVData([Bind(Include = "AvailableFields,IncludedFields,FieldsIncluded,RowGrouping,DownloadFormat,DownloadReportLanguage,GraphType,isOutOfCompliantGraph,StartDateTime,EndDateTime,IsTrendGraph,TrendHistoryType,DaysInterval,DaysIntervalType")] ReportDownload model)
        {
            StringWriter writer = new StringWriter();
            DataTable resultTable = new DataTable();
            string columns = model.FieldsIncluded;
            resultTable = iPolicy.GetDashbordReport(model);

            // For certificate reports grouped by device (RowGrouping 2), SDE_RESULT holds a
            // numeric status that is replaced with its localized text. Empty or null results
            // become an empty string.
            if (model.GraphType == "Cert" && Convert.ToInt16(model.RowGrouping) == 2)
            {
                foreach (DataRow row in resultTable.Rows)
                {
                    row["SDE_RESULT"] = row["SDE_RESULT"].ToString() != "" ? GetStatusStringEnum(Convert.ToInt16(row["SDE_RESULT"])) : string.Empty;
                }

            }

            string[] columnStringsArray = columns.Split(',');

            //For Report Language
            string reportLang = model.DownloadReportLanguage.Substring(0, 2);

            DataView view = new DataView(resultTable);


            // ToTable keeps only the requested columns. Each name in FieldsIncluded must exist in
            // the report table, or ToTable throws.
            DataTable reportTable = view.ToTable(false, columnStringsArray);
            // SetColumnsOrder keeps the column order the user picked, so headers and values line
            // up.
            reportTable.SetColumnsOrder(columnStringsArray);

            foreach (var item in reportTable.Columns)
            {
                // Headers are localized for the report language and then HTML-decoded, because
                // localized strings may carry entities. Each header is followed by a comma,
                // including the last one.
                writer.Write(HttpUtility.HtmlDecode(StringLocalizer.getString(reportLang, item.ToString())) + ",");
            }
            writer.Write(writer.NewLine);
            foreach (DataRow row in reportTable.Rows)
            {
                for (int i = 0; i < reportTable.Columns.Count; i++)
                {
                    string data = row[i].ToString();
                    if (i == 0)
                    {
                        if (model.GraphType == "Config" || model.GraphType == "Firmware" || model.GraphType == "Pwd")
                        {

                            // In the first column, keys such as "SDE_X 5" are split at the first
                            // space. The key part is localized and the rest is kept, giving the
                            // translated label followed by " 5".
                            if (!string.IsNullOrEmpty(data) && data.Contains(" ") && data.StartsWith("SDE_"))
                            {
                                string recivedString = data.Substring(0, data.IndexOf(' '));
                                string val = data.Substring(data.IndexOf(' ') + 1);

                                data = StringLocalizer.getString(recivedString) + " " + val;

                            }
                            else
                            {
                                data = data.StartsWith("SDE_") ? StringLocalizer.getString(data) : data;
                            }
                            // The translated text is written back into the row only when the cell
                            // is not DBNull. This keeps nulls intact.
                            if (row[i] != System.DBNull.Value)
                            {
                                // Writing back the translated text matters for the non-comma path
                                // below, which writes row[i] rather than data.
                                row[i] = data;
                            }

                        }
                    }
                    // A value containing a comma is wrapped in double quotes so it stays in one
                    // CSV field. This check comes before numeric formatting, so it tests the cell
                    // text.
                    if (data.Contains(','))
                    {
                        data = string.Format("\"{0}\"", data);
                        writer.Write(data);
                    }
                    else if (row[i].GetType() == typeof(double) || row[i].GetType() == typeof(decimal))
                    {
                        // A new NumberFormatInfo uses invariant symbols. The "N" format with 2
                        // digits adds group separators, which are then stripped: 1234.5 gives
                        // "1,234.50", then "1234.50".
                        NumberFormatInfo nfi = new NumberFormatInfo();
                        nfi.NumberDecimalDigits = 2;
                        writer.Write(Convert.ToDecimal(row[i]).ToString("N", nfi).Replace(",", ""));
                    }
                    else
                    {
                        writer.Write(row[i].ToString());
                    }
                    if (i < reportTable.Columns.Count - 1)
                    {
                        writer.Write(",");
                    }
                }

                writer.Write(writer.NewLine);
            }

            return new StringReader(writer.ToString());
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetRowGroupingForTrend(string GraphType)
        {
            // Trend groupings add date and time to each option. SIEMSecurity supports grouping by
            // incident only.
            var values = from value in new List<Tuple<int, string>>()
                                           { 
                                            Tuple.Create<int, string>(1, "SDE_BY_POLICY_DATETIME"),
                                            Tuple.Create<int, string>(2, "SDE_BY_DEVICE_DATETIME"), 
                                            Tuple.Create<int, string>(3, "SDE_BY_SETTING_DATETIME") 
                                           }
                         select new SelectListItem()
                         {
                             Text = StringLocalizer.getString(value.Item2),
                             Value = value.Item1.ToString()
                         };
            var certValues = from value in new List<Tuple<int, string>>()
                                             { 
                                                Tuple.Create<int, string>(1, "SDE_BY_POLICY_DATETIME"),
                                                 Tuple.Create<int, string>(2, "SDE_BY_DEVICE_DATETIME") 
                                             }
                             select new SelectListItem()
                             {
                                 Text = StringLocalizer.getString(value.Item2),
                                 Value = value.Item1.ToString()
                             };

            var SIEMSecValues = from value in new List<Tuple<int, string>>()
                                              { 
                                               Tuple.Create<int, string>(1, "SDE_BY_INCIDENT_DATETIME") 
                                              }
                                select new SelectListItem()
                                {
                                    Text = StringLocalizer.getString(value.Item2),
                                    Value = value.Item1.ToString()
                                };

            if (GraphType == "Config")
            {
                return Json(values, JsonRequestBehavior.AllowGet);
            }
            else if (GraphType == "SIEMSecurity")
            {
                return Json(SIEMSecValues, JsonRequestBehavior.AllowGet);
            }

            else
            {
                return Json(certValues, JsonRequestBehavior.AllowGet);
            }
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DownloadCSV([Bind(Exclude = "AvailableFields,IncludedFields")] ReportDownload model)
        {
            try
            {

                // An empty field list produces no download and falls through to return null.
                if (!string.IsNullOrEmpty(model.FieldsIncluded))
                {
                    var selectedDownloadFormat = model.DownloadFormat;
                    Response.BufferOutput = true;

                    // DownloadFormat 1 is CSV. Any other value produces the HTML report.
                    if (selectedDownloadFormat == 1)
                    {
                        StringReader sw = GetDashbordReportCSVData(model);
                        Response.ClearContent();
                        Response.ContentType = "application/octet-stream";
                        Response.AddHeader("content-disposition", "attachment;filename=Dashboard.csv");
                        // Writing the UTF-8 byte order mark first lets spreadsheet programs detect
                        // the encoding of the localized text.
                        Response.Write('\ufeff');// write the UTF - 8 BOM("\uFEFF") <-- to the output stream.
                        Response.Write(SecurityCommon.GetFileContent(sw));
                        Response.Flush();
                    }
                    else
                    {
                        StringReader sw = GetDashbordReportHTMLData(model);
                        Response.ClearContent();
                        Response.AddHeader("content-disposition", "attachment;filename=Dashboard.html");
                        Response.ContentType = "text/html";
                        Response.Write(SecurityCommon.GetFileContent(sw));
                        Response.Flush();
                    }

                    // Response.End stops the request after the file is sent, so the null returned
                    // below is not the normal outcome of a successful download.
                    Response.End();
                    Response.Clear();
                }
            }
            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logError("exception occurred while dowloading:", ex.ToString());
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorLog.getInstance().logError("exception occurred while dowloading:", ex.ToString());
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logError("exception occurred while dowloading:", ex.ToString());
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logError("exception occurred while dowloading:", ex.ToString());
            }
            catch (SystemException ex)
            {
                ErrorLog.getInstance().logError("exception occurred while dowloading:", ex.ToString());
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError("exception occurred while dowloading:", ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// To get Dashboard report information HTML data
        /// </summary>
        public StringReader GetDashbordReportHTMLData([Bind(Include = "AvailableFields,IncludedFields,FieldsIncluded,RowGrouping,DownloadFormat,DownloadReportLanguage,GraphType,isOutOfCompliantGraph,StartDateTime,EndDateTime,IsTrendGraph,TrendHistoryType,DaysInterval,DaysIntervalType")] ReportDownload model)
        {
            StringWriter writer = new StringWriter();
            StringBuilder sb = new StringBuilder();
            //For Report Language
            string reportLang = model.DownloadReportLanguage.Substring(0, 2);
            // The charset is Shift-JIS for Japanese and utf-16 for every other language, as chosen
            // by GetXMLEncodingTypeForLang.
            writer.WriteLine("<html><head><meta http-equiv=\"pragma\" content=\"no-cache\"; charset=\"" + GetXMLEncodingTypeForLang(reportLang) + "\">");
            writer.WriteLine("<style type=\"text/css\">");
            writer.WriteLine("<!--");
            writer.WriteLine("H2 {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 18px;FONT-WEIGHT: bold;}");
            writer.WriteLine(".title {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 15px;FONT-WEIGHT: bold;}");
            writer.WriteLine(".label {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px;FONT-WEIGHT: bold;}");
            writer.WriteLine(".data {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px}");
            writer.WriteLine(".dataCentre {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px;text-align:center}");
            writer.WriteLine(".dataBorder {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px;border:solid 1 Black;text-align:center;}");
            writer.WriteLine(".dataLeft {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px;text-align:left}");
            writer.WriteLine(".dataBorderLeft {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px;border:solid 1 Black;text-align:left;}");
            writer.WriteLine("-->");
            writer.WriteLine("</style></head>");
            writer.WriteLine("<body>");
            writer.WriteLine("<table border=1 cellspacing=0>");


            string columns = model.FieldsIncluded;
            DataTable resultTable = new DataTable();

            resultTable = iPolicy.GetDashbordReport(model);
            if (model.GraphType == "Cert" && Convert.ToInt16(model.RowGrouping) == 2)
            {
                foreach (DataRow row in resultTable.Rows)
                {
                    // Unlike the CSV export, empty or null results are tolerated here and become
                    // an empty string rather than being converted.
                    if (row["SDE_RESULT"] != null && row["SDE_RESULT"].ToString() != "")
                    {
                        row["SDE_RESULT"] = GetStatusStringEnum(Convert.ToInt16(row["SDE_RESULT"]));
                    }
                    else
                    {
                        row["SDE_RESULT"] = string.Empty;
                    }
                }

            }
            string[] columnStringsArray = columns.Split(',');


            DataView view = new DataView(resultTable);


            DataTable reportTable = view.ToTable(false, columnStringsArray);
            reportTable.SetColumnsOrder(columnStringsArray);
            

            writer.WriteLine("<tr>");
            foreach (var item in reportTable.Columns)
            {
                writer.WriteLine("<td class=label nowrap width=215>" + HttpUtility.HtmlDecode(StringLocalizer.getString(reportLang, item.ToString())) + "</td>");
            }
            writer.WriteLine("</tr>");
            writer.Write(writer.NewLine);
            var inc = 0;
            string data = string.Empty;
            foreach (DataRow row in reportTable.Rows)
            {
                inc++;
                // The counter starts at 1, so the first, third and later odd data rows get the
                // grey background, and even rows stay plain.
                if (inc % 2 == 0)
                {
                    writer.WriteLine("<tr valign=top>");
                }
                else
                {
                    writer.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
                }

                for (int i = 0; i < reportTable.Columns.Count; i++)
                {
                    data = row[i].ToString();
                    if (i == 0)
                    {
                        if (model.GraphType == "Config" || model.GraphType == "Firmware" || model.GraphType == "Pwd")
                        {
                            if (!string.IsNullOrEmpty(data) && data.Contains(" ") && data.StartsWith("SDE_"))
                            {
                                string recivedString = data.Substring(0, data.IndexOf(' '));
                                string val = data.Substring(data.IndexOf(' ') + 1);

                                data = StringLocalizer.getString(recivedString) + " " + val;
                            }
                            else
                            {
                                data = data.StartsWith("SDE_") ? StringLocalizer.getString(data) : data;
                            }
                            if (row[i] != System.DBNull.Value)
                            {
                                row[i] = data;
                            }
                        }
                    }
                    // In the HTML export, the two-decimal formatting applies only to certificate
                    // reports. Other reports print numbers with their default ToString.
                    if (model.GraphType == "Cert")
                    {
                        if (row[i].GetType() == typeof(double) || row[i].GetType() == typeof(decimal))
                        {
                            NumberFormatInfo nfi = new NumberFormatInfo();
                            nfi.NumberDecimalDigits = 2;
                            data = Convert.ToDecimal(row[i]).ToString("N", nfi).Replace(",", "");
                        }
                    }
                    // Cell text is HTML-encoded, while headers above are HTML-decoded. This keeps
                    // data from being read as markup.
                    writer.WriteLine("<td class=data wrap=true width=215>" + HttpUtility.HtmlEncode(data) + "</td>");

                }
                writer.WriteLine("</tr>");
                writer.Write(writer.NewLine);
            }
            writer.WriteLine("</table>");
            writer.WriteLine("</body>");
            writer.WriteLine("</html>");

            return new StringReader(writer.ToString());
        }

        private string GetStatusStringEnum(int status)
        {
            // Any status not listed below falls back to the Pending text.
            var retStatus = StringLocalizer.getString("SDE_PENDING");

            switch (status)
            {
                case (int)PolicyStatus.ERROR: retStatus = StringLocalizer.getString("SDE_ERROR"); break;
                case (int)PolicyStatus.STOPPED: retStatus = StringLocalizer.getString("SDE_STOPPED1"); break;

                case (int)PolicyStatus.RUNNING: retStatus = StringLocalizer.getString("SDE_RUNNING"); break;
                case (int)PolicyStatus.PENDING: retStatus = StringLocalizer.getString("SDE_PENDING"); break;
                case (int)PolicyStatus.COMPLETED_ERRORS: retStatus = StringLocalizer.getString("SDE_COMPLETED_ERRORS1"); break;
                case (int)PolicyStatus.COMPLETED: retStatus = StringLocalizer.getString("SDE_COMPLETED"); break;
                case (int)PolicyStatus.CERTIFICATESERVER_NOT_SETUP: retStatus = StringLocalizer.getString("SDE_CERTIFICATE_SERVER_NOT"); break;
                case (int)PolicyStatus.CERTIFICATEAUTHORITY_NOT_TRUSTED: retStatus = StringLocalizer.getString("SDE_CERTIFICATE_SERVER_NOT1"); break;
            }
            return retStatus;
        }
        private string GetXMLEncodingTypeForLang(string langID)
        {

            // The default here is "utf-16". Only "ja" maps to a different value.
            string xmlEncoding = "utf-16";
            switch (langID)
            {
                case "ja":
                    {
                        xmlEncoding = "Shift-JIS";
                        break;
                    }
                   
            }
            return xmlEncoding;
        }

        public int GetConfigSetCount()
        {
            var configs = new List<PolicyConfigurationSets>();
            return iPolicy.GetAllConfigSet().Count;
        }


        public ArrayList GetPolicyComplianceThresholdRanges()
        {
            return iPolicy.GetPolicyComplianceThresholdRanges();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public ActionResult Group_Delete([DataSourceRequest]
                [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] 
                DataSourceRequest request,
            [Bind(Prefix = "models")]IEnumerable<PolicyDeviceGroup> groups)
        {
            foreach (var group in groups)
            {

                if (ViewBag.GroupList != null)
                    ViewBag.GroupList.Destroy(group);
            }
            // The posted groups are echoed back through ToDataSourceResult with ModelState, so the
            // grid receives any errors alongside the rows.
            return Json(groups.ToDataSourceResult(request, ModelState));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Group_Update([DataSourceRequest]
            [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] 
            DataSourceRequest request,
            [Bind(Include = "PolicyDeviceGroupID,PolicyID,DeviceGroup,CredentialType,UserName,Passcode")] 
            PolicyDeviceGroup devicegroup)
        {
            // Nothing is stored here. The row is returned so the grid accepts the edit, and it is
            // persisted only when the policy is saved.
            return Json(new[] { devicegroup }.ToDataSourceResult(request, ModelState));

        }

        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public ActionResult Filter_Update([DataSourceRequest]
            [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] 
            DataSourceRequest request,
            [Bind(Include = "PrimID,iRowID,RowOperator,LeftParens,Variable,ConditionControlIndex,ConditionControlSelected,Value,RightParens")]
            GroupFilter groupFilter)
        {
            FilterValidate model = new FilterValidate();
            model.Value = groupFilter.Value;
            model.Variable = groupFilter.Variable.Text;
            model.ConditionControlSelected = groupFilter.Variable.Value;
            // When the variable arrives without a value, or with the default "750", and its text
            // matches the localized duplex-percentage label, it is validated as a STRING variable.
            if (model.ConditionControlSelected == null || model.ConditionControlSelected == "750")
            {
                if (groupFilter.Variable.Text == StringLocalizer.getString("SDE_DUPLEX_PERCENTAGE"))
                {
                    model.ConditionControlSelected = ((int)VariableDataTypes.STRING).ToString();
                }
            }
            string errormessage = string.Empty;
            // A fresh PolicyManager is created for validation, replacing the one built by the
            // constructor.
            iPolicy = new PolicyManager();
            iPolicy.ValidateEntries(model.Variable, model.Value, model.ConditionControlSelected, false, out errormessage);
            // An error is attached to "Value" so the Kendo grid marks that cell. The row is echoed
            // back either way.
            if (!string.IsNullOrEmpty(errormessage))
            {
                ModelState.AddModelError("Value", StringLocalizer.getString(errormessage));
                return Json(new[] { groupFilter }.ToDataSourceResult(request, ModelState));
            }
            return Json(new[] { groupFilter }.ToDataSourceResult(request, ModelState));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public ActionResult Filter_Create([DataSourceRequest]
            [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] 
            DataSourceRequest request,
            [Bind(Include = "PrimID,iRowID,RowOperator,LeftParens,Variable,ConditionControlIndex,ConditionControlSelected,Value,RightParens")]
            GroupFilter groupFilter)
        {

            FilterValidate model = new FilterValidate();
            model.Value = groupFilter.Value;
            model.Variable = groupFilter.Variable.Text;
            model.ConditionControlSelected = groupFilter.Variable.Value;
            if (model.ConditionControlSelected == null || model.ConditionControlSelected == "750")
            {
                if (groupFilter.Variable.Text == StringLocalizer.getString("SDE_DUPLEX_PERCENTAGE"))
                {
                    model.ConditionControlSelected = ((int)VariableDataTypes.STRING).ToString();
                }
            }
            string errormessage = string.Empty;
            iPolicy = new PolicyManager();
            iPolicy.ValidateEntries(model.Variable, model.Value, model.ConditionControlSelected, false,  out errormessage);
            if (!string.IsNullOrEmpty(errormessage))
            {
                ModelState.AddModelError("Value", StringLocalizer.getString(errormessage));
                return Json(new[] { groupFilter }.ToDataSourceResult(request, ModelState));
            }
            return Json(new[] { groupFilter }.ToDataSourceResult(request, ModelState));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Filter_Delete([DataSourceRequest]
            [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] 
            DataSourceRequest request, 
            [Bind(Prefix = "models")] IEnumerable<GroupFilter> filter )
        {
            if (filter != null)
            {
                foreach (GroupFilter item in filter)
                {

                    if (ViewBag.GroupList != null)
                        ViewBag.GroupList.Destroy(item);
                }
                return Json(filter.ToDataSourceResult(request, ModelState));
            }
            else
            {
                return new EmptyResult();
            }

        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Filter_Read([DataSourceRequest]
            [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]
            DataSourceRequest request)
        {
            // The filter grid always starts empty on read. Rows exist only on the client until the
            // policy is saved.
            IList<GroupFilter> _test = new List<GroupFilter> { };

            return Json(_test.ToDataSourceResult(request));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ContentResult Validate([Bind(Include = "Variable,Value,ConditionControlSelected")] FilterValidate filterValidate)
        {
            var variable = filterValidate.Variable;
            var ConditionControlSelected = filterValidate.ConditionControlSelected;
            var value = filterValidate.Value;
            string errormessage = string.Empty;
            iPolicy = new PolicyManager();

            iPolicy.ValidateEntries(variable, value, ConditionControlSelected, false, out errormessage);

            // An empty message means the entry is valid, and the localized result is returned as
            // plain text for the client to show.
            return Content(StringLocalizer.getString(errormessage));

        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetPrinters([DataSourceRequest]
            [Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] 
            DataSourceRequest request, int policyId, List<int> groups)
        {
            DataSourceResult _test = iPolicy.GetPrinters(policyId, groups).ToDataSourceResult(request);
            JsonResult result = Json(_test, JsonRequestBehavior.AllowGet);
            // The printer list can exceed the default JSON serialization limit, so the limit is
            // raised to its maximum.
            result.MaxJsonLength = int.MaxValue;
            return result;
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize]
        [ValidateAntiForgeryToken]
        public JsonResult GetGroups()
        {
            // Calling PopulateGroups also refreshes the Groups and defaultGroup ViewData entries
            // as a side effect.
            return Json(PopulateGroups());
        }
    }
}
