using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using System.Collections.Generic;
using System.Web.Mvc;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using MimeZo.Internationalization;
using MimeZo.Controllers.Filters;
using System.Web.Routing;

namespace MimeZo.Controllers
{
    [LicenseRequiredFilter]
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users")]
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class PolicyAssignController : DMBaseController
    {
        private PolicyAssignManager oPolicyAssign;

        public PolicyAssignController()
        {
            this.oPolicyAssign = new PolicyAssignManager();
        }

        //
        // POST: /PolicyAssign/GetGroups
        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public JsonResult GetGroups()
        {
            return this.Json(oPolicyAssign.PopulateGroups(false));
        }

        //
        // POST: /PolicyAssign/GetPrinters
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetPrinters([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest request, bool isExactModel, string modelName, List<int> groups, int policyId)
        {
            var result = oPolicyAssign.GetPrinters(isExactModel, modelName, groups, policyId).ToDataSourceResult(request);
            var jsonResult = this.Json(result, JsonRequestBehavior.AllowGet);
            jsonResult.MaxJsonLength = int.MaxValue;
            return jsonResult;
        }

        //
        // POST: /PolicyAssign/GetModelFamilies
        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateAntiForgeryToken]
        public JsonResult GetModelFamilies()
        {
            return this.Json(oPolicyAssign.PopulateModelFamilies());
        }

    }
}
