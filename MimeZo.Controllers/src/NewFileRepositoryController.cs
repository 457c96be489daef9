using System;
using System.Configuration;
using System.Linq;
using System.Web.Mvc;
using System.Web.Configuration;
using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using MimeZo.SecurityProvider;
using MimeZo.Internationalization;

namespace MimeZo.Controllers
{
    [LicenseRequiredFilter]
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users")] 
    public class NewFileRepositoryController : DMBaseController
    {
        /// <summary>
        /// A new repository manager is created for each controller instance and shared by all of
        /// its actions.
        /// </summary>
        IFileRepository oIFileRepository;

        public NewFileRepositoryController()
            : base()
        {
            oIFileRepository = new FileRepositoryManager();
        }

        public ActionResult NewFile()
        {
            ViewBag.Edit = "False";
            ViewBag.FileName = StringLocalizer.getString("SDE_ADD_SOFTWARE_FILE", 0);
            int maxRequestLength = 0;
            HttpRuntimeSection section = ConfigurationManager.GetSection("system.web/httpRuntime") as HttpRuntimeSection;

            if (section != null)
            {
                maxRequestLength = section.MaxRequestLength;
            }

            // MaxRequestLength is in kilobytes, so dividing by 1024 shows megabytes, e.g. 4096
            // shows 4. If the httpRuntime section is missing, the limit shows as 0.
            ViewBag.FooterNoteMain = string.Format(StringLocalizer.getString("SDE_MAXIMUM_FILE_SIZE10", 0), maxRequestLength / 1024);
            ViewBag.MaxFileSize = maxRequestLength;

            var serverSoftware = Request.ServerVariables["SERVER_SOFTWARE"].ToString();
            if (serverSoftware.Contains("Microsoft-IIS"))
            {
                int sversion = 0;
                // Reads the major version after "/", so "Microsoft-IIS/10.0" parses as 10,
                // and a failed parse leaves 0.
                int.TryParse(serverSoftware.Substring(serverSoftware.IndexOf("/") + 1).Split('.')[0], out sversion);
                if (sversion >= 7)
                {
                    string MessageForIIS7 = "<br /><br />" + StringLocalizer.getString("SDE_IIS7_HIGHER_VERSIONS", 0);
                    ViewBag.FooterNoteMain += MessageForIIS7;
                    ViewBag.IISMaxNote = StringLocalizer.getString("SDE_TO_INCREASE_LIMIT", 0).Replace("\\n", string.Empty).Replace("\\r", string.Empty); 
                }
            }

            // Defaults for a new entry: manufacturer 253 with its download site, exact model and
            // qualified flags set, and file type 0.
            FileRepository oFileRepository = new FileRepository();
            oFileRepository.UpgradeSite = oIFileRepository.GetManufacturerDownloadURL("253");
            oFileRepository.IsExactModel = true;
            oFileRepository.ManufacturerId = 253;
            oFileRepository.IsQualified = true;
            oFileRepository.FileType = 0;

            return View("../../Firmware/FileRepository/NewFile", oFileRepository);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateFirmwareFileAndAttachment]
        public ActionResult Save([Bind(Exclude = "UtcOffset")] FileRepository model)
        {
            string filename = null;
            string strPath = null;
            string filename_att = null;
            if (model.FirmwareFile != null)
            {
                if (model.FirmwareFile.ContentLength > 0)
                {
                    // Keeps only the text after the last backslash or forward slash, because some
                    // browsers send a full client path; a name with neither stays unchanged.
                    string filename0 = model.FirmwareFile.FileName.Substring(model.FirmwareFile.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    model.FileName = filename0;
                    strPath = Server.MapPath("../upgrades/");

                    // Files are stored only for new entries; when FileID is not 0, nothing is
                    // saved and the response carries only the errors already in ModelState.
                    if (model.FileID == 0)
                    {
                        // Prefix built from day, month, year and hour without separators plus a
                        // random number, e.g. 3, 11, 2024, 0 and 12345 give "3112024012345".
                        // DateTime.Today is midnight, so the hour part is always 0.
                        filename = DateTime.Today.Day.ToString() + DateTime.Today.Month.ToString() + DateTime.Today.Year.ToString() + DateTime.Today.Hour.ToString() + new SecureRandomNumberGenerator().Next().ToString();
                        model.FilePath = strPath + filename;
                        model.FileSize = model.FirmwareFile.ContentLength.ToString();
                        // Upgrade method comes from the manufacturer id alone: 11 and 641 map to
                        // 1, 20998 maps to 5, and every other manufacturer maps to 0.
                        if (model.ManufacturerId == 11) 
                        { model.UpgradeMethod = 1; }
                        else if (model.ManufacturerId == 641)
                        { model.UpgradeMethod = 1; }
                        else if (model.ManufacturerId == 20998)
                        { model.UpgradeMethod = 5; }
                        else
                        { model.UpgradeMethod = 0; }
                        // Stored on disk as "<generated name>_<original name>", while FilePath
                        // holds only the generated prefix; readers must append "_" and FileName to
                        // find the file.
                        model.FirmwareFile.SaveAs(strPath + "\\" + filename + "_" + filename0);

                        if (model.AttachmentFile != null && model.AttachmentFile.ContentLength > 0)
                        {
                            string attachedFileName = model.AttachmentFile.FileName;
                            filename_att = attachedFileName.Substring(attachedFileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                            model.AttachedFileName = filename_att;
                            model.AttachmentFile.SaveAs(strPath + "\\" + filename + "_" + filename_att);
                        }

                        // A Save result of 2 means failure, and any other value counts as success.
                        // The uploaded files are already on disk by this point, whatever the
                        // result.
                        if (oIFileRepository.Save(model) == 2)
                        {
                            ModelState.AddModelError("FirmwareFile", StringLocalizer.getString("SDE_ERRORS_WHILE_SAVING", 0));
                        }
                        else
                        {
                            return Json(new
                            {
                                Success = true,
                            });
                        }
                    }
                }
                else
                {
                    ModelState.AddModelError("FirmwareFile", StringLocalizer.getString("SDE_NO_CONTENT_SELECTED", 0));         
                }
            }
            else
            {
                ModelState.AddModelError("FirmwareFile", StringLocalizer.getString("SDE_NO_FILE_NAME2", 0));
            }
            // Sends only the first error message for each field, keyed by field name, so the page
            // can show it next to that field.
            var errors = ModelState.Where(modelStateItem => modelStateItem.Value.Errors.Count > 0)
                             .Select(modelStateItem => new { key = modelStateItem.Key, message = modelStateItem.Value.Errors[0].ErrorMessage });
            return Json(new { Errors = errors });
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetManufacturers()
        {         
                    return Json(oIFileRepository.GetManufacturersForUpgrade());
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult GetManufacturerURL(string manufacturerId)
        {
            string siteURL = oIFileRepository.GetManufacturerDownloadURL(manufacturerId);
            ViewBag.UpgradeSite = siteURL;
            return Json(new
            {
                success = true,
                url = siteURL
            });
        }

        /// <summary>
        /// Gets available models for specified manufacturer
        /// </summary>
        /// <param name="manufacturerId">Manufacturer Id</param>
        /// <returns>Available models in json format</returns>
        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetPrinterModels(int manufacturerId)
        {
            return Json(oIFileRepository.GetSelectedPrinterModels(manufacturerId));
        }

        /// <summary>
        /// update the session time with ajax request in order to handle session idle time
        /// </summary>
        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public void UpdateSession()
        {
            // Writing any value marks the session as active, which resets its idle timeout; the
            // stored value itself is never read here.
            Session["tempVariable"] = DateTime.Now;
        }
    }
}
