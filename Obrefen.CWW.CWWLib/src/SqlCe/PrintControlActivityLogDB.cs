using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Every member throws a plain Exception. Activity-log storage is not provided by this store.
    /// </summary>
    internal class PrintControlActivityLogDB : BaseDB, IPrintControlActivityLogDB
    {
        public PrintControlActivityLogDB(string Dsn)
            : base(Dsn)
        {
        }

        #region IPrintControlActivityLogDB Members

        public System.Collections.ArrayList GetAllEntryIDs()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ClearEntries()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ClearEntriesByDate(DateTime dateTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public PrintControlActivityLogEntryData GetEntryData(Guid ID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Guid AddEntry(PrintControlActivityLogEntryData data)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        
        public IDataReader GetEntriesForExport(int howManyEntries, int groupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void MarkEntriesAsExported(System.Collections.Generic.List<Guid> entryIDs)
        {
            throw new Exception("The method or operation is not implemented.");

        }
        #endregion
    }
}
