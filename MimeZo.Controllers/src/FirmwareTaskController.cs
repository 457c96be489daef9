/*
 * Serves the firmware deployment task screens: a grid of all tasks, restarting all or only failed
 * tasks, stopping tasks, a status URL lookup, attachment downloads from the upgrades folder, and
 * the localized action menu. All task work goes through the FirmwareTaskManager created in the
 * constructor. The three changing actions pass the selected ids with the signed-in user name and
 * client address, then redirect to Index.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using MimeZo.Domain;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;

using MimeZo.Internationalization;
using MimeZo.Controllers.Filters;
using System.IO;
using System.Security;
using System.Web.Routing;

namespace MimeZo.Controllers
{
    [LicenseRequiredFilter]
    [Authorize(Roles = "CWW Administrators,Administrators,CWW Power Users")]
    public class FirmwareTaskController : DMBaseController
    {
        private FirmwareTaskManager oIFirmwareTask;

        public FirmwareTaskController()
        {
            this.oIFirmwareTask = new FirmwareTaskManager();
            this.ViewBag.MenuEnum = "SDE_POLICIES";
        }
        //
        // GET: /FirmwareTask/Index
        public ActionResult Index()
        {
            TempData["HighlightField"] = StringLocalizer.getString("SDE_DEPLOYMENT_TASKS");
            return View("../../Firmware/Task/Index");
        }

        //
        // POST: /FirmwareTask/GetFirmwareTask
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetFirmwareTask([DataSourceRequest][Bind(Include = "Aggregates,Filters,Groups,Page,PageSize,Sorts")]DataSourceRequest dsRequest)
        {
            // Kendo applies the grid's paging, sorting, filtering and grouping to the full task
            // list from GetAllTasks; Bind limits binding to those request fields.
            var firmwareTaskList = oIFirmwareTask.GetAllTasks().ToDataSourceResult(dsRequest);
            return this.Json(firmwareTaskList);
        }
        //
        // POST: /FirmwareTask/RestartTask
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult RestartTask(int[] ids)
        {
            List<int> taskIdList = new List<int>(ids);
            // A null ids array throws ArgumentNullException in the List constructor before any
            // task is touched. RestartTask, RestartFailedTask and StopTask differ only in which
            // manager method they call.
            oIFirmwareTask.RestartAll(taskIdList,this.User.Identity.Name.ToString(), this.Request.UserHostAddress.ToString());
            return RedirectToAction("Index");
        }
        //
        // POST: /FirmwareTask/RestartFailedTask
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult RestartFailedTask(int[] ids)
        {
            List<int> taskIdList = new List<int>(ids);
            oIFirmwareTask.RestartOnlyFailed(taskIdList, this.User.Identity.Name.ToString(), this.Request.UserHostAddress.ToString());
            return RedirectToAction("Index");
        }
        //
        // POST: /FirmwareTask/StopTask
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult StopTask(int[] ids)
        {
            List<int> taskIdList = new List<int>(ids);
            oIFirmwareTask.StopTasks(taskIdList, this.User.Identity.Name.ToString(), this.Request.UserHostAddress.ToString());
            return RedirectToAction("Index");
        }

        //
        // POST: /FirmwareTask/GetStatus
        [HttpPost]
        public ActionResult GetStatus(int id)
        {
            var urlHelper = new UrlHelper(this.Request.RequestContext);
            // Returns the TaskResults/GetTaskResult address as JSON instead of redirecting. The
            // exact text depends on how the Default route is defined.
            string url = urlHelper.RouteUrl("Default", new { action = "GetTaskResult", controller = "TaskResults", id = id });
            return this.Json(new { url = url });
        }


        //
        // GET: /FirmwareTask/GetTaskResults
        public ActionResult GetTaskResults()
        {
                return View("../../Firmware/Task/TaskResults");
        }

        //
        // GET: /FirmwareTask/DownloadAttachment
        public ActionResult DownloadAttachment(string fileSubDirectory, string fileName)
        {
            string fileMimeType = "application/octet-stream";
            string storedFileName = fileSubDirectory + "_" + fileName;
            // Checks the combined stored name, such as "12_fw.bin". It is rejected if it holds any
            // invalid file name character, which includes both slash kinds, or any "..".
            if (storedFileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || storedFileName.Contains(".."))
            {
                throw new InvalidOperationException("Invalid attachment name in the request");
            }

            // The base folder is made absolute and given exactly one trailing separator, so the
            // prefix test below cannot match a sibling folder such as "upgrades2".
            string baseDirectory = Path.GetFullPath(Server.MapPath(@"../upgrades/")).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string filePath = Path.GetFullPath(Server.MapPath(@"../upgrades/" + storedFileName));
            // After GetFullPath has resolved every relative part, the file must lie under the base
            // folder. The test ignores case, as Windows paths do.
            if (!filePath.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Invalid attachment name in the request");
            }

            // Only the offered download name is XML-escaped; the file is read from the checked
            // full path.
            return File(Server.UrlDecode(Server.UrlEncode(filePath)),
                fileMimeType,
                Server.UrlDecode(Server.UrlEncode(System.Security.SecurityElement.Escape(fileName))));
        }

        //
        // POST: /FirmwareTask/GetUpdatedResult
        [HttpPost]
        public ActionResult GetUpdatedResult(int taskId)
        {
            // The result of GetUpdatedResult is not read. The reply always carries the localized
            // SDE_DEPLOYMENT_RESULTS_TAKE text under the key "error".
            oIFirmwareTask.GetUpdatedResult(taskId);
            return this.Json(new { error = StringLocalizer.getString("SDE_DEPLOYMENT_RESULTS_TAKE") });
        }
        
        //
        // POST: /FirmwareTask/GetMenu
        [Authorize]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetMenu()
        {
            // Yields one item per FirmwareDeploymentTaskActions member: the numeric value as Value
            // and the localized attribute text as Text.
            var MenuEnumarators = (from int value in Enum.GetValues(typeof(FirmwareDeploymentTaskActions))
                                    select new SelectListItem() 
                                   { 
                                       Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(FirmwareDeploymentTaskActions), value),
                                       Value = value.ToString()
                                   });
            return this.Json(MenuEnumarators);
        }
    }
}
