namespace Obrefen.CWW.CWWLib.SqlCe
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    internal class LanguageDB : BaseDB, ILanguageDB
    {
        private string m_strLanguageTable = "[language]";

        /// <summary>
        /// String to use to identify the table name to use, if it's not "[language]"
        /// </summary>
        public string LanguageTable
        {
            get { return m_strLanguageTable; }
            set { m_strLanguageTable = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">Data source name</param>
        public LanguageDB(String Dsn)
            : base(Dsn)
        {
        }

        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public int GetLanguageCultureID(string lanugageCode)
        {
            string cmdText = string.Format("select  LanguageCultureID from [LocalizationLanguageCulture] where Name='{0}' ", EscapeSqlLiteral(lanugageCode));
            object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, cmdText);
            if (result is Int32)
            {
                return (int)result;
            }
            return (-1);
        }

        /// <summary>
        /// Get Langugae string Enumeraiton via its ID
        /// </summary>
        public string GetLangugaeStringEnum(int languggeID)
        {
            string cmdText = string.Format("select LocalizedStringEnum from [LocalizationString] where LocalizedStringID={0}", languggeID);
            return (string)XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, cmdText);
        }

        public int GetNewLangugaeStringID(string strEnum, int languageCultureID)
        {
            string cmdText = string.Format("select  LocalizedStringID from [localizationString] where LanguageID={0} and LocalizedStringEnum='{1}'", languageCultureID, EscapeSqlLiteral(strEnum));
            object result = XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, cmdText);
            if (result is int)
            {
                return (int)result;
            }

            return (-1);
        }

        public void UpDatePrinterStatusStringID(int printerID, int newStatusStringID)
        {
            string cmdText = string.Format("update [printer] set p_statusStringID={0} where p_printerID={1}", newStatusStringID, printerID);
            XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, cmdText);
        }

        public IDataReader getStringTableForLanguage(string strLang)
        {
            string[] langs = strLang.Split('_');
            string lang;
            if (langs.Length > 1)
            {
                lang = langs[1];
            }
            else
            {
                lang = langs[0];
            }

            string strDbCmd = string.Format("select  LocalizedStringID as l_stringID, LocalizedStringEnum as l_enumName,  LocalizedString as l_localizedstring from [localizationString] as ls inner join [LocalizationLanguageCulture] as lc on ls.LanguageId=\r\n                            lc.LanguageCultureId inner join [localizationLanguage] as ll on lc.LanguageId = ll.languageID where lc.Name='{0}'", EscapeSqlLiteral(lang));

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strDbCmd);
        }

        public IDataReader getStringForLanguage(string strLang, string enumName)
        {
            string strDbCmd = string.Format("select  LocalizedStringID as l_stringID, LocalizedStringEnum as l_enumName,  LocalizedString as {0} from [localizationString] as ls inner join [LocalizationLanguageCulture] as lc on ls.LanguageId=\r\n                            lc.LanguageCultureId inner join [localizationLanguage] as ll on lc.LanguageId = ll.languageID where lc.Name='{1}' and ls.LocalizedStringEnum='{2}'", MimeZo.SecurityProvider.SecurityCommon.QuoteName("l_" + strLang), EscapeSqlLiteral(strLang), EscapeSqlLiteral(enumName));

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strDbCmd);
        }

        public DataSet getStringForSendSuppotUtility(string enumNames)
        {
            DataSet dataset = new DataSet();
            string strDbCmd = string.Format("select  LocalizedStringEnum AS SDEString, CultureCode,LocalizedString AS Value from [localizationString] as ls inner join [LocalizationLanguageCulture] as lc on ls.LanguageId=\r\n                            lc.LanguageCultureId inner join [localizationLanguage] as ll on lc.LanguageId = ll.languageID where  ls.LocalizedStringEnum in (" + enumNames + ")");

            return XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, strDbCmd);
        }

        public System.Data.DataSet getStringForSendSuppotUtility(string enumNames, string langName)
        {
            string strDbCmd = string.Format("select\tLocalizedStringEnum AS SDEString,LocalizedString AS Value from \t[localizationString] as ls inner join \t[LocalizationLanguageCulture] as lc \ton \t                ls.LanguageId=lc.LanguageCultureId and lc.LanguageId='{0}' where  \tls.LocalizedStringEnum in ({1})", EscapeSqlLiteral(langName), enumNames);
            return XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, strDbCmd);
        }

        public IDataReader getStringForLanguage(string strLang, int stringID)
        {
            string strDbCmd = string.Format("select  LocalizedStringID as l_stringID, LocalizedStringEnum as l_enumName,  LocalizedString as {0} from [localizationString] as ls inner join [LocalizationLanguageCulture] as lc on ls.LanguageId=\r\n                            lc.LanguageCultureId inner join [localizationLanguage] as ll on lc.LanguageId = ll.languageID where lc.Name='{1}' and ls.LocalizedStringID={2}", MimeZo.SecurityProvider.SecurityCommon.QuoteName("l_" + strLang), EscapeSqlLiteral(strLang), stringID);

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strDbCmd);
        }

        public int getStringID(string strEnumName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader findStringIdForString(string strLang, string strSearch)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetStringForEnum(string strEnumName)
        {
            string strDbCmd = string.Format("select  LocalizedString as l_en from [localizationString] as ls inner join [LocalizationLanguageCulture] as lc on ls.LanguageId=\r\n                            lc.LanguageCultureId inner join [localizationLanguage] as ll on lc.LanguageId = ll.languageID where lc.Name='en-us' and ls.LocalizedStringEnum='{0}'", EscapeSqlLiteral(strEnumName));

            object result = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strDbCmd);
            if (result is string)
            {
                return (string)result;
            }
            else
            {
                return null;
            }
        }

        public bool setStringID(string strEnumName, string strStringValue)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
