using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Web.Configuration;

using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

using MimeZo.Models;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Controllers.Filters;
using MimeZo.Internationalization;
using MimeZo.SecurityProvider;

using Obrefen.CWW.CWWLib;

using System.Configuration;
using Newtonsoft.Json;
using MimeZo.CertManagement.Provider.InCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Controller for policy with certificate installation.
    /// </summary>
    [LicenseRequiredFilter]
    public class DeploymentTaskController : ConfigSetPolicyController
    {
        private IDeploymentTask iDeploymentTask;
        private IPrinters iPrinters;

        /// <summary>
        /// Constructor
        /// </summary>
        public DeploymentTaskController()
        {
            iDeploymentTask = new DeploymentTaskManager();
            iPrinters = new PrintersManager();
            ViewBag.MenuEnum = "SDE_POLICIES";
        }

        /// <summary>
        /// Renders Index box model data to the view.
        /// </summary>
        /// <returns>Returns Certicate DeploymentTask View</returns>
        public ActionResult Index()
        {
            GlobalSettings.getInstance();

            TempData["HighlightField"] = StringLocalizer.getString("SDE_SECURITY_CERTIFICATE_POLICIES");

            //check for licence
            if (AppFeatureBasedLicensing.GetLicensedCertProvider() != Convert.ToInt32(CertificateProvider.None))
            {
                return View("../../Certificate/DeploymentTask");
            }
            else
            {
                return View("../../Views/Error");
            }
        }

        /// <summary>
        /// Gets the certificate DeploymentTasks information in grid format
        /// </summary>
        /// <returns>Returns a collection of DeploymentTasks and certificate policies names of each DeploymentTask.</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetDeploymentTask([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest)
        {
            DataSourceResult result = iDeploymentTask.GetAll().ToDataSourceResult(dsRequest);

            return Json(result);
        }

        /// <summary>
        ///     Navigate to Create New Certificate DeploymentTask
        /// </summary>
        /// <returns>Certicate DeploymentTask View</returns>
        public ActionResult NewDeploymentTask()
        {
            //check for licence
            if (AppFeatureBasedLicensing.GetLicensedCertProvider() != 0)
            {
                //check certificate provider is Venafi or InCommon
                if (AppFeatureBasedLicensing.GetLicensedCertProvider() == Convert.ToInt32(CertificateProvider.VenafiConnect) || AppFeatureBasedLicensing.GetLicensedCertProvider() == Convert.ToInt32(CertificateProvider.IncommonConnect))
                {
                    //setting isVenafi to true, so that Schedule Panel will be open
                    ViewBag.isVenafi = true;
                }
                else
                {
                    ViewBag.isVenafi = false;
                }
            }
            else
            {
                ViewBag.isVenafi = false;
            }

            ViewBag.Edit = "False";
            int MaxFileSize = 0;
            // MaxRequestLength is in kilobytes. It is 0 when the section cannot be read.
            HttpRuntimeSection section = System.Configuration.ConfigurationManager.GetSection("system.web/httpRuntime") as HttpRuntimeSection;
            if (section != null)
            {
                MaxFileSize = section.MaxRequestLength;
            }
            ViewBag.MaxFileSize = MaxFileSize;

            // A new policy is scheduled one hour ahead. ScheduleTime uses the invariant sortable
            // "s" pattern, yyyy-MM-ddTHH:mm:ss.
            DeploymentTask deplymenttask = new DeploymentTask
            {
                AdminAccess =
                {
                    UserAccessMode = true
                },
                AdminAccessID = System.Guid.NewGuid(),
                ScheduleTimeInDate = DateTime.Now.AddHours(1.0),
                ScheduleTime = DateTime.Now.AddHours(1.0).ToString("s", System.Globalization.CultureInfo.InvariantCulture),
                IsScheduled = false,
                BindPolicyWithGroups = true,

                certificateRequest = new CertificateRequest
                {
                    DisableAutoRenewal = true,
                    isAutoCN = true,
                    templateID = 21544
                },

                SelfSignedCertificate = new SelfSignedCertificate
                {
                    DaysOfValidity = 1,
                    isAutoCN = true
                }
            };

            // New policies target the All Devices group by default.
            deplymenttask.PolicyGroupsList.Add((int)PrintersManager.GroupNames.All_Devices);
            
            deplymenttask.UseSelfSignedCertificate = false;

            deplymenttask.IsAuditEnabled = true;

            return View("../../Certificate/NewCertificate", deplymenttask);
        }

        /// <summary>
        ///     Navigate to Edit Certificate DeploymentTask
        /// </summary>
        [HttpPost]
        public ActionResult EditDeploymentTask(int policyId)
        {
            // TempData survives until it is read once, which is the redirect to
            // ViewDeploymentTask.
            TempData["PolicyId"] = policyId;
            return Json(new { success = true });
        }

        /// <summary>
        ///     View Certificate DeploymentTask
        /// </summary>
        public ActionResult ViewDeploymentTask()
        {
            // A missing entry converts to 0.
            int taskID = Convert.ToInt32(TempData["PolicyId"]);
            ViewBag.Edit = "True";
            DeploymentTask deploymenttask = iDeploymentTask.GetDeploymentTaskById(taskID);
            // ProtocolType encodes the audit protocols as 0 for HTTPS and 802.1x, 1 for HTTPS
            // only, 2 for 802.1x only, and -1 for none. Save decodes the same values back into the
            // flags.
            if (deploymenttask.Configure8021x && deploymenttask.ConfigureHTTPS)
            {
                deploymenttask.ProtocolType = 0;
            }
            else if (deploymenttask.ConfigureHTTPS)
            {
                deploymenttask.ProtocolType = 1;
            }
            else if (deploymenttask.Configure8021x)
            {
                deploymenttask.ProtocolType = 2;
            }
            else
            {
                deploymenttask.ProtocolType = -1;
            }

            if (deploymenttask.Type == CertificatePolicyType.ConfigureAudit || deploymenttask.Type == CertificatePolicyType.TaskBundle)
            {
                deploymenttask.IsAuditEnabled = true;
            }
            // ProtocolTypeInstall uses the same 0, 1, 2, -1 encoding for the install protocols.
            // Any install flag also turns on the install option in the form.
            if (deploymenttask.ConfigureHTTPS_install && deploymenttask.Configure8021x_install)
            {
                deploymenttask.IsInstallSignedCertificate = true;
                deploymenttask.ProtocolTypeInstall = 0;
            }
            else if (deploymenttask.ConfigureHTTPS_install)
            {
                deploymenttask.IsInstallSignedCertificate = true;
                deploymenttask.ProtocolTypeInstall = 1;
            }
            else if (deploymenttask.Configure8021x_install)
            {
                deploymenttask.IsInstallSignedCertificate = true;
                deploymenttask.ProtocolTypeInstall = 2;
            }
            else
            {
                deploymenttask.ProtocolTypeInstall = -1;
            }
            if (deploymenttask.Type == CertificatePolicyType.Install || deploymenttask.Type == CertificatePolicyType.TaskBundle )
            {
                deploymenttask.IsInstallSignedCertificate = true;
            }
            // Cleanup policies carry no protocol selection. Zero means no category was stored, so
            // it falls back to the Existing category.
            if (deploymenttask.Type == CertificatePolicyType.DeleteCertificate)
            {
                deploymenttask.IsCleanupCertificate = true;
                deploymenttask.ProtocolType = -1;
                deploymenttask.ProtocolTypeInstall = -1;
                if (deploymenttask.CertficateToBeDeleted == 0)
                {
                    deploymenttask.CertficateToBeDeleted = Convert.ToInt32(CertificatesToBeDeletedCategory.Existing);
                }
            }
            // Audit-only policies never keep a root certificate.
            if (deploymenttask.Type == CertificatePolicyType.ConfigureAudit)
            {
                deploymenttask.rootCertificate = null;
            }
            // The hidden fields carry the existing file name and path back on the next Save, so
            // the file does not have to be uploaded again.
            if (deploymenttask.Category == CertificateCategory.RootCertificate)
            {
                deploymenttask.IsInstallRootCertificate = true;
                if (deploymenttask.rootCertificate != null)
                {
                    deploymenttask.CertificateFileNameHidden = deploymenttask.rootCertificate.CertificateFileNameHidden;
                    deploymenttask.CertificateFilePathHidden = deploymenttask.rootCertificate.CertificateFilePathHidden;
                }
            }
            // With audit off, the audit protocol flags are cleared so they do not show as
            // selected.
            if (!deploymenttask.IsAuditEnabled)
            {
                deploymenttask.ConfigureHTTPS = false;
                deploymenttask.Configure8021x = false;
                deploymenttask.Configure8021nHTTPS = false;
            }

            int MaxFileSize = 0;
            HttpRuntimeSection section = System.Configuration.ConfigurationManager.GetSection("system.web/httpRuntime") as HttpRuntimeSection;
            if (section != null)
            {
                MaxFileSize = section.MaxRequestLength;
            }
            ViewBag.MaxFileSize = MaxFileSize;
            //check if editing of configuration is after the schedule datetime then set existing configuration date time to two minutes from now
            string strScheduleTime = string.Empty;
            // A past schedule would fail ValidateScheduleTime when the form is saved again, so it
            // is moved two minutes ahead. That gives the user time to submit before the two-minute
            // grace runs out.
            if (deploymenttask.ScheduleTimeInDate < DateTime.Now)
            {
                strScheduleTime = DateTime.Now.AddMinutes(2).ToString("s", System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                strScheduleTime = deploymenttask.ScheduleTimeInDate.ToString("s", System.Globalization.CultureInfo.InvariantCulture);
            }
            deploymenttask.ScheduleTime = strScheduleTime;

            return View("../../Certificate/NewCertificate", deploymenttask);
        }

        public void SetTempdataEmpty()
        {
           TempData["CertificateFileName"] = ""; TempData["CertificateFilePath"] = "";
        }

        public bool IsValidTaskName(string taskName, int taskId)
        {
            return iDeploymentTask.IsValidName(taskName, taskId);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetCertificateTemplates(int CertificateAuthorityID)
        {
            List<SelectListItem> templates = new List<SelectListItem>();
            // Only template names that contain at least one letter are offered.
            Regex r = new Regex("([A-Za-z]+)");
            foreach (string s in CertificateManager.GetTemplates(CertificateAuthorityID))
            {
                if (r.Match(s).Success)
                {
                    templates.Add(new SelectListItem { Text = s, Value = s });
                }
            }
            return Json(templates, JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetDEVCertificateType()
        {
            var types = Enum.GetValues(typeof(DEVCertificateType)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(DEVCertificateType), value),
                Value = value.ToString()
            });

            return Json(types, JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetPRODCertificateType()
        {
            var types = Enum.GetValues(typeof(PRODCertificateType)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(PRODCertificateType), value),
                Value = value.ToString()
            });

            return Json(types, JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetCSRCommonName()
        {
            var types = Enum.GetValues(typeof(CSRCommonName)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(CSRCommonName), value),
                Value = value.ToString()
            });
            return Json(types, JsonRequestBehavior.AllowGet);
        }


        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetDeplyomentEnvironment()
        {
            var types = Enum.GetValues(typeof(DeplyomentEnvironment)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(DeplyomentEnvironment), value),
                Value = value.ToString()
            });

            return Json(types, JsonRequestBehavior.AllowGet);
        }
        
        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetCertificateNames()
        {
            var certificateNames = Enum.GetValues(typeof(CertificateName)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(CertificateName), value),
                Value = value.ToString()
            });

            return Json(certificateNames, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        ///     Save Certificate DeploymentTask
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRootCertificateFile]
        public ActionResult Save([Bind(Exclude = "CertificateRequest.IncludePrivateKey")] DeploymentTask model, String selectedPrinters)
        {
            bool isValidModel = true;
            //validations for certificate request
            CertificateAuthority certificateAuthority = new CertificateAuthorityManager().GetCAbyID(model.CertificateAuthority);
            
            List<CertificateProvider> Providers = new List<CertificateProvider>()
            {
                CertificateProvider.EBAY,
                CertificateProvider.IncommonConnect,
                CertificateProvider.MS_ADCS
            };
            
            // A missing authority maps to provider 0. That is not in the list, so the
            // friendly-name flags are then left as posted.
            if (Providers.Contains((CertificateProvider)(certificateAuthority?.Provider ?? 0)))
            {
                // The friendly-name choice is stored as two flags. FriendlyName sets both off,
                // PrinterIP sets both on, and Custom sets friendly name on with auto CN off.
                if (model.certificateRequest.CertificateFriendlyNameType == CertificateFriendlyNameType.FriendlyName)
                {
                    model.certificateRequest.isAutoCN = false;
                    model.certificateRequest.isFreindlyName = false;
                }
                else if (model.certificateRequest.CertificateFriendlyNameType == CertificateFriendlyNameType.PrinterIP)
                {
                    model.certificateRequest.isAutoCN = true;
                    model.certificateRequest.isFreindlyName = true;
                }
                else if (model.certificateRequest.CertificateFriendlyNameType == CertificateFriendlyNameType.Manual)
                {
                    model.certificateRequest.isAutoCN = false;
                    model.certificateRequest.isFreindlyName = true;
                }
            }

            // The order matters. Audit with install becomes a bundle, and each later branch
            // applies only when the earlier ones did not match.
            if (model.IsAuditEnabled && model.IsInstallSignedCertificate)
            {
                model.Type = CertificatePolicyType.TaskBundle;
                model.Category = CertificateCategory.DeviceCertificate;
            }
            else if (model.IsAuditEnabled)
            {
                model.Type = CertificatePolicyType.ConfigureAudit;
            }
            else if (model.IsInstallSignedCertificate)
            {
                model.Type = CertificatePolicyType.Install;
                model.Category = CertificateCategory.DeviceCertificate;
            }
            else if (model.IsCleanupCertificate)
            {
                model.Type = CertificatePolicyType.DeleteCertificate;
                model.ProtocolType = -1;
                model.ProtocolTypeInstall = -1;
            }
            // Root certificate installation is checked last and overrides Type and Category set
            // above. Protocol selections are cleared because they do not apply.
            if (model.IsInstallRootCertificate)
            {
                model.Category = CertificateCategory.RootCertificate;
                model.ProtocolType = -1;
                model.ProtocolTypeInstall = -1;
                model.Type = CertificatePolicyType.Install;
            }

            // This decodes ProtocolType, the inverse of the mapping in ViewDeploymentTask. The
            // flags are touched only when audit is enabled, and any other value leaves them as
            // posted.
            if (model.ProtocolType.Equals(0) && model.IsAuditEnabled)
            {
                model.ConfigureHTTPS = true;
                model.Configure8021x = true;
            }
            else if (model.ProtocolType.Equals(1) && model.IsAuditEnabled)
            {
                model.ConfigureHTTPS = true;
                model.Configure8021x = false;
            }
            else if (model.ProtocolType.Equals(2) && model.IsAuditEnabled)
            {
                model.ConfigureHTTPS = false;
                model.Configure8021x = true;
            }

            // This decodes ProtocolTypeInstall in the same way, only when install is enabled.
            if (model.ProtocolTypeInstall.Equals(0) && model.IsInstallSignedCertificate)
            {
                model.ConfigureHTTPS_install = true;
                model.Configure8021x_install = true;
            }
            else if (model.ProtocolTypeInstall.Equals(1) && model.IsInstallSignedCertificate)
            {
                model.ConfigureHTTPS_install = true;
                model.Configure8021x_install = false;
            }
            else if (model.ProtocolTypeInstall.Equals(2) && model.IsInstallSignedCertificate)
            {
                model.ConfigureHTTPS_install = false;
                model.Configure8021x_install = true;
            }

            // Any device-side action discards a posted root certificate, so only a pure root
            // certificate policy keeps one.
            if (model.IsAuditEnabled || model.IsInstallSignedCertificate|| model.IsCleanupCertificate)
            {
                model.rootCertificate = null;
            }

            // Self-signed is used only for device certificate installs, or bundles, whose
            // authority resolves to the self-signed provider. A missing authority gives false.
            model.UseSelfSignedCertificate = certificateAuthority != null && (model.Type == CertificatePolicyType.Install || model.Type == CertificatePolicyType.TaskBundle) && certificateAuthority.ProviderID == Convert.ToInt32(CertificateProvider.SELF_SIGNED) && model.Category == CertificateCategory.DeviceCertificate;

            // The authority is kept for install, bundle and audit types. Every other type stores
            // 0.
            model.CertificateAuthority = model.Type == CertificatePolicyType.Install ? model.CertificateAuthority : model.Type == CertificatePolicyType.TaskBundle ? model.CertificateAuthority : model.Type == CertificatePolicyType.ConfigureAudit ? model.CertificateAuthority : 0;

            //Validate for Root Certificate
            if (model.Category == CertificateCategory.RootCertificate)
            {
                string fileName = null;
                string fileLocation = null;
                if (model.RootCertFile != null)
                {
                    model.rootCertificate = new RootCertificate();
                    if (model.RootCertFile.ContentLength > 0)
                    {
                        // Browsers may send a full client path such as C:\certs\root.cer. Only the
                        // part after the last backslash or forward slash is kept, here "root.cer".
                        string fName = model.RootCertFile.FileName.Substring(model.RootCertFile.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                        model.rootCertificate.CertificateFileName = fName;
                        fileLocation = Server.MapPath("../data/");
                        // The folder name is day, month, year and hour run together with no
                        // separators, then a random number. DateTime.Today is midnight, so the
                        // hour part is always 0 and the random number is what keeps two uploads on
                        // the same day apart.
                        fileName = "" + System.DateTime.Today.Day + System.DateTime.Today.Month + System.DateTime.Today.Year + System.DateTime.Today.Hour + new SecureRandomNumberGenerator().Next();
                        // The stored path is the upload folder, not the file. The file sits inside
                        // it under its own name, so readers must join this path with
                        // CertificateFileName.
                        model.rootCertificate.CertificateFilePath = fileLocation + fileName;
                        string savePath = fileLocation;

                        // Each upload gets its own folder, so two certificates with the same
                        // client file name never overwrite each other.
                        if (!System.IO.Directory.Exists(savePath + System.IO.Path.DirectorySeparatorChar + fileName))
                        {
                            System.IO.Directory.CreateDirectory(fileLocation + System.IO.Path.DirectorySeparatorChar + fileName);
                        }
                        var file = model.RootCertFile;

                        // The file is written only after the folder exists. Its name is the client
                        // name with any client-side directory already stripped.
                        file.SaveAs(fileLocation + System.IO.Path.DirectorySeparatorChar + fileName + System.IO.Path.DirectorySeparatorChar + fName);

                        // A new file replaces whatever the binder reported for rootCertificate, so
                        // its earlier errors no longer apply.
                        ModelState["rootCertificate"].Errors.Clear();
                    }
                    else
                    {
                        ModelState.AddModelError("RootCertFile", StringLocalizer.getString("SDE_NO_CONTENT_SELECTED"));
                        isValidModel = false;
                    }
                }
                else if (model.TaskId > 0 && model.rootCertificate != null && !String.IsNullOrEmpty(Convert.ToString(model.rootCertificate.CertificateFileNameHidden)) && !String.IsNullOrEmpty(Convert.ToString(model.rootCertificate.CertificateFilePathHidden))
                    && IsRootCertificateLocation(Convert.ToString(model.rootCertificate.CertificateFilePathHidden), Convert.ToString(model.rootCertificate.CertificateFileNameHidden)))
                {
                    model.rootCertificate.CertificateFileName = Convert.ToString(model.rootCertificate.CertificateFileNameHidden);
                    model.rootCertificate.CertificateFilePath = Convert.ToString(model.rootCertificate.CertificateFilePathHidden);
                    ModelState["rootCertificate"].Errors.Clear();
                }
                else if (model.TaskId > 0 && !string.IsNullOrEmpty(model.CertificateFileNameHidden) && !string.IsNullOrEmpty(model.CertificateFilePathHidden)
                    && IsRootCertificateLocation(Convert.ToString(model.CertificateFilePathHidden), Convert.ToString(model.CertificateFileNameHidden)))
                {
                    model.rootCertificate = new RootCertificate();
                    model.rootCertificate.CertificateFileName = Convert.ToString(model.CertificateFileNameHidden);
                    model.rootCertificate.CertificateFilePath = Convert.ToString(model.CertificateFilePathHidden);
                    model.rootCertificate.CertificateFileNameHidden = Convert.ToString(model.CertificateFileNameHidden);
                    model.rootCertificate.CertificateFilePathHidden = Convert.ToString(model.CertificateFilePathHidden);
                    ModelState["rootCertificate"].Errors.Clear();
                }
                else
                {
                    // A root certificate policy always needs a file, either a new upload or an
                    // existing one that passes the location check.
                    ModelState.AddModelError("RootCertFile", StringLocalizer.getString("SDE_NO_FILE_NAME"));
                    isValidModel = false;
                }
                // These fields belong to certificate requests. Their binder errors must not block
                // a root certificate policy.
                ModelState.Remove("Organization");
                ModelState.Remove("OrganizationalUnit");
                ModelState.Remove("TwoLetterCountryCode");
                ModelState.Remove("certificateRequest.CertificateTemplate");
            }
            else
            {
                if (model.TaskId == 0)
                {
                    // Only new tasks check the common name. It is required when a custom friendly
                    // name is chosen without auto CN.
                    if (model.certificateRequest.isFreindlyName && !model.certificateRequest.isAutoCN)
                    {
                        if (model.certificateRequest.CommonName == string.Empty || model.certificateRequest.CommonName == null)
                        {
                            ModelState.AddModelError("certificateRequest.CommonName", StringLocalizer.getString("SDE_PLEASE_SPECIFY_CN"));
                            isValidModel = false;
                        }
                    }
                    else
                    {
                        ModelState.Remove("certificateRequest.CommonName");
                    }
                }
                // Device certificate requests are always stored in DER format, whatever the form
                // sent.
                model.certificateRequest.CertificateFormat = Convert.ToInt32(Models.CertificateFormat.DER);
            }
            
            // The custom subject is validated only when email is on and that subject mode is
            // selected.
            if (!model.EmailNotificationEnabled || model.AutomaticSubject != 1)
            {
                ModelState.Remove("CustomSubject");
            }
            // The custom body is validated only when email is on and that body type is selected.
            if (!model.EmailNotificationEnabled || model.CustomBodyType != 3)
            {
                ModelState.Remove("CustomBodyText");
            }
            ModelState.Remove("ResultTypeInclusion");
            // Errors from the model binder count as well as the checks made by hand above.
            if (!ModelState.IsValid)
            {
                isValidModel = false;
            }

            if (!model.IsScheduled)
            {
                // Unscheduled tasks run now. Round-tripping through the "MM/dd/yyyy HH:mm" text
                // drops seconds, so the stored time matches the minute granularity that
                // ValidateScheduleTime uses.
                DateTime newcurDate = DateTime.ParseExact(DateTime.Now.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                model.ScheduleTimeInDate = newcurDate;
            }
            else
            {
                // ScheduleTime must match the client's DateTimePickerFormat exactly. ParseExact
                // throws FormatException otherwise.
                DateTime schdate = DateTime.ParseExact(model.ScheduleTime, model.DateTimePickerFormat, System.Globalization.CultureInfo.InvariantCulture);
                model.ScheduleTimeInDate = schdate;
            }

            // Name uniqueness is checked only on create. An edit keeps its name.
            if (model.TaskId == 0 && !IsValidTaskName(model.TaskName, model.TaskId))
            {
                ModelState.AddModelError("TaskName", StringLocalizer.getString("SDE_POLICY_NAME_ALREADY"));
                isValidModel = false;
            }

            if (!ValidateScheduleTime(model.TaskId, model.ScheduleTimeInDate))
            {
                ModelState.AddModelError("ScheduleTime", StringLocalizer.getString("SDE_NEXT_SCHEDULED_DATETIME"));
                isValidModel = false;
            }

            PrintersManager printerManager = new PrintersManager();

            // Display the error if there are no printers user selected. ie Empty Group was choosed.
            if (string.IsNullOrEmpty(selectedPrinters) && !model.BindPolicyWithGroups)
            {
                if (printerManager.IsEmptyGroup(String.Join(",", model.PolicyGroupsList.Select(n => n.ToString()).ToArray())))
                {
                    ModelState.AddModelError("DevicesToApply", StringLocalizer.getString("SDE_NO_PRINTERS_WERE3"));
                    isValidModel = false;
                }
            }

            model.selectedPrinters = selectedPrinters;
            if (model.EmailNotificationEnabled && string.IsNullOrWhiteSpace(model.EmailAddresses))
            {
                ModelState.AddModelError("EmailAddresses", StringLocalizer.getString("SDE_RECIPIENT_LIST_CANNOT"));
                isValidModel = false;
            }

            if (isValidModel)
            {
                // With auto CN the name is derived per printer, so any typed common name is
                // dropped.
                if (model.certificateRequest.isFreindlyName && model.certificateRequest.isAutoCN)
                {
                    model.certificateRequest.CommonName = string.Empty;
                }

                // The saving user is always taken from the authenticated identity, never from the
                // posted form.
                model.User = User.Identity.Name;

                // The body is stored in JavaScript-string-encoded form, so whatever reads it back
                // must decode it.
                model.CustomBodyText = System.Web.HttpUtility.JavaScriptStringEncode(model.CustomBodyText);

                iDeploymentTask.SaveDeploymentTask(model);
                return Json(new { success = true });
            }
            else
            {
                // Only the first error for each field is sent back, as a key-and-message pair that
                // the form can attach to the field.
                IEnumerable<Tuple<string, string>> errors = ModelState.Where(modelStateItem => modelStateItem.Value.Errors.Count > 0).Select(modelStateItem => new Tuple<string, string>(modelStateItem.Key, modelStateItem.Value.Errors[0].ErrorMessage));
                return Json(new { errors });
            }
        }

        /// <summary>
        /// Returns true only when filePath resolves inside the application's data folder and
        /// fileName is a bare name with no directory parts and is not "." or "..". Any exception
        /// from path resolution counts as false.
        /// </summary>
        private bool IsRootCertificateLocation(string filePath, string fileName)
        {
            try
            {
                // A single trailing separator is forced, so a sibling folder such as "data2" does
                // not match by prefix.
                string dataDir = System.IO.Path.GetFullPath(Server.MapPath("../data/")).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
                string fullPath = System.IO.Path.GetFullPath(filePath);
                // The comparison ignores case because Windows paths are not case-sensitive.
                return fullPath.StartsWith(dataDir, StringComparison.OrdinalIgnoreCase)
                    && fileName == System.IO.Path.GetFileName(fileName)
                    && fileName != "." && fileName != "..";
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///     Delete Certificate DeploymentTask
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteDeploymentTask(string ids)
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_SECURITY_CERTIFICATE_POLICIES");
            
            iDeploymentTask.DeleteDeploymentTask(ids);
            return View("../../Certificate/DeploymentTask");
        }

        /// <summary>
        ///     Stop scheduled DeploymentTask
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult StopDeploymentTask(string Ids)
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_SECURITY_CERTIFICATE_POLICIES");
            iDeploymentTask.StopDeploymentTask(Ids);

            return View("../../Certificate/DeploymentTask");
        }

        /// <summary>
        ///     Certificate DeploymentTask next schedule date and time validation
        /// </summary>
        public bool ValidateScheduleTime(int TaskId, DateTime ScheduleTime)
        {
            bool isValid = true;
            // Both times are cut to whole minutes before comparing, so seconds never decide the
            // result.
            DateTime newScheduleTime = DateTime.ParseExact(ScheduleTime.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            DateTime newcurDate = DateTime.ParseExact(DateTime.Now.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            // A time in the past is accepted only if it is under two minutes old, for new and
            // existing tasks alike. With now at 10:05, 10:04 is accepted (1 minute) and 10:03 is
            // rejected (2 minutes). Future times are always accepted.
            if (TaskId == 0 || newScheduleTime.CompareTo(newcurDate) < 0)
            {
                if (newScheduleTime.CompareTo(newcurDate) < 0)
                {
                    if (!(newcurDate.Subtract(newScheduleTime).TotalMinutes < 2))
                    {
                        isValid = false;
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        ///     fetch certificate results
        /// </summary>
        [HttpPost]
        public ActionResult EditPolicy(int taskId, string taskName)
        {
            TempData["taskId"] = taskId;
            TempData["taskName"] = taskName;
            // The id is also kept in the session so Result can still find it after TempData is
            // used up.
            Session["TaskId"] = SecurityCommon.SaveToSessionContainer(taskId);
            return Json(new { success = true });
        }

        public ActionResult Result()
        {
            // Peek reads without marking the value for removal, so later views can read it too.
            int TaskID = Convert.ToInt32(TempData.Peek("taskId"));
            DeploymentTask deploymenttask = new DeploymentTask();
            // When TempData has no id, the one in the session is used instead.
            if (TaskID == 0 && Session["TaskId"] != null && SecurityCommon.GetFromSessionContainer<int>(Session["TaskId"]) != 0)
            {
                TaskID = SecurityCommon.GetFromSessionContainer<int>(Session["TaskId"]);
            }
            string taskName = Convert.ToString(TempData.Peek("taskName"));
            deploymenttask.TaskName = taskName;
            deploymenttask.TaskId = TaskID;
            return PartialView("../../Certificate/TaskResult", deploymenttask);
        }

        public ActionResult Auditreport()
        {
            int TaskID = Convert.ToInt32(TempData.Peek("taskId"));
            DeploymentTask deploymenttask = new DeploymentTask();
            string taskName = Convert.ToString(TempData.Peek("taskName"));
            deploymenttask.TaskName = taskName;
            deploymenttask.TaskId = TaskID;
            return PartialView("../../Certificate/Auditreport", deploymenttask);
        }



        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetCertificateTaskResult([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest dsRequest, String historyID, String taskId)
        {
            DataSourceResult result = iDeploymentTask.GetCertificateTaskResult(Convert.ToInt32(taskId), Convert.ToInt32(historyID)).ToDataSourceResult(dsRequest);
            return Json(result);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetCertificateTaskResultForStatusAudit([DataSourceRequest] DataSourceRequest dsRequest, String historyID, String taskId)
        {
            DataSourceResult result = iDeploymentTask.GetCertificateTaskResultForStatusAudit(Convert.ToInt32(taskId), Convert.ToInt32(historyID)).ToDataSourceResult(dsRequest);
            return Json(result);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetCertificateTaskResultForCleanUp([DataSourceRequest] DataSourceRequest dsRequest, String historyID, String taskId)
        {
            DataSourceResult result = iDeploymentTask.GetCertificateTaskResultForCleanUp(Convert.ToInt32(taskId), Convert.ToInt32(historyID)).ToDataSourceResult(dsRequest);
            return Json(result);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult RestartTask(string id)
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_SECURITY_CERTIFICATE_POLICIES");
            if (!string.IsNullOrEmpty(id))
            {
                iDeploymentTask.RestartTask(Convert.ToInt32(id));
            }
            return View("../../Certificate/DeploymentTask");
        }

        /// <summary>
        /// Get Printers with respect to each group choosen
        /// </summary>
        /// <param name="groups">Group ids </param>
        /// <returns>List of pinters</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetPrinters([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")] DataSourceRequest request, List<int> groups, int taskId)
        {
            DataSourceResult printers = iPrinters.GetPrinters(groups, taskId).ToDataSourceResult(request);
            var jsonResult = Json(printers, JsonRequestBehavior.AllowGet);
            // Printer lists can be large, and the default JSON length limit would make
            // serialization fail.
            jsonResult.MaxJsonLength = int.MaxValue;
            return jsonResult;
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetRunDates(string taskID)
        {
            List<KeyValuePair<int, DateTime>> runhistory = new List<KeyValuePair<int, DateTime>>();

            if (!string.IsNullOrWhiteSpace(taskID))
            {
                runhistory = iDeploymentTask.GetRunDatesByTaskID(Convert.ToInt32(taskID));
            }

            var runDates = runhistory.Select(p => new Tuple<string, string>(p.Key.ToString(), p.Value.ToString())).ToList();
            return Json(runDates, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        ///     Load modal dialog for Progress Details
        /// </summary>
        public ActionResult ProgressDetails(int taskID, string historyID)
        {
            // The id saved by EditPolicy takes priority over the parameter.
            int TaskID = Convert.ToInt32((TempData.Peek("taskId") != null) ? TempData.Peek("taskId") : taskID);
            TempData["historyID"] = historyID;
            DeploymentTask deplymenttask = new DeploymentTask();
            deplymenttask = iDeploymentTask.GetTaskProgress(TaskID, Convert.ToInt32(historyID));
            return PartialView("../../Certificate/_ProgressDetails", deplymenttask);
        }

        /// <summary>
        ///     Load modal dialog for Policy results
        /// </summary>
        public ActionResult ResultDetails(int taskID, int historyID)
        {
            CertificatePolicyType certificatePolicyType = iDeploymentTask.GetCertificatePolicyType(taskID);

            DeploymentTask deplymenttask = new DeploymentTask();
            deplymenttask.Type = certificatePolicyType;
            deplymenttask.TaskId = taskID;
            deplymenttask.Current = historyID.ToString();

            // The partial view depends on the policy type. Install results and any other type use
            // _Result.
            if (certificatePolicyType == CertificatePolicyType.ConfigureAudit)
            {
                return PartialView("../../Certificate/_ResultStatusAudit", deplymenttask);
            }
            else if (certificatePolicyType == CertificatePolicyType.DeleteCertificate)
            {
                return PartialView("../../Certificate/_ResultCleanUp", deplymenttask);
            }
            else if (certificatePolicyType == CertificatePolicyType.TaskBundle)
            {
                return PartialView("../../Certificate/ResultBase", deplymenttask);
            }
            else
            {
                return PartialView("../../Certificate/_Result", deplymenttask);
            }
        }

        /// <summary>
        ///     Load modal dialog for Policy results
        /// </summary>
        public ActionResult InstallResult(int taskID, int historyID)
        {
            iDeploymentTask.GetCertificatePolicyType(taskID);

            DeploymentTask deplymenttask = new DeploymentTask();
            deplymenttask.TaskId = taskID;
            deplymenttask.Current = historyID.ToString();
            return PartialView("../../Certificate/InstallResult", deplymenttask);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult Get8021xValidationServerUsernames()
        {
            var types = Enum.GetValues(typeof(ValidationServerUsernames)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(ValidationServerUsernames), value),
                Value = value.ToString()
            });

            return Json(types, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Save columns and policy type for entire User
        /// </summary>
        /// <param name="visibleColumns">Column name array</param>
        /// <param name="taskType">Certificate Policy Type</param>
        public void SaveVisibleColumnsToCookies(string[] visibleColumns, int taskType)
        {
            //This parameter is an array that may be pass from a client
            //side script using http query string and then canbe use for
            //sql injection, thus need to be checked.
            SecurityCommon.IsValidColumns(visibleColumns);

            if (taskType == Convert.ToInt32(CertificateType.ROOT_CERT))
            {
                // Each task type has its own pair of cookies: one for the column list and one for
                // the type that wrote it. GetCookieValue requires both.
                HttpCookie aCookie = new HttpCookie("RootCertificateGridColumns");
                // Columns are joined with "|", for example "Name|IP|Status", and escaped before
                // storage.
                aCookie["columnlist"] = SecurityCommon.Escape(String.Join("|", visibleColumns));
                if (System.Web.HttpContext.Current != null)
                {
                    // When the session flag is false the cookie persists for 30 days. Otherwise it
                    // has no expiry and ends with the browser session.
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookie.Expires = DateTime.Now.AddDays(30);
                    }
                }
                // The Secure flag follows the current request, so over plain HTTP the cookie is
                // still sent.
                aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookie.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookie);

                HttpCookie aCookieTask = new HttpCookie("RootCertTaskType");
                aCookieTask.Value = SecurityCommon.Escape(taskType.ToString());
                if (System.Web.HttpContext.Current != null)
                {
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookieTask.Expires = DateTime.Now.AddDays(30);
                    }
                }
                aCookieTask.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookieTask.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookieTask);
            }
            else if (taskType == Convert.ToInt32(CertificateType.INSTALL_CERT))
            {
                HttpCookie aCookie = new HttpCookie("CertificateGridColumns");
                aCookie["columnlist"] = SecurityCommon.Escape(String.Join("|", visibleColumns));
                if (System.Web.HttpContext.Current != null)
                {
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookie.Expires = DateTime.Now.AddDays(30);
                    }
                }
                aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookie.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookie);

                HttpCookie aCookieTask = new HttpCookie("CertTaskType");
                aCookieTask.Value = SecurityCommon.Escape(taskType.ToString());
                if (System.Web.HttpContext.Current != null)
                {
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookieTask.Expires = DateTime.Now.AddDays(30);
                    }
                }
                aCookieTask.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookieTask.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookieTask);
            }
            else if (taskType == Convert.ToInt32(CertificateType.CONFIGURE_AUDIT))
            {
                HttpCookie aCookie = new HttpCookie("ConfigureGridColumns");
                aCookie["columnlist"] = SecurityCommon.Escape(String.Join("|", visibleColumns));
                if (System.Web.HttpContext.Current != null)
                {
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookie.Expires = DateTime.Now.AddDays(30);
                    }
                }
                aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookie.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookie);

                HttpCookie aCookieTask = new HttpCookie("ConfigureTaskType");
                aCookieTask.Value = SecurityCommon.Escape(taskType.ToString());
                if (System.Web.HttpContext.Current != null)
                {
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookieTask.Expires = DateTime.Now.AddDays(30);
                    }
                }
                aCookieTask.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookieTask.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookieTask);
            }
            else if (taskType == Convert.ToInt32(CertificateType.CONFIGURE_AUDIT_802_1x))
            {
                HttpCookie aCookie = new HttpCookie("CertConfig8021xGridColumns");
                aCookie["columnlist"] = SecurityCommon.Escape(String.Join("|", visibleColumns));
                if (System.Web.HttpContext.Current != null)
                {
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookie.Expires = DateTime.Now.AddDays(30);
                    }
                }
                aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookie.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookie);

                HttpCookie aCookieTask = new HttpCookie("CertConfig8021xTaskType");
                aCookieTask.Value = SecurityCommon.Escape(taskType.ToString());
                if (System.Web.HttpContext.Current != null)
                {
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookieTask.Expires = DateTime.Now.AddDays(30);
                    }
                }
                aCookieTask.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookieTask.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookieTask);
            }
            else if (taskType == Convert.ToInt32(CertificateType.CONFIGURE_AUDIT_HTTPS_802_1x))
            {
                HttpCookie aCookie = new HttpCookie("CertConfigureHTTPS8021xGridColumns");
                aCookie["columnlist"] = SecurityCommon.Escape(String.Join("|", visibleColumns));
                if (System.Web.HttpContext.Current != null)
                {
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookie.Expires = DateTime.Now.AddDays(30);
                    }
                }
                aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookie.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookie);

                HttpCookie aCookieTask = new HttpCookie("CertConfigureHTTPS8021xTaskType");
                aCookieTask.Value = SecurityCommon.Escape(taskType.ToString());
                if (System.Web.HttpContext.Current != null)
                {
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookieTask.Expires = DateTime.Now.AddDays(30);
                    }
                }
                aCookieTask.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookieTask.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookieTask);
            }
            else if (taskType == Convert.ToInt32(CertificateType.STAUS_AUDIT))
            {
                HttpCookie aCookie = new HttpCookie("CertStatusAuditGridColumns");
                aCookie["columnlist"] = SecurityCommon.Escape(String.Join("|", visibleColumns));
                if (System.Web.HttpContext.Current != null)
                {
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookie.Expires = DateTime.Now.AddDays(30);
                    }
                }
                aCookie.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookie.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookie);

                HttpCookie aCookieTask = new HttpCookie("CertStatusAuditTaskType");
                aCookieTask.Value = SecurityCommon.Escape(taskType.ToString());
                if (System.Web.HttpContext.Current != null)
                {
                    if (!SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        aCookieTask.Expires = DateTime.Now.AddDays(30);
                    }
                }
                aCookieTask.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
                aCookieTask.HttpOnly = true;
                System.Web.HttpContext.Current.Response.Cookies.Add(aCookieTask);
            }
        }

        /// <summary>
        /// Read visibility of column and TaksType
        /// </summary>
        /// <param name="taskType">Certifcate Policy Type</param>
        /// <returns>Certifcate Column Names</returns>
        public string GetCookieValue(int taskType)
        {
            HttpCookie cookieRootCertificate = Request.Cookies["RootCertTaskType"];
            HttpCookie cookieCertificate = Request.Cookies["CertTaskType"];
            HttpCookie cookieConfigure = Request.Cookies["ConfigureTaskType"];
            HttpCookie cookieCertConfig8021x = Request.Cookies["CertConfig8021xTaskType"];
            HttpCookie cookieCertConfigureHTTPS8021x = Request.Cookies["CertConfigureHTTPS8021xTaskType"];
            HttpCookie cookieCertStatusAudit = Request.Cookies["CertStatusAuditTaskType"];
            String CookieValue = "";
            HttpCookie cookieValueRootCertGrid = Request.Cookies["RootCertificateGridColumns"];
            HttpCookie cookieValueCertGrid = Request.Cookies["CertificateGridColumns"];
            HttpCookie cookieValueConfigureGrid = Request.Cookies["ConfigureGridColumns"];
            HttpCookie cookieValueCertConfig8021xGrid = Request.Cookies["CertConfig8021xGridColumns"];
            HttpCookie cookieValueCertConfigureHTTPS8021xGrid = Request.Cookies["CertConfigureHTTPS8021xGridColumns"];
            HttpCookie cookieValueCertStatusAuditGrid = Request.Cookies["CertStatusAuditGridColumns"];
            // A saved column list is returned only when that grid's task-type cookie equals the
            // requested type. Otherwise the result is an empty string.
            if (cookieRootCertificate != null && cookieRootCertificate.Value == taskType.ToString() && taskType == Convert.ToInt32(CertificateType.ROOT_CERT) && cookieValueRootCertGrid != null)
            {
                CookieValue = cookieValueRootCertGrid["columnlist"];
            }
            else if (cookieCertificate != null && cookieCertificate.Value == taskType.ToString() && taskType == Convert.ToInt32(CertificateType.INSTALL_CERT) && cookieValueCertGrid != null)
            {
                CookieValue = cookieValueCertGrid["columnlist"];
            }
            else if (cookieConfigure != null && cookieConfigure.Value == taskType.ToString() && taskType == Convert.ToInt32(CertificateType.CONFIGURE_AUDIT) && cookieValueConfigureGrid != null)
            {
                CookieValue = cookieValueConfigureGrid["columnlist"];
            }
            else if (cookieCertConfig8021x != null && cookieCertConfig8021x.Value == taskType.ToString() && taskType == Convert.ToInt32(CertificateType.CONFIGURE_AUDIT_802_1x) && cookieValueCertConfig8021xGrid != null)
            {
                CookieValue = cookieValueCertConfig8021xGrid["columnlist"];
            }
            else if (cookieCertConfigureHTTPS8021x != null && cookieCertConfigureHTTPS8021x.Value == taskType.ToString() && taskType == Convert.ToInt32(CertificateType.CONFIGURE_AUDIT_HTTPS_802_1x) && cookieValueCertConfigureHTTPS8021xGrid != null)
            {
                CookieValue = cookieValueCertConfigureHTTPS8021xGrid["columnlist"];
            }
            else if (cookieCertStatusAudit != null && cookieCertStatusAudit.Value == taskType.ToString() && taskType == Convert.ToInt32(CertificateType.STAUS_AUDIT) && cookieValueCertStatusAuditGrid != null)
            {
                CookieValue = cookieValueCertStatusAuditGrid["columnlist"];
            }

            return CookieValue;
        }

        [DeleteFile]
        public ActionResult ExportResultTotExcel(int taskID, int resultTimeID)
        {
            string FileName = iDeploymentTask.GetCertificateTaskResultForExport(taskID, resultTimeID);
            // Export files are read from the data folder under the install directory. The
            // DeleteFile filter handles the file afterwards.
            string DataDir = string.Format("{0}\\data", Obrefen.CWW.CWWLib.Common.getCWWInstallDirectory().TrimEnd(new char[] { '/', '\\' }));
            return File(System.IO.Path.Combine(DataDir, FileName), "application/vnd.ms-excel", "CertificateDeploymentResult.xlsx");
        }

        [DeleteFile]
        public ActionResult ExportTotExcel(int taskID, int resultTimeID)
        {
            string FileName = iDeploymentTask.GetCertificateAuditnInstallForExport(taskID, resultTimeID);
            string DataDir = string.Format("{0}\\data", Obrefen.CWW.CWWLib.Common.getCWWInstallDirectory().TrimEnd(new char[] { '/', '\\' }));
            return File(System.IO.Path.Combine(DataDir, FileName), "application/vnd.ms-excel", "CertificateDeploymentResult.xlsx");
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public string IsTaskCompleted(string taskID)
        {
            // Any status other than task_beginum counts as completed, including failed or stopped
            // runs.
            if (iDeploymentTask.GetCertificateTaskStatus(Convert.ToInt32(taskID)) != (int)TaskManager.TaskStatus.task_beginum)
            {
                return "True";
            }
            else
            {
                return "False";
            }
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetCertificatePolicyTypes()
        {
            List<SelectListItem> types = Enum.GetValues(typeof(CertificatePolicyType)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(CertificatePolicyType), value),
                Value = value.ToString()
            }).ToList();

            return Json(types, JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetCertificateTypes()
        {
            List<SelectListItem> types = Enum.GetValues(typeof(CertificateCategory)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(CertificateCategory), value),
                Value = value.ToString()
            }).ToList();

            return Json(types, JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetEncryptionAlgorithms()
        {
            List<SelectListItem> types = Enum.GetValues(typeof(EncryptionAlgorithm)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(EncryptionAlgorithm), value),
                Value = value.ToString()
            }).ToList();
            return Json(types, JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetHashAlgorithms()
        {
            List<SelectListItem> types = Enum.GetValues(typeof(HashAlgorithm)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(HashAlgorithm), value),
                Value = value.ToString()
            }).ToList();
            return Json(types, JsonRequestBehavior.AllowGet);
        }

        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult GetCertificateAuthority(bool IsEdit)
        {
            IList<CertificateAuthority> certificateAuthority = new CertificateAuthorityManager().GetAll();
            List<SelectListItem> certificateAuthorityList = new List<SelectListItem>();
            if (certificateAuthority != null && certificateAuthority.Count > 0)
            {
                IEnumerable<CertificateAuthority> certificateAuthorityRender;
                // The authority screen lists only enabled authorities. The policy screen lists
                // all, so a policy tied to a disabled authority can still show it.
                if (!IsEdit) //Certificate Authority Screen
                {
                    certificateAuthorityRender = certificateAuthority.Where(o => o.IsEnabled);
                }
                else  //Certificate Policy Screen
                {
                    certificateAuthorityRender = certificateAuthority;
                }
                // Non-default authorities are sorted by "Provider - Name". The default one, if
                // any, goes first and shows only its name.
                certificateAuthorityList = certificateAuthorityRender.Where(p => !p.IsDefault).Select(p => new SelectListItem
                {
                    Text = p.ProviderName + " - " + p.Name,
                    Value = p.CertificateAuthorityID.ToString()
                }).OrderBy(p => p.Text).ToList();

                CertificateAuthority defaultAuthority = certificateAuthorityRender.FirstOrDefault(p => p.IsDefault);
                if (defaultAuthority != null)
                {
                    certificateAuthorityList.Insert(0, new SelectListItem { Value = defaultAuthority.CertificateAuthorityID.ToString(), Text = defaultAuthority.Name });
                }
            }
            return Json(certificateAuthorityList, JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetCSRSource()
        {
            List<SelectListItem> csrsources = Enum.GetValues(typeof(MimeZo.Models.CSRSource)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(CSRSource), value),
                Value = value.ToString()
            }).ToList();

            return Json(csrsources, JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetOrganizationName(int certificateAuthorityID)
        {
            IList<Organization> organizations = new List<Organization>();

            CertificateAuthority ca = new CertificateAuthorityManager().GetCAbyID(certificateAuthorityID);

            if (ca != null)
            {
                // The stored credential is decrypted for each request and handed straight to the
                // client.
                InCommonClient obj = new InCommonClient(new ClientBuilder { BaseURL = ca.ServerURL, CustomerUri = ca.CustomerURI, UserId = ca.UserId, CodeWord = Common.Decrypt(ca.ServerCW) });
                string json = obj.GetOrganizations();

                // An empty reply leaves the list empty rather than trying to parse it.
                if (json != string.Empty)
                {
                    organizations = JsonConvert.DeserializeObject<List<Organization>>(json);
                }
                TempData["Orgs"] = organizations;
            }

            return Json(organizations, JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetOrganizationUnit(int certificateAuthorityID)
        {
            CertificateAuthority ca = new CertificateAuthorityManager().GetCAbyID(certificateAuthorityID);
            IList<Organization> organizations = new List<Organization>();
            if (ca != null)
            {
                InCommonClient obj = new InCommonClient(new ClientBuilder { BaseURL = ca.ServerURL, CustomerUri = ca.CustomerURI, UserId = ca.UserId, CodeWord = Common.Decrypt(ca.ServerCW) });
                string json = obj.GetOrganizations();
                if (json != string.Empty)
                {
                    organizations = JsonConvert.DeserializeObject<List<Organization>>(json);
                }
            }
            // Departments from every organization are merged into one flat list.
            if(organizations.Count > 0)
            {
                List<Department> departmentsOutPut = organizations
                                                .Select(Org => Org)
                                                .SelectMany(p => p.departments, (p, child) => child)
                                                .ToList();

                return Json(departmentsOutPut, JsonRequestBehavior.AllowGet);
            }

            // With no organizations the reply is an empty JSON string, not an empty array.
            return Json("", JsonRequestBehavior.AllowGet);
        }

        
        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetDaysOfValidity(int certificateAuthorityID, int? templates)
        {
            CertificateAuthority ca = new CertificateAuthorityManager().GetCAbyID(certificateAuthorityID);
            IList<Template> templateList = new List<Template>();
            if (ca != null)
            {
                InCommonClient obj = new InCommonClient(new ClientBuilder { BaseURL = ca.ServerURL, CustomerUri = ca.CustomerURI, UserId = ca.UserId, CodeWord = Common.Decrypt(ca.ServerCW) });
                string json = obj.GetTemplates();
            
                if(json != string.Empty)
                {
                    templateList = JsonConvert.DeserializeObject<List<Template>>(json);
                }
            }
            List<int> terms = null;
            if(templateList.Count > 0)
            {
                // Only terms of the template whose id equals templates are returned. A null
                // templates matches none and gives an empty list.
                terms = templateList.Select(template => template)
                                    .SelectMany(p => p.terms, (p, term) => new { p, term })
                                    .Where(c => c.p.id == templates)
                                    .Select(c => c.term)
                                    .ToList();

                return Json(terms, JsonRequestBehavior.AllowGet);
            }

            // With no templates the reply is an empty JSON string, not an empty array.
            return Json("", JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetTemplates(int certificateAuthorityID)
        {
            CertificateAuthority ca = new CertificateAuthorityManager().GetCAbyID(certificateAuthorityID);
            IList<Template> templateList = new List<Template>();
            if (ca != null)
            {
                InCommonClient obj = new InCommonClient(new ClientBuilder { BaseURL = ca.ServerURL, CustomerUri = ca.CustomerURI, UserId = ca.UserId, CodeWord = Common.Decrypt(ca.ServerCW) });
                string json = obj.GetTemplates();

                if (json != string.Empty)
                {
                    templateList = JsonConvert.DeserializeObject<List<Template>>(json);
                }
            }
            TempData["Templates"] = templateList;
            return Json(templateList, JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetCommonNamesForInCommon(int certificateAuthorityID)
        {
            CertificateAuthority ca = new CertificateAuthorityManager().GetCAbyID(certificateAuthorityID);
            IList<Models.Domain> domains = new List<Models.Domain>();
            if (ca != null)
            {
                InCommonClient obj = new InCommonClient(new ClientBuilder { BaseURL = ca.ServerURL, CustomerUri = ca.CustomerURI, UserId = ca.UserId, CodeWord = Common.Decrypt(ca.ServerCW) });
                string json = obj.GetDomains();

                if (json != string.Empty)
                {
                    domains = JsonConvert.DeserializeObject<List<Models.Domain>>(json);
                }
            }
            return Json(domains, JsonRequestBehavior.AllowGet);
        }
        
        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetProviderFromAuthority(int authorityID)
        {
            int providerID = 0;
            CertificateAuthority authority = new CertificateAuthorityManager().GetCAbyID(authorityID);
            if (authority != null)
            {
                providerID = authority.ProviderID;
            }
            else
            {
                // -1 tells the client that the authority was not found. That is different from a
                // real provider id.
                providerID = -1;
            }
            return Json(new { providerID }, JsonRequestBehavior.AllowGet);
        }

        public PartialViewResult CertificateRequest(int taskID, int certificateAuthorityID, bool isRootCertificate)
        {
            DeploymentTask deployment = null;
            CertificateAuthority certificateAuthority = new CertificateAuthorityManager().GetCAbyID(certificateAuthorityID);
            // A new policy gets the same request defaults as NewDeploymentTask, except that
            // self-signed validity here is 370 days.
            if (taskID == 0) // In Create Policy Screen
            {
                deployment = new DeploymentTask();
                deployment.certificateRequest = new CertificateRequest
                {
                    DisableAutoRenewal = true,
                    isAutoCN = true,
                    templateID = 21544
                };
                deployment.SelfSignedCertificate = new SelfSignedCertificate
                {
                    DaysOfValidity = 370,
                    isAutoCN = true
                };

                deployment.PolicyGroupsList.Add((int)PrintersManager.GroupNames.All_Devices);
                deployment.UseSelfSignedCertificate = false;

            }
            else
            {
                // In Edit Policy Screen
                ViewBag.Edit = "True";
                // A missing authority passes provider 0 to the lookup.
                deployment = iDeploymentTask.GetCertificateRequestByTaskID(taskID, (CertificateProvider)(certificateAuthority?.ProviderID ?? 0));
            }
            deployment.CertificateAuthority = certificateAuthorityID;
            if (isRootCertificate)
            {
                int MaxFileSize = 0;
                HttpRuntimeSection section = System.Configuration.ConfigurationManager.GetSection("system.web/httpRuntime") as HttpRuntimeSection;
                if (section != null)
                {
                    MaxFileSize = section.MaxRequestLength;
                }
                ViewBag.MaxFileSize = MaxFileSize;
                if (taskID > 0)
                {
                    // The current file name and path are kept for the root certificate partial
                    // view.
                    if (deployment.rootCertificate != null)
                    {
                        TempData["CertificateFileName"] = deployment.rootCertificate.CertificateFileName;
                        TempData["CertificateFilePath"] = deployment.rootCertificate.CertificateFilePath;
                    }
                }
                return PartialView("../../Certificate/_RootCertificate", deployment);
            }
            else if (isRootCertificate == false)
            {
                if (certificateAuthority != null)
                {
                    if (certificateAuthority.ProviderID == Convert.ToInt32(CertProvider.MsCertAuth))
                    {
                        return PartialView("../../Certificate/_CertificateRequest_MSADCS", deployment);
                    }
                    else if (certificateAuthority.ProviderID == Convert.ToInt32(CertProvider.EBAY))
                    {
                        return PartialView("../../Certificate/_CertificateRequest_Ebay", deployment);
                    }
                    else if (certificateAuthority.ProviderID == Convert.ToInt32(CertProvider.Venafi))
                    {
                        return PartialView("../../Certificate/_CertificateRequest_Venafi", deployment);
                    }
                    else if (certificateAuthority.ProviderID == Convert.ToInt32(CertProvider.SelfSigned))
                    {
                        return PartialView("../../Certificate/_CertificateRequest_SelfSigned", deployment);
                    }
                    else if (certificateAuthority.ProviderID == Convert.ToInt32(CertificateProvider.IncommonConnect))
                    {
                        return PartialView("../../Certificate/_CertificateRequest_InCommon", deployment);
                    }
                }
            }
            // When the provider is unknown, or the authority is missing, the self-signed form is
            // shown.
            return PartialView("../../Certificate/_CertificateRequest_SelfSigned", deployment);
        }

        public PartialViewResult CertificateRequest8021x(int taskID)
        {
            DeploymentTask deployment = null;
            if (taskID == 0)
            {
                deployment = new DeploymentTask();
            }
            else
            {
                ViewBag.Edit = "True";
                deployment = iDeploymentTask.GetCertificateRequestByTaskID(taskID, 0);
            }

            return PartialView("../../Certificate/_Settings8021x", deployment);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetCertificateType(string type, string category, string configureHTTPS, string configure8021x, string configure8021x_install, string configureHTTPS_install)
        {
            DeploymentTask task = new DeploymentTask();


            // "0" selects the default type. Other values go to Enum.Parse, which accepts names or
            // numbers, ignores case and throws on anything else.
            task.Type = (type == "0") ? CertificatePolicyType.Install : (CertificatePolicyType)Enum.Parse(typeof(CertificatePolicyType), type, true);
            task.Category = (category == "0") ? CertificateCategory.DeviceCertificate : (CertificateCategory)Enum.Parse(typeof(CertificateCategory), category, true);
            // Only "false", in any case, gives false. Any other text counts as true.
            task.ConfigureHTTPS = (configureHTTPS.ToUpper() == "FALSE") ? false : true;
            task.Configure8021x = (configure8021x.ToUpper() == "FALSE") ? false : true;
            task.Configure8021x_install = (configure8021x_install.ToUpper() == "FALSE") ? false : true;
            task.ConfigureHTTPS_install = (configureHTTPS_install.ToUpper() == "FALSE") ? false : true;
            // The resolved grid type decides which saved columns are returned with it.
            int Type = (int)iDeploymentTask.GetCertificateType(task);
            string CookieValue = GetCookieValue(Type);
            return Json(new { type = Type, cookies = CookieValue }, JsonRequestBehavior.AllowGet);

        }

        [DeleteFile]
        public ActionResult ExportStatusAuditResultTotExcel(int taskID, int resultTimeID)
        {
            string FileName = iDeploymentTask.GetCertificateStatusResultForExport(taskID, resultTimeID);
            string DataDir = string.Format("{0}\\data", Obrefen.CWW.CWWLib.Common.getCWWInstallDirectory().TrimEnd(new char[] { '/', '\\' }));
            return File(System.IO.Path.Combine(DataDir, FileName), "application/vnd.ms-excel", "CertificateStatusAuditResult.xlsx");
        }

        [DeleteFile]
        public ActionResult ExportCleanupTotExcel(int taskID, int resultTimeID)
        {
            string FileName = iDeploymentTask.GetCertificateCleanupResultForExport(taskID, resultTimeID);
            string DataDir = string.Format("{0}\\data", Obrefen.CWW.CWWLib.Common.getCWWInstallDirectory().TrimEnd(new char[] { '/', '\\' }));
            return File(System.IO.Path.Combine(DataDir, FileName), "application/vnd.ms-excel", "CertificateCleanupResult.xlsx");
        }
        
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult UpdatePolicyStatus(string policyIds, string isEnabled)
        {
            if (!string.IsNullOrEmpty(policyIds))
            {
                // Entries that are not integers are skipped. isEnabled must be "true" or "false",
                // or Convert.ToBoolean throws.
                string[] Ids = policyIds.Split(',');
                if (policyIds.Length > 0)
                {
                    foreach (string blId in Ids)
                    {
                        int policyID = 0;
                        if (int.TryParse(blId, out policyID))
                        {
                            iDeploymentTask.UpdateLicencePolicyStatus(policyID, Convert.ToBoolean(isEnabled));
                        }
                    }
                }
            }

            return Json(new { success = true });
        }

        [Authorize, AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetMenu()
        {
            var types = Enum.GetValues(typeof(CertificatePolicyActions)).Cast<int>().ToList().Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(CertificatePolicyActions), value),
                Value = value.ToString()
            });

            return Json(types);
        }

        [Authorize]
        public JsonResult GetFriendlyNameTypes()
        {
            var friendlyNameTypes = Enum.GetValues(typeof(CertificateFriendlyNameType)).Cast<int>().ToList().Select(type => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(CertificateFriendlyNameType), type),
                Value = type.ToString()
            });

            return Json(friendlyNameTypes, JsonRequestBehavior.AllowGet);
        }
    }
}
