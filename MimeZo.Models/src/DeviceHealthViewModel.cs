using System.Collections.Generic;

namespace MimeZo.Models
{
    /// <summary>
    /// Dashboard view model; the constructor creates every object and list so views never meet
    /// null.
    /// </summary>
    public class DeviceHealthViewModel
    {   
        public DeviceHealthViewModel()
        {
            this.ComplianceStat = new PolicyComplianceStatistics();
            this.ComplianceStatList = new List<PolicyComplianceStatistics>();

            this.TrendComplianceStat = new ComplianceTrend();
            this.TrendComplianceStatList = new List<ComplianceTrend>();
                       
            // The single items and their lists are independent instances; filling one does not
            // fill the other.
            this.ChartStatusDict = new OverallCompStatChartDict();
            this.ChartStatusDictList = new List<OverallCompStatChartDict>();
            this.ChartStatus = new ChartStatus();
            this.ChartStatusList = new List<ChartStatus>();
            // Lower-case property name, kept as is since views and binding refer to it by name.
            schedulerTask = new List<SchedulerTask>();
        }
              
        public ComplianceTrend TrendComplianceStat
        { get; set; }

        public IEnumerable<ComplianceTrend> TrendComplianceStatList
        { get; set; }

        public PolicyComplianceStatistics ComplianceStat
        { get; set; }

        public IEnumerable<PolicyComplianceStatistics> ComplianceStatList
        { get; set; }

        public OverallCompStatChartDict ChartStatusDict
        { get; set; }

        public IList<OverallCompStatChartDict> ChartStatusDictList
        { get; set; }

        public ChartStatus ChartStatus
        { get; set; }

        public IList<ChartStatus> ChartStatusList
        { get; set; }

        public IList<SchedulerTask> schedulerTask { get; set; }
    }

    
}
