using System.Web.Mvc;
using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Controller Implementation
    /// </summary>

    [LicenseRequiredFilter]
    public class PrinterInfoController : ConfigSetPolicyController
    {
        #region Private Methods and Operators

        private IPrinterInfo _iPrinterInfo;
        public PrinterInfoController()
        {
            // Constructed with an empty string for each controller instance, so every request gets
            // its own object. Index never reads this field.
            _iPrinterInfo = new PrinterInfo("");
        }

        #endregion

        #region Public Controller Method

        /// <summary>
        /// Controller default Index referer
        /// </summary>
        /// <returns>Index view</returns>
        public ActionResult Index()
        {
            // Renders the default Index view with no model. The class-level license filter runs
            // before this action, so unlicensed requests never reach it.
            return View();
        }

        #endregion
    }
}
