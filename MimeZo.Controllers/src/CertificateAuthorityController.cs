/*
 * Serves the certificate authority pages and their Kendo grid and dropdown data, with every read
 * and write going through the ICertificateAuthority manager created in the constructor. Editing is
 * a two-request sequence. A POST to EditCertificateAuthority stores the chosen ID in TempData, and
 * the next GET to ViewCertificateAuthority reads it and renders the form. The server credential
 * field is decrypted for display and encrypted again on Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MimeZo.Domain;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using MimeZo.Models;
using Obrefen.CWW.CWWLib;
using System.Collections.Specialized;
using MimeZo.Internationalization;
using MimeZo.Controllers.Filters;
namespace MimeZo.Controllers
{
    /// <summary>
    /// Both the class-level roles and any narrower roles on an action must be satisfied, so Index
    /// excludes plain CWW Users.
    /// </summary>
    [LicenseRequiredFilter]
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Configuration Set Admin,CWW Users")]
    public class CertificateAuthorityController : DMBaseController
    {
        /// <summary>
        /// ASP.NET MVC builds a new controller for each request, so each request gets its own
        /// manager.
        /// </summary>
        Domain.Interfaces.ICertificateAuthority iCertificateAuthority;
        public CertificateAuthorityController()
        {
            iCertificateAuthority = new CertificateAuthorityManager();
            ViewBag.MenuEnum = "SDE_POLICIES";
        }
        [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users,CWW Configuration Set Admin")]
        public ActionResult Index()
        {
            GlobalSettings c = GlobalSettings.getInstance();
            TempData["HighlightField"] = StringLocalizer.getString("SDE_CONFIGURE_CA", 0);
            // The page is shown only when some certificate provider is licensed; a value equal to
            // CertificateProvider.None sends the user to the error view.
            int licensedcertificateprovider = AppFeatureBasedLicensing.GetLicensedCertProvider();
            if (licensedcertificateprovider != Convert.ToInt32(CertificateProvider.None))
            {
                return View("../../Certificate/Authority/Index");
            }
            else
            {
                return View("../../Views/Error");
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetCA([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest)
        {
            // GetAll returns the whole list, and ToDataSourceResult then applies the grid's
            // paging, sorting, filtering and grouping to it in memory.
            var result = iCertificateAuthority.GetAll().ToDataSourceResult(dsRequest);
            return Json(result);
        }

        [HttpPost]
        public ActionResult EditCertificateAuthority(int CertificateAuthorityID)
        {
            // TempData keeps this value only until a later request reads it, so the client must
            // follow this call with ViewCertificateAuthority.
            TempData["CertificateAuthorityID"] = CertificateAuthorityID;
            return Json(new { success = true });
        }

        [HttpGet]
        public ActionResult ViewCertificateAuthority()
        {
            // If TempData was already read or never set, Convert.ToInt32(null) gives 0 and the
            // lookup is done with ID 0.
            int CertificateAuthorityID = Convert.ToInt32(TempData["CertificateAuthorityID"]);
            ViewBag.Edit = "True";
            Models.CertificateAuthority viewCA = new Models.CertificateAuthority();
            viewCA = iCertificateAuthority.GetCAbyID(CertificateAuthorityID);
            // Stored credentials are encrypted, so they are decrypted here to show plain text in
            // the form.
            viewCA.ServerCW = Common.Decrypt(viewCA.ServerCW);
            viewCA.ServerCCW = Common.Decrypt(viewCA.ServerCCW);
            return View("../../Certificate/Authority/NewAuthority", viewCA);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Save([Bind(Exclude = "IsChecked")] Models.CertificateAuthority objCA)
        {
            // ServerCW is encrypted before saving, to match the decryption done in
            // ViewCertificateAuthority.
            objCA.ServerCW = Common.Encrypt(objCA.ServerCW);
            // For InCommon, the server URL and customer URI come from global settings and replace
            // whatever was posted.
            if (Convert.ToInt32(CertProvider.InCommon) == objCA.ProviderID)
            {
                objCA.Provider = CertProvider.InCommon;
                GlobalSettings c = GlobalSettings.getInstance();
                objCA.ServerURL = c.gs_InCommonBaseURL;
                objCA.CustomerURI = c.gs_InCommonCustomerURI;
            }
            iCertificateAuthority.SaveUpdate(objCA);
            return Json(new { success = true });
        }

        public ActionResult NewCA()
        {
            Models.CertificateAuthority objCA = new Models.CertificateAuthority();
            // A new form starts disabled, with ID 0 and no provider selected.
            objCA.IsEnabled = false;
            objCA.CertificateAuthorityID = 0;
            objCA.ProviderID = 0;
            return View("../../Certificate/Authority/NewAuthority", objCA);
        }

        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetCertificateAuthority()
        {
            Domain.Interfaces.ICertificateAuthority objCerteManager = new CertificateAuthorityManager();
            IList<Models.CertificateAuthority> objCertificate = objCerteManager.GetAll();
            List<SelectListItem> objSelctedCAlist = new List<SelectListItem>();
            if (objCertificate != null && objCertificate.Count > 0)
            {
                // Only enabled authorities are offered.
                var enabledCerts = objCertificate.Where(o => o.IsEnabled == true);

                // Non-default entries are labelled "Provider - Name" and sorted by that text; for
                // example, "Zeta - X" and "Alpha - Y" become Alpha - Y, Zeta - X.
                objSelctedCAlist = enabledCerts.Where(p => !p.IsDefault)
                .Select(p => new SelectListItem()
                {
                    Text = p.ProviderName + " - " + p.Name,
                    Value = p.CertificateAuthorityID.ToString(),

                }).OrderBy(p => p.Text).ToList();
                // The first enabled default, labelled with its Name only, is put at the top of the
                // list. Any other defaults are left out, because the list above excludes all
                // defaults.
                var dCA = enabledCerts.FirstOrDefault(p => p.IsDefault);
                if (dCA != null)
                {
                    objSelctedCAlist.Insert(0, new SelectListItem()
                    {
                        Value = dCA.CertificateAuthorityID.ToString(),
                        Text = dCA.Name,
                    });
                }
            }
            // An empty list is returned when there are no authorities; DenyGet limits the response
            // to POST.
            return Json(objSelctedCAlist, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GETCAProvider(Boolean IsEdit)
        {
            IEnumerable<int> val = Enum.GetValues(typeof(CertProvider)).Cast<int>();

            // None is always removed. Venafi is also removed unless IsEdit is true, so a new
            // authority cannot choose Venafi but an existing one still lists it. Items are ordered
            // by localized text.
            var strProvider = (Convert.ToBoolean(IsEdit) ? val.ToList().Where(p => p != Convert.ToInt32(CertProvider.None)) : val.ToList().Where(p => p != Convert.ToInt32(CertProvider.None) && p != Convert.ToInt32(CertProvider.Venafi))).Select(value => new SelectListItem { Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(CertProvider), value), Value = value.ToString() }).ToList().OrderBy(q => q.Text);
            return Json(strProvider, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult DeleteCertificateAuthority(string ids)
        {
            StringCollection obj;
            // The ID string is passed to the manager as is, and the collection it fills is sent
            // back as JSON.
            iCertificateAuthority.DeleteCertificateAuthority(ids, out obj);
            return Json(obj, JsonRequestBehavior.DenyGet);
        }
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
        public bool IsValidName(string tName, int tId)
        {
            // The bool result is written to the response as plain text.
            return iCertificateAuthority.IsValidName(tName, tId);
        }

        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetMenu()
        {
            // Builds one item per CertificateAuthorityActions value, in enum order, with localized
            // text.
            IEnumerable<SelectListItem> menuEnumList =
           Enum.GetValues(typeof(CertificateAuthorityActions)).Cast<int>().
              Select(value => new SelectListItem
              {
                  Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(CertificateAuthorityActions), value),
                  Value = value.ToString(),
              });
            return Json(menuEnumList);
        }
    }
}
