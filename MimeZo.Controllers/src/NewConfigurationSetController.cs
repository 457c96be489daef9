using Kendo.Mvc.UI;
using System.Web;
using System.Web.Mvc;
using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using MimeZo.SecurityProvider;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Configuration set pages that use the partial views.
    /// </summary>
    [LicenseRequiredFilter]
    public class NewConfigurationSetController : ConfigSetPolicyController
    {
        private IConfigurationSet oIConfigurationSet;
        public NewConfigurationSetController() : base()
        {
            oIConfigurationSet = new ConfigurationSetManager();
        }

        public ActionResult NewConfigSet()
        {
            return View("../../Devices/ConfigSet/NewConfigurationSet");
        }

        [HttpPost]
        public ActionResult Checkboxes(string[] checkedFiles)
        {
            checkedFiles = checkedFiles ?? new string[0];
            return View(checkedFiles);
        }

        /// <summary>
        /// Only ids 3 and 7 have a partial view. Any other id returns null, which MVC sends as an
        /// empty response.
        /// </summary>
        [HttpGet]
        public ActionResult CreatePartialView(int id)
        {
          
            switch (id)
            {
                case 3: return PartialView("../../Devices/ConfigSet/Asset/PrinterInfo");
                case 7: return PartialView("../../Devices/ConfigSet/Asset/UsageStatistics");
               
            }

            return null;
        }
    }
}
