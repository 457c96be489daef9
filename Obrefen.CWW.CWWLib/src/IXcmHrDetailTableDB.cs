using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Supply detail rows keyed by printer plus the supplies and marker indexes.
    /// </summary>
    internal interface IXcmHrDetailTableDB
    {
        void InsertBySuppliesID(int xcm_PrinterID, int xcm_prtMarkerSuppliesIndex, int xcm_prtMarkerSuppliesMarkerIndex, int xcm_HrDetailType, int xcm_HrDetailUnitClass, int xcm_HrDetailUnit, int xcm_HrDetailInteger, string xcm_HrDetailString, string xcm_HrDetailDescription);
        IDataReader GetByPrinterID(int xcm_PrinterID, int xcm_prtMarkerSuppliesIndex, int xcm_prtMarkerSuppliesMarkerIndex);
        IDataReader GetInkStickUsageByPrinterID(int xcm_PrinterID);
        void DeleteByPrinterID(int xcm_PrinterID);
    }
}
