using System;
using System.Globalization;
using System.Web.Mvc;
using MimeZo.Domain;
using MimeZo.Internationalization;

namespace MimeZo.Controllers
{
    public class CommonController : DMBaseController
    {
        public ActionResult Delay()
        {
            return View("../../Common/Delay");
        }
        public ActionResult Blank()
        {
            return View("../../Common/Blank");
        }

        /// <summary>
        /// Returns false when ScheduleTime is after the limit or cannot be parsed.
        /// </summary>
        public bool ValidateScheduleTimeInLimit(string ScheduleTime, string Format)
        {
            bool returnval = true;
            DateTime endDate;
            try
            {
                DateTime StartTime;
                StartTime = DateTime.ParseExact(ScheduleTime, Format, CultureInfo.InvariantCulture);
                DateTime EndTime;
                DateTime evalercaredate = DateTime.Now;
                // The latest allowed date is today plus ten years minus one day; only calendar
                // dates are compared, so any time on that day passes.
                evalercaredate = evalercaredate.AddYears(10).AddDays(-1);
                string eingDate = evalercaredate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
                // Round-tripping through the string drops seconds, keeping the date shown in the
                // error message in MM/dd/yyyy form.
                EndTime = DateTime.ParseExact(eingDate, "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
                endDate = EndTime.Date;

                if (endDate.CompareTo(StartTime.Date) < 0)
                {
                    returnval = false;
                    ModelState.AddModelError("ScheduleTime", StringLocalizer.getString("SDE_ENTER_DATE_BEFORE", 0) + " " + EndTime.ToString("MM/dd/yyyy"));
                }
            }
            catch (FormatException)
            {
                returnval = false;
            }
            return returnval;
        }

        public bool CheckEmptygroup(string Groupids)
        {
            return new PrintersManager().IsEmptyGroup(Groupids);
        }
    }
}
