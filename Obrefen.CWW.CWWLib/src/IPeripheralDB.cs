using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Peripherals are read and deleted by printer id, and added one peripheralsInfo at a time.
    /// </summary>
    interface IPeripheralDB
    {
        IDataReader GetPrinterPeripheralsByPrinterID(Int32 iPrinterID);
        void AddPeripheralDetails(int printerId, peripheralsInfo peripheralInfo);
        void DeletePrinterPeripheralsById(Int32 printerID);
    }
}
