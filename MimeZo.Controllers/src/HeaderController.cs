using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using System.Web.Mvc;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Derives from HomeController rather than DMBaseController, so it inherits that controller's
    /// behaviour.
    /// </summary>
    [LicenseRequiredFilter]
    public class HeaderController : HomeController
    {
        IHeader header;
        public HeaderController()
        {
            header = new HeaderManager();
        }
        // GET: Header
        public override ActionResult Index()
        {
            return PartialView("../../Header");
        }
        public ActionResult GetHeaderData()
        {
            return PartialView("../../Header/Header", header.GetHeader());
        }
        /// <summary>
        /// Uses the same header data as GetHeaderData but renders the error-page variant of the
        /// partial.
        /// </summary>
        public ActionResult GetHeaderDataOnError()
        {
            return PartialView("../../Header/Header-Error", header.GetHeader());
        }

        public PartialViewResult _Header()
        {
            return PartialView("../../Header/_Header");
        }
    }
}
