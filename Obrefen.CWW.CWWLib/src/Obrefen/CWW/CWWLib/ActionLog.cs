using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// One audit log entry, built from its public fields and written by Log().
    /// </summary>
    public class ActionLog : Base
    {		
        public int logID = -1;
        public string userID = "";
        public string originatorAddress = "";
        public string category = "";
        public string subCategory = "";
		public string msgDescrEnum = null;
        public string[] msgParams;
        public DateTime logDate = DateTime.Now;

        [Obsolete("Don't use ActionLog(); use ActionLog( GlobalSettings GS ) instead")]
        public ActionLog()
        {
        }

        public ActionLog(GlobalSettings GS)
            : base(GS)
        {
        }

        public int Log()
        {
            return addActionLog(GS, category, subCategory, msgDescrEnum, userID, logDate, originatorAddress, msgParams);
        }

        /// <summary>
        /// Writes only when CWWPro is set; otherwise nothing is stored and 0 is returned.
        /// </summary>
        public static int addActionLog(IGlobalSettings GS, string strCategoryEnum, string strSubCategoryEnum, string strDescEnum, string strUserID, DateTime datDate, string strAddress, params string[] descParams)
        {
            if (GS.CWWPro)
            {
                ActionLogDB actionLogDB = new ActionLogDB(GS.Dsn);
                return actionLogDB.addActionLog(GS.Dsn, strCategoryEnum, strSubCategoryEnum, strDescEnum, strUserID, datDate, strAddress, descParams);
            }
            else return 0;
        }
    }
}
