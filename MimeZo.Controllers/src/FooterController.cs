using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using System.Web.Mvc;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Serves the shared footer as partial views. It needs a license but has no role restriction.
    /// </summary>
    [LicenseRequiredFilter]
    public class FooterController : DMBaseController
    {
        IFooter footer;

        public FooterController()
        {
            footer = new FooterManage();
        }

        public ActionResult Index()
        {
            return PartialView("../../Footer");
        }

        /// <summary>
        /// To get the footer details
        /// </summary>
        public ActionResult GetFooterData()
        {
            // The footer data comes from the manager and is rendered into the Footer partial.
            return PartialView("../../Footer/Footer", footer.GetFooter());
        }
    }
}
