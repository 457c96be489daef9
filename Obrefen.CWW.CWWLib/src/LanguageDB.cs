using System.Data;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class implementes the language DB class
    /// </summary>
    public class LanguageDB : BaseDB, ILanguageDB
    {
        #region members
        private ILanguageDB devDB = null;
        #endregion members

        #region constructors

        public LanguageDB(string Dsn)
            : base(Dsn)
        {
            // Chooses the back end. A failed "as" cast leaves devDB null until the first call.
            devDB = CreateDatabaseObject(typeof(CWWLib.Sql.LanguageDB),
                                                                  typeof(CWWLib.SqlCe.LanguageDB),
                                                                  null) as ILanguageDB;
        }

        #endregion constructors

        #region properties
        /// <summary>
        /// Both get and set go straight to the back end, so setting this changes which table its
        /// later lookups use.
        /// </summary>
        public string LanguageTable
        {
            get { return devDB.LanguageTable; }
            set { devDB.LanguageTable = value; }
        }
        #endregion properties

        #region methods
        public int GetLanguageCultureID(string lanugageCode)
        {
            return devDB.GetLanguageCultureID(lanugageCode);
        }

        public string GetLangugaeStringEnum(int languggeID)
        {
            return devDB.GetLangugaeStringEnum(languggeID);
        }

        public int GetNewLangugaeStringID(string strEnum, int languageCultureID)
        {
            return devDB.GetNewLangugaeStringID(strEnum, languageCultureID);
        }

        public void UpDatePrinterStatusStringID(int printerID, int newStatusStringID)
        {
            devDB.UpDatePrinterStatusStringID(printerID, newStatusStringID);
        }

        /// <summary>
        /// The caller must dispose the returned reader.
        /// </summary>
        public IDataReader findStringIdForString(string strLang, string strSearch)
        {
            return devDB.findStringIdForString(strLang, strSearch);
        }

        public string GetStringForEnum(string strEnumName)
        {
            return devDB.GetStringForEnum(strEnumName);
        }

        public IDataReader getStringForLanguage(string strLang, string enumName)
        {
            return devDB.getStringForLanguage(strLang, enumName);
        }

        public IDataReader getStringForLanguage(string strLang, int stringID)
        {
            return devDB.getStringForLanguage(strLang, stringID);
        }

        /// <summary>
        /// enumNames is a single string. Any list format it holds is parsed by the back end. The
        /// overload without langName leaves the language to the back end.
        /// </summary>
        public DataSet getStringForSendSuppotUtility(string enumNames)
        {
            return devDB.getStringForSendSuppotUtility(enumNames);
        }

        public DataSet getStringForSendSuppotUtility(string enumNames,string langName)
        {
            return devDB.getStringForSendSuppotUtility(enumNames, langName);
        }

        public int getStringID(string strEnumName)
        {
            return devDB.getStringID(strEnumName);
        }

        public IDataReader getStringTableForLanguage(string strLang)
        {
            return devDB.getStringTableForLanguage(strLang);
        }

        /// <summary>
        /// The bool result comes from the back end.
        /// </summary>
        public bool setStringID(string strEnumName, string strStringValue)
        {
            return devDB.setStringID(strEnumName, strStringValue);
        }
        #endregion methods
    }
}
