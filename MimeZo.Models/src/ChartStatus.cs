using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// Shared label lookup for chart types 0, 1 and 2. Any other type gives an empty string.
    /// </summary>
    public abstract class StatusChartAbstract
    {
        protected string getChartType(int Type)
        {
            string strType = string.Empty;
            switch (Type)
            {
                case 0: strType = StringLocalizer.getString("SDE_CONFIGURATION_SET"); break;
                case 1: strType = StringLocalizer.getString("SDE_SOFTWARE"); break;
                case 2: strType = StringLocalizer.getString("SDE_PASSWORD"); break;
            }
            return strType;
        }
                
    }    

    /// <summary>
    /// One slice or series of a dashboard status chart.
    /// </summary>
    public class ChartStatus : StatusChartAbstract
    {        
        public string StatusType { get; set; }
        public double Percent { get; set; }
        public string Color { get; set; }
        public int Type { get; set; }
        public string chartType
        {
            get
            {
                return getChartType(this.Type);                
            }
            set { }
        }
        public bool VisibleInLegend { get; set; }        
        public decimal Error { get; set; }
    }
}
