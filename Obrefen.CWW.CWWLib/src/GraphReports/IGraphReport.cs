using System;
using System.Data;

namespace Obrefen.CWW.CWWLib.GraphReports
{
    /// <summary>
    /// Graph report data over a date range.
    /// </summary>
    internal interface IGraphReport
    {
        /// <summary>
        /// groups is a single string that selects the printer groups.
        /// </summary>
        IDataReader GetData(string groups, DateTime startDate, DateTime endDate);

        /// <summary>
        /// interval is a string that sets the date bucket.
        /// </summary>
        IDataReader GetDataByDate(string groups, DateTime startDate, DateTime endDate, string interval);

        IDataReader GetDataByDevice(string groups, DateTime startDate, DateTime endDate);

        IDataReader GetDataByManufacturer(string groups, DateTime startDate, DateTime endDate);

        IDataReader GetDataByModel(string groups, DateTime startDate, DateTime endDate);

        IDataReader GetDataByPrinterType(string groups, DateTime startDate, DateTime endDate);
    }
}
