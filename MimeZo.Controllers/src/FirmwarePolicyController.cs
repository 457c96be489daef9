using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Internationalization;
using MimeZo.Models;
using MimeZo.SecurityProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Every action needs a valid license and one of three roles: admin, the literal
    /// "Administrators" group, or power user.
    /// </summary>
    [LicenseRequiredFilter]
    [Authorize(Roles = WebSecurityConstants.RoleNames.ROLE_ADMIN + ",Administrators," + WebSecurityConstants.RoleNames.ROLE_POWER_USER)]
    public class FirmwarePolicyController : DMBaseController
    {
       FirmwarePolicyManager oIFirmwarePolicy;

       /// <summary>
       /// The manager is created per controller instance, so per request. MenuEnum tells the shared
       /// layout to highlight the policies menu entry.
       /// </summary>
       public FirmwarePolicyController()
       {
           oIFirmwarePolicy = new FirmwarePolicyManager();
           ViewBag.MenuEnum = MenuItemEnum.SDE_POLICIES;
       }

        public ActionResult Index()
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_FIRMWARE_POLICIES");
            return View("../../Firmware/Policy/Index");
        }


        [HttpPost]
        public ActionResult NewPolicy()
        {
            // The action is called by AJAX, so it returns the target URL as JSON and the client
            // navigates, rather than sending an HTTP redirect.
            string ajaxURL = new UrlHelper(Request.RequestContext).RouteUrl("Default",
                new { controller = "NewFirmwarePolicy",
                                    action="NewPolicy"
                });


            return Json(new
            {
                redirectToUrl = ajaxURL
            });

        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetFirmwarePolicy([DataSourceRequest] DataSourceRequest dsRequest)
        {

            IEnumerable<Models.FirmwarePolicy> firmwarePolicies = new List<FirmwarePolicy>();

            // All policies are loaded, then Kendo applies the grid's paging, sorting and filtering
            // from dsRequest in memory.
            firmwarePolicies = oIFirmwarePolicy.GetAllPolicies();
            return Json(firmwarePolicies.ToDataSourceResult(dsRequest));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeletePolicy(int[] ids)
        {
            // The acting user name and client address go to the manager with every bulk change.
            List<int> selectedPolicyIds = new List<int>(ids);
            oIFirmwarePolicy.Delete(selectedPolicyIds, User.Identity.Name.ToString(), Request.UserHostAddress.ToString());
            return RedirectToAction("Index");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult StopPolicy(int[] policyIds)
        {
            List<int> selectedPolicyIds = new List<int>(policyIds);
            oIFirmwarePolicy.StopFirmwarePolicy(selectedPolicyIds, User.Identity.Name.ToString(), Request.UserHostAddress.ToString());
            return View("../../Firmware/Policy/Index");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult ReleaseUpgrade(int[] ids)
        {
            List<int> selectedPolicyIds = new List<int>(ids);
            oIFirmwarePolicy.ReleaseUpgrade(selectedPolicyIds, User.Identity.Name.ToString(), Request.UserHostAddress.ToString());
            return RedirectToAction("Index");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult CopyPolicy(int id)
        {
            // Results go back as JSON. A duplicate-name message is sent under "error". Any other
            // handled failure goes under "copyError" with a generic prefix, so the client can tell
            // them apart.
            try{
                oIFirmwarePolicy.Copy(id, User.Identity.Name.ToString(), Request.UserHostAddress.ToString());
                return Json(new
                {
                    success = StringLocalizer.getString("SDE_POLICY_COPIED_SUCCESSFULLY")
                });
            }
            catch(ArgumentException e){
                // This matches on localized text, so it depends on the manager building its
                // message from the same resource in the current culture.
                if (e.Message.ToString().Contains(StringLocalizer.getString("SDE_POLICY_NAME_ALREADY")))
                {
                    return Json(new
                    {
                        error = e.Message.ToString()
                    });
                }
                else
                {
                    return Json(new
                    {
                        copyError = "An error occurred while copying the policy. " + e.Message.ToString()
                    });
                }
            }
            catch(System.NotImplementedException e){
                if (e.Message.ToString().Contains(StringLocalizer.getString("SDE_POLICY_NAME_ALREADY")))
                {
                    return Json(new
                    {
                        error = e.Message.ToString()
                    });
                }
                else
                {
                    return Json(new
                    {
                        copyError = "An error occurred while copying the policy. " + e.Message.ToString()
                    });
                }
            }
            catch(NotSupportedException e){
                if (e.Message.ToString().Contains(StringLocalizer.getString("SDE_POLICY_NAME_ALREADY")))
                {
                    return Json(new
                    {
                        error = e.Message.ToString()
                    });
                }
                else
                {
                    return Json(new
                    {
                        copyError = "An error occurred while copying the policy. " + e.Message.ToString()
                    });
                }
            }
            catch (System.MethodAccessException e){
                // All four handled exception types get the same treatment. Any other exception
                // type propagates out of the action.
                if(e.Message.ToString().Contains(StringLocalizer.getString("SDE_POLICY_NAME_ALREADY"))){
                    return Json(new
                    {
                        error = e.Message.ToString()
                    });
                }
                else{
                    return Json(new
                    {
                        copyError = "An error occurred while copying the policy. " + e.Message.ToString()
                    });
                }
            }
        }

        [HttpPost]
        public ActionResult EditPolicy(int id)
        {
            // Same AJAX redirect pattern as NewPolicy. The policy id travels as a route or query
            // value.
            string ajaxURL = new UrlHelper(Request.RequestContext).RouteUrl("Default",
                new
                {
                    controller = "NewFirmwarePolicy",
                    action = "EditPolicy",
                    policyId=id
                });

            return Json(new
            {
                redirectToUrl = ajaxURL
            });
        }

        [Authorize, AcceptVerbs(HttpVerbs.Get)]
        public JsonResult GetPrinterModels(int manufacturerId)
        {
            // Supplies the models list for the chosen manufacturer, for a cascading dropdown.
            return Json(oIFirmwarePolicy.GetPrinterModelsDisplay(manufacturerId), JsonRequestBehavior.AllowGet);
        }

        [Authorize, AcceptVerbs(HttpVerbs.Get)]
        public JsonResult GetManufacturers()
        {
            return Json(oIFirmwarePolicy.GetManufacturersForUpgrade(), JsonRequestBehavior.AllowGet);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult UpdatePolicyStatus(string policyIds,bool IsEnabled)
        {

            // policyIds is a comma-separated list. Entries that fail int parsing are skipped
            // without notice. The response is always success=true, even when nothing was updated.
            if(!string.IsNullOrEmpty(policyIds))
            {
                string[] strArr = policyIds.Split(',');
                if(policyIds.Length > 0)
                {
                    foreach(string id in strArr)
                    {
                        int numId = 0;
                        if(int.TryParse(id,out numId))
                        oIFirmwarePolicy.UpdateFirmwarePolicyStatus(numId,IsEnabled);
                    }
                }
            }
            return Json(new
            {
                success = true
            });
        }

        [Authorize, AcceptVerbs(HttpVerbs.Get)]
        public JsonResult GetMenu(){
                        
            // The menu holds one item per FirmwarePolicyActions value, in enum order. Text is the
            // localized attribute; Value is the numeric enum value as a string.
            var menu = ((MimeZo.Models.FirmwarePolicyActions[])Enum.GetValues(typeof(MimeZo.Models.FirmwarePolicyActions))).
            Cast<int>().
            Select(value => new SelectListItem
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(MimeZo.Models.FirmwarePolicyActions), value),
                Value = value.ToString()
            });
            return Json(menu, JsonRequestBehavior.AllowGet);
        }
    }
}
