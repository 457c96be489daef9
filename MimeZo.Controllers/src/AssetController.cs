using MimeZo.Controllers.Filters;
using System.Web.Mvc;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;

namespace MimeZo.Controllers
{
    /// <summary>
    /// /// <summary>
    /// Asset actions.
    /// </summary>
    /// </summary>

    [LicenseRequiredFilter]
    public class AssetController : ConfigSetPolicyController
    {
        #region Public Controller Methods

        /// <summary>
        /// Created once per controller instance. MVC builds a new controller for each request, so
        /// this manager is never shared between requests.
        /// </summary>
        private IAsset _iAsset;
        public AssetController()
        {
            _iAsset = new AssetManager();
        }

        /// <summary>
        /// Controller default Index referer
        /// </summary>
        /// <returns>Index view</returns>
        public ActionResult Index()
        {
            // Returns the view named after the action. Access has already passed the license
            // filter applied to the class.
            return View();
        }

        #endregion
    }
}
