using System.Data;
using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib
{
    public class PopupQueueDB : BaseDB, IPopupQueueDB
    {
        private IPopupQueueDB devDB;

        public PopupQueueDB(string Dsn)
            : base(Dsn)
        {
			// Chooses the full or embedded back end. All members below delegate to it without
			// checking arguments.
			this.devDB = base.CreateDatabaseObject( typeof(Sql.PopupQueueDB), typeof(SqlCe.PopupQueueDB), null) as IPopupQueueDB;
        }

        public void QueueMessage(string Title, string Message, int IconFlag, int BaloonAction)
        {
            devDB.QueueMessage(Title, Message, IconFlag, BaloonAction);
        }


        public int MessageCount
        {
            get { return devDB.MessageCount; }
        }

        public IDataReader GetAll()
        {
            return devDB.GetAll();
        }

        public void DeleteAll()
        {
            devDB.DeleteAll();
        }

        /// <summary>
        /// Matches on title. Delete below matches on IP address instead.
        /// </summary>
        public void DeleteSpecific(string title)
        {
            devDB.DeleteSpecific(title);
        }

        public void Delete(string ipAddress)
        {

            devDB.Delete(ipAddress);
        }


    }
}
