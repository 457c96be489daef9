using System;
using System.Threading;
using System.Web.Mvc;
using Obrefen.CWW.CWWLib;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace MimeZo.Controllers
{
    /// <summary>
    /// The application's error page for MVC requests: Global.asax's Application_OnError redirects
    /// to ~/Exception/HandleException (or executes this controller for NextDM requests) after it
    /// has stored the error in Application["Exception"].
    /// </summary>
    public class ExceptionController : Controller
    {
        /// <summary>
        /// Answers 500 with the product's "experienced an unexpected error" text in the user's
        /// language; the stored error itself is logged, not shown.
        /// </summary>
        public ActionResult HandleException()
        {
            LanguageDictionary l = (LanguageDictionary)HttpContext.Application["languagedictionary"];
            string lang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            Exception lastError = HttpContext.Application["Exception"] as Exception;
            string message = l != null ? l.getString(lang, "SDE_PRODNAME_EXPERIENCED_UNEXPECTED") : "SDE_PRODNAME_EXPERIENCED_UNEXPECTED";
            if (lastError != null)
                MimeZo.Logging.ErrorLog.getInstance().logError(message, lastError);
            Response.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            return Content(SecurityCommon.Escape(message), "text/html");
        }
    }
}
