using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Mvc;
using MimeZo.Internationalization;

namespace MimeZo.Controllers.Filters
{
    /// <summary>
    /// Checks a posted root certificate before the deployment task saves it: a plain file name whose
    /// content reads as an X.509 certificate.
    /// </summary>
    public class ValidateRootCertificateFileAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            HttpPostedFileBase rootCertFile = filterContext.HttpContext.Request.Files["RootCertFile"];
            if (rootCertFile != null && rootCertFile.ContentLength > 0)
            {
                if (!ValidateFirmwareFileAndAttachmentAttribute.IsPlainFileName(rootCertFile.FileName) || !IsCertificate(rootCertFile))
                {
                    // Save counts binder and filter errors alike once its own checks are done.
                    filterContext.Controller.ViewData.ModelState.AddModelError("RootCertFile", StringLocalizer.getString("SDE_NOT_VALID_FILE", 0));
                }
            }
            base.OnActionExecuting(filterContext);
        }

        private static bool IsCertificate(HttpPostedFileBase file)
        {
            byte[] content = new byte[file.ContentLength];
            Stream stream = file.InputStream;
            long position = stream.Position;
            stream.Position = 0;
            int read = 0;
            while (read < content.Length)
            {
                int count = stream.Read(content, read, content.Length - read);
                if (count <= 0) break;
                read += count;
            }
            // The action saves the same stream afterwards.
            stream.Position = position;
            try
            {
                using (new X509Certificate2(content))
                {
                    return true;
                }
            }
            catch (CryptographicException)
            {
                return false;
            }
        }
    }
}
