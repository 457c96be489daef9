using Newtonsoft.Json;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Reports
{
   /// <summary>
   /// Filters for an audit report. For each device outcome (passed, failed, no communication) there
   /// is a flag to include those devices, and further flags that choose which settings are listed
   /// for them.
   /// </summary>
   public interface IReportAuditCheckBase
   {
      int ReportID { get; set; }

      bool PassedDevices { get; set; }

      bool PassedDevices_ListSettings { get; set; }

      bool FailedDevices { get; set; }

      bool FailedDevices_ListPassedSettings { get; set; }

      bool FailedDevices_ListFailedSettings { get; set; }

      bool NoCommDevices { get; set; }

      bool NoCommDevices_ListSettings { get; set; }
   }
}
