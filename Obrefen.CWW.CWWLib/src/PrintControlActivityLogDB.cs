using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib
{
    public class PrintControlActivityLogDB : BaseDB, IPrintControlActivityLogDB
    {
        IPrintControlActivityLogDB printControlActivityLogDB;

        public PrintControlActivityLogDB(string Dsn)
            : base(Dsn)
        {
			// Chooses the full or embedded back end. Every member below forwards to it.
			this.printControlActivityLogDB = base.CreateDatabaseObject(typeof(Sql.PrintControlActivityLogDB), typeof(SqlCe.PrintControlActivityLogDB), null) as IPrintControlActivityLogDB;
        }

		/// <summary>
		/// Returns an untyped list. The element type is set by the back end.
		/// </summary>
		public System.Collections.ArrayList GetAllEntryIDs()
		{
			return printControlActivityLogDB.GetAllEntryIDs();
			
		}
        public void ClearEntries()
        {
            printControlActivityLogDB.ClearEntries();
        }

        /// <summary>
        /// Whether the cutoff itself is inclusive is decided by the back end.
        /// </summary>
        public void ClearEntriesByDate(DateTime dateTime)
        {
            printControlActivityLogDB.ClearEntriesByDate(dateTime);
        }

        public PrintControlActivityLogEntryData GetEntryData(Guid ID)
        {
            return printControlActivityLogDB.GetEntryData(ID);
        }

        /// <summary>
        /// Returns the entry ID produced by the back end.
        /// </summary>
        public Guid AddEntry(PrintControlActivityLogEntryData data)
        {
            return printControlActivityLogDB.AddEntry(data);
        }

        public IDataReader GetEntriesForExport(int howManyEntries, int groupID)
        {
            return printControlActivityLogDB.GetEntriesForExport(howManyEntries, groupID);
        }

        /// <summary>
        /// Pairs with GetEntriesForExport: pass the IDs of the rows that were exported.
        /// </summary>
        public void MarkEntriesAsExported(List<Guid> entryIDs)
        {
            printControlActivityLogDB.MarkEntriesAsExported(entryIDs);
        }
    }
}
