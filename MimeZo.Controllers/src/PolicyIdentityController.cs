using System.Web.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using MimeZo.ServiceWrapper;

namespace MimeZo.Controllers
{
    [LicenseRequiredFilter]
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users")]
    public class PolicyIdentityController : DMBaseController
    {
        private MultiHopUpgradeFileManager oIUpgradeFile;
        public PolicyIdentityController()
        {
            this.oIUpgradeFile = new MultiHopUpgradeFileManager();
        }

        ////
        // GET: /PolicyIdentity/SelectFiles
        public ActionResult SelectFiles()
        {
            return (ActionResult)this.PartialView("../../Firmware/Policy/_SelectFiles");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetFileList([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest request, bool isExactModel, string modelName)
        {
            DataSourceResult result = this.oIUpgradeFile.GetFileList(isExactModel, modelName).ToDataSourceResult(request);
            return (ActionResult)this.Json((object)result);
        }
    }
}
