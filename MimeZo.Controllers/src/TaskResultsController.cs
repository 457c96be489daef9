using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using MimeZo.Controllers.Filters;
using MimeZo.Domain;
using MimeZo.Models;
using MimeZo.SecurityProvider;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace MimeZo.Controllers
{
    /// <summary>
    /// The role list here has admin and power user only. It has no literal "Administrators" entry,
    /// unlike the policy controller.
    /// </summary>
    [LicenseRequiredFilter]
    [Authorize(Roles = WebSecurityConstants.RoleNames.ROLE_ADMIN
        + "," + WebSecurityConstants.RoleNames.ROLE_POWER_USER)]
    public class TaskResultsController : DMBaseController
    {
        private FirmwareTaskManager oIFirmwareTask;
        private PrinterUpgradeStatusManager oIPrinterUpgradeStatus;

        public TaskResultsController()
        {
            oIPrinterUpgradeStatus = new PrinterUpgradeStatusManager();
            oIFirmwareTask = new FirmwareTaskManager();
        }

        public ActionResult Index()
        {
            List<PrinterUpgradeStatus> printerUpgradeList=new List<PrinterUpgradeStatus>();
            printerUpgradeList=oIPrinterUpgradeStatus.GetPrinterUpgradeList(79);
            return View("../../Firmware/Task/TaskResult");

        }
        
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetPrinterUpgradeResults([DataSourceRequest] DataSourceRequest request, int taskId)
        {
            List<PrinterUpgradeStatus> printerUpgradeList = new List<PrinterUpgradeStatus>();
            var printerUpgradeResults = oIPrinterUpgradeStatus.GetPrinterUpgradeList(taskId);
            return Json(printerUpgradeResults.ToDataSourceResult(request));
        }
         
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetFileResults([DataSourceRequest] DataSourceRequest request,string taskId)
        {
            List<FirmwareTaskResults>  oftMainResult= new List<FirmwareTaskResults>();
            // taskId arrives as a string. Convert.ToInt32 turns null into 0 and throws
            // FormatException on non-numeric text.
            var task = oIFirmwareTask.GetTaskById(Convert.ToInt32(taskId));
            int failedPrinters;
            int warningPrinters = 0;
            // The printer count is the return value; the failed and warning counts come back
            // through out parameters.
            task.Total = oIFirmwareTask.GetPrinterListCount(Convert.ToInt32(taskId), out failedPrinters, out warningPrinters);
            task.Warning = warningPrinters;
            task.Failed = failedPrinters;
            // The task is wrapped in a one-row list so the Kendo grid can bind it as a data
            // source.
            oftMainResult.Add(task);

            var results = oftMainResult;
            return Json(results.ToDataSourceResult(request));
        }

        [HttpGet]
        public ActionResult GetTaskResult(int taskId)
        {
            TaskResultsViewModel oTaskResults = new TaskResultsViewModel();
            oTaskResults.FirmwareTaskResult=oIFirmwareTask.GetTaskById(taskId);
            // The "as" cast yields null if the manager returns something other than a List.
            oTaskResults.PrinterUpgradeStatusList = oIPrinterUpgradeStatus.GetPrinterUpgradeList(taskId) as List<PrinterUpgradeStatus>;
            return View("../../Firmware/Task/TaskResult", oTaskResults);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetPrinterUpgradeResultDetails([DataSourceRequest] DataSourceRequest request, string pusID,string numRows="10")
        {
            ViewBag.pollingId = pusID;
            ViewBag.rowsPerPage = Convert.ToInt32(numRows);
            // -1 means no upgrade status is selected; in that case the default view is rendered.
            if(Convert.ToInt32(pusID)!=-1)
            {
               // Pre-status, send status and both firmware versions are read first, because the
               // detail rows are derived from them.
               PrinterUpgradeStatus printerUpgradeDetail= oIPrinterUpgradeStatus.GetPreAndSendStatus(Convert.ToInt32(pusID));
                FirmwareEnums.PrinterUpgradePreStatus preStatus =printerUpgradeDetail.PreStatus;
                FirmwareEnums.PrinterUpgradeSendStatus sendStatus =printerUpgradeDetail.SendStatus;
                string originalFirmware = printerUpgradeDetail.OriginalFirmware;
                string finalFirmware=printerUpgradeDetail.FinalFirmware;
               IList<ResultDetails> resultDetailList= oIPrinterUpgradeStatus.GetResultDetailsList(Convert.ToInt32(pusID),preStatus,sendStatus, originalFirmware, finalFirmware);

                var resultDetails = resultDetailList.ToDataSourceResult(request);
                // The partial receives the whole detail list. Its page size comes from
                // ViewBag.rowsPerPage.
                return PartialView("../../Firmware/Task/_ResultDetails", resultDetailList);
            }
            return View();
           

        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult GetProgressChart([DataSourceRequest] DataSourceRequest request, string taskId)
        {
            var ChartStatusList = oIFirmwareTask.GetChartStatusList(Convert.ToInt32(taskId));
            var results = ChartStatusList.ToDataSourceResult(request);
            // The chart receives the full, unpaged status list.
            return Json(ChartStatusList);
        }

        /// <summary>
        /// NoStore with a 15-second client cache: repeated progress polls within that window may
        /// reuse the last response.
        /// </summary>
        [OutputCache(NoStore = true, Location = System.Web.UI.OutputCacheLocation.Client, Duration = 15)]
        public ActionResult GetTaskProgress(int taskId)
        {
            TaskResultsViewModel oTaskResults = new TaskResultsViewModel();
            oTaskResults.FirmwareTaskResult = oIFirmwareTask.GetTaskById(taskId);
            return PartialView("../../Firmware/Task/_TaskProgress", oTaskResults);
        }

    }
}
