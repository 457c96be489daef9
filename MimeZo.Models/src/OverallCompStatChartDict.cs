using System;
using System.Collections.Generic;

namespace MimeZo.Models
{
    /// <summary>
    /// Groups chart status entries under an integer type key.
    /// </summary>
    public class OverallCompStatChartDict
    {
        public int Type { get; set; }
        public List<ChartStatus> ChartStatusList { get; set; }
    }
}
