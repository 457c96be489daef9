using System;
using System.Collections;

namespace MimeZo.SecurityProvider.Interfaces
{
    /// <summary>
    /// Database validation contract. It repeats the ValidateDatabaseValue and FormatString members
    /// of ICommonDB without inheriting from it, so a change to one interface has to be copied by
    /// hand to the other.
    /// </summary>
    public interface ISecurityCommonDb
    {
        /// <summary>
        /// Used to Validate DataBase Sql commands.
        /// </summary>
        bool ValidateTable(string tableName);

        /// <summary>
        /// Used to Validate DataBase Sql commands.
        /// </summary>
        bool ValidatePrimaryKey(string primaryKey);

        /// <summary>
        /// Used to Validate DataBase Sql commands.
        /// </summary>
        bool ValidateColumnInSuperSetColumnList(string sColumn, int enumvalue);

        /// <summary>
        /// Provides all the Firmware upgrade file names
        /// </summary>
        /// <returns>List of Firmware upgrade file names</returns>
        Hashtable AllItemsFirwareUpgrade();

        /// <summary>
        /// Provides all the AD Dead Entries
        /// </summary>
        /// <returns>List of AD Dead Entries</returns>
        Hashtable AllItemsADDeadEntries();

        #region ValidateDatabaseValue

        /// <summary>
        /// Used to Validate DataBase Values based on the Regex
        /// </summary>
        bool ValidateDatabaseValue(out int intData, string strData);

        /// <summary>
        /// The result type is chosen by the out parameter's type, so adding an overload with an out
        /// type that already exists is a compile error.
        /// </summary>
        bool ValidateDatabaseValue(out Guid guidData, string strData);

        bool ValidateDatabaseValue(out DateTime dateData, string strData);

        bool ValidateDatabaseValue(out bool boolData, string strData);

        bool ValidateDatabaseValue(out byte byteData, string strData);

        bool ValidateDatabaseValue(out double doubleData, string strData);

        /// <summary>
        /// This is the only overload taking object input, so any call passing a non-string value
        /// with an out string argument binds here.
        /// </summary>
        bool ValidateDatabaseValue(out string outstrData, object data);

        /// <summary>
        /// Takes no out value. It only reports whether data passes the rule named by type.
        /// </summary>
        bool ValidateDatabaseValue(string data, DataValidationType type);

        #endregion ValidateDatabaseValue

        #region FormatString

        /// <summary>
        /// Provides formatted and validated string - safe to use in SQL as well.
        /// </summary>
        /// <param name="formatedString">Paramterized formatted String</param>
        /// <param name="actualFormat">String representing the actual format with placeholders for the args. Like {0}, {1} etc</param>
        /// <param name="args">Arguments that are to be validated and inserted.</param>
        void FormatString(out string formatedString, string actualFormat, bool validateSQL = true, params string[] args);

        #endregion FormatString

        /// <summary>
        /// The caller supplies and owns the TextReader; nothing in this signature takes over its
        /// disposal.
        /// </summary>
        string GetFileContent(System.IO.TextReader reader);

        /// <summary>
        /// limit bounds the read, so its meaning for zero or negative values belongs to the
        /// implementation.
        /// </summary>
        string GetFileContentLineByLine(System.IO.TextReader reader, int limit);

        /// <summary>
        /// Takes a path rather than a reader, so the file is opened inside the implementation.
        /// </summary>
        int GetLineCountFromFile(string fileWithPath);
    }
}
