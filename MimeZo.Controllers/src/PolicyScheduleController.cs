/*
 * Supplies the option lists for the policy schedule retry settings as JSON select items, where
 * each item's Text and Value are the same number.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Kendo.Mvc.UI;
using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;

namespace MimeZo.Controllers
{
    [LicenseRequiredFilter]
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users")]
    public class PolicyScheduleController : DMBaseController
    {
        //
        // POST: /PolicySchedule/GetNoOfRetriesData
        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetNoOfRetriesData()
        {
            IList<SelectListItem> noOfRetries = new List<SelectListItem>();

            // Retry counts run from 1 to 5 inclusive, giving five items.
            for (int i = 1; i <= 5; i++)
            {
                noOfRetries.Add(new SelectListItem { Text = i.ToString(), Value = i.ToString() });
            }

            return this.Json(noOfRetries);
        }


        //
        // POST: /PolicySchedule/GetHoursBetweenRetriesData
        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetHoursBetweenRetriesData()
        {
            IList<SelectListItem> hoursBetweenRetries = new List<SelectListItem>();

            // Hours between retries run from 0 to 24 inclusive, giving 25 items, so zero hours is
            // one of the options.
            for (int i = 0; i <= 24; i++)
            {
                hoursBetweenRetries.Add(new SelectListItem { Text = i.ToString(), Value = i.ToString() });
            }

            return this.Json(hoursBetweenRetries);
        }
    }
}
