namespace Obrefen.CWW.CWWLib
{
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System;
	using System.Data;
    using System.Data.SqlClient;

	using Obrefen.CWW.logger;

	/// <summary>
	/// Interface for accessing Language Enumerations Strings table .
	/// </summary>
	internal interface ILanguageDB
	{
        /// <summary>
        /// Method gets called by NA Encoder to find the string id by a given string.
        /// </summary>
        /// <param name="strLang"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
		IDataReader findStringIdForString(string strLang, string strSearch);

		/// <summary>
		/// Looks up the string for an enum name.
		/// </summary>
		string GetStringForEnum(string strEnumName);

        /// <summary>
        /// Method gets the localized strings for the given enum name.
        /// </summary>
        /// <param name="strLang">Language to return strings in</param>
        /// <param name="enumName">given enum name</param>
        /// <returns></returns>
        IDataReader getStringForLanguage(string strLang, string enumName);
        /// <summary>
        /// Method gets the localized strings for the given string_id.
        /// </summary>
        /// <param name="strLang"></param>
        /// <param name="stringID"></param>
        /// <returns></returns>
        IDataReader getStringForLanguage(string strLang, int stringID);
		/// <summary>
		/// Returns the string ID for an enum name.
		/// </summary>
		int getStringID(string strEnumName);

        /// <summary>
        /// Method gets localized string for the given language along with the language specific string table.
        /// </summary>
        /// <param name="strLang">language for the string</param>
        /// <returns>IDataReader object that contains the localized strings</returns>
		IDataReader getStringTableForLanguage(string strLang);
		/// <summary>
		/// Returns false when the write fails.
		/// </summary>
		bool setStringID(string strEnumName, string strStringValue);

        /// <summary>
        /// Property is set on each instance of the LanguageDB therfor it is not static, if you change it on one
        /// instance then you change it for that instance for the remainder of its lifetime
        /// </summary>
		string LanguageTable { get; set; }

        /// <summary>
        /// Retrieves Language_cultureid of given language
        /// </summary>
        /// <param name="lanugageCode">Language ISO string e.g. "sv"</param>
        /// <returns>Returns the language_cultureid or zero when no matching lanugageCode is found</returns>
        int GetLanguageCultureID(string lanugageCode);

        /// <summary>
        /// returns string_enum from given languageID
        /// </summary>
        /// <param name="languggeID">language id of the requested string</param>
        /// <returns>string enumeration string</returns>
        string GetLangugaeStringEnum(int languggeID);
        /// <summary>
        /// Method Inserts a new record in the tblLanguageStrings
        /// </summary>
        /// <param name="strEnum">String Enum</param>
        /// <param name="languageCultureID">Language Culture ID</param>
        /// <returns></returns>
        int GetNewLangugaeStringID(string strEnum, int languageCultureID);

        /// <summary>
        /// Method updates the status string id of the given printer
        /// </summary>
        /// <param name="printerID">Printer ID</param>
        /// <param name="newStatusStringID">New status string ID</param>
        void UpDatePrinterStatusStringID(int printerID, int newStatusStringID);

        /// <summary>
        /// Method returns string values of given enum names
        /// </summary>
        /// <param name="enumNames">string of commar separated string enums to be reurned. strings passed muse not have any spaces</param>
        /// <returns>DataSet with the strings of the given enums</returns>
        DataSet getStringForSendSuppotUtility(string enumNames);
        /// <summary>
        /// Same as the overload above with an explicit language name.
        /// </summary>
        DataSet getStringForSendSuppotUtility(string enumNames, string langName);
	}
}
