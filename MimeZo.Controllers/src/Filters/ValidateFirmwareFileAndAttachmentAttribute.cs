using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MimeZo.Internationalization;
using Obrefen.CWW.CWWLib;

namespace MimeZo.Controllers.Filters
{
    /// <summary>
    /// Checks the posted firmware file and its attachment before the file repository saves them:
    /// plain file names only, and an attachment only of the types the settings allow (or with no
    /// extension), as the web forms' upload pages check it.
    /// </summary>
    public class ValidateFirmwareFileAndAttachmentAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            HttpFileCollectionBase files = filterContext.HttpContext.Request.Files;
            ModelStateDictionary modelState = filterContext.Controller.ViewData.ModelState;

            HttpPostedFileBase firmwareFile = files["FirmwareFile"];
            if (firmwareFile != null && firmwareFile.ContentLength > 0 && !IsPlainFileName(firmwareFile.FileName))
            {
                modelState.AddModelError("FirmwareFile", StringLocalizer.getString("SDE_NOT_VALID_FILE", 0));
            }

            HttpPostedFileBase attachmentFile = files["AttachmentFile"];
            if (attachmentFile != null && attachmentFile.ContentLength > 0)
            {
                string attachmentName = FileNameOf(attachmentFile.FileName);
                string extension = Path.GetExtension(attachmentName);
                string[] allowedTypes = GlobalSettings.getInstance().gs_AllowedFirmwareAttachmentTypes;
                if (!IsPlainFileName(attachmentFile.FileName))
                {
                    modelState.AddModelError("AttachmentFile", StringLocalizer.getString("SDE_NOT_VALID_FILE", 0));
                }
                else if (extension != "" && !Array.Exists(allowedTypes, ext => ext.Equals(extension, StringComparison.OrdinalIgnoreCase)))
                {
                    modelState.AddModelError("AttachmentFile", StringLocalizer.getString("SDE_INVALID_FILE_EXTENSION", 0));
                }
            }

            UploadValidation.RejectIfInvalid(filterContext);
            base.OnActionExecuting(filterContext);
        }

        /// <summary>The part after the last backslash, as the actions keep it.</summary>
        internal static string FileNameOf(string postedName)
        {
            return postedName.Substring(postedName.LastIndexOf("\\") + 1);
        }

        internal static bool IsPlainFileName(string postedName)
        {
            string name = FileNameOf(postedName);
            return name.Length > 0
                && !name.Any(c => Path.GetInvalidFileNameChars().Contains(c))
                && !name.Contains("..");
        }
    }
}
