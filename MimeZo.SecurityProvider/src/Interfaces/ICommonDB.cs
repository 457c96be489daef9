using System;

namespace MimeZo.SecurityProvider.Interfaces
{
    /// <summary>
    /// Database-side validation contract. Each ValidateDatabaseValue overload is chosen by the type
    /// of its out parameter, so the out argument comes first and the raw text second.
    /// </summary>
    public interface ICommonDB
    {
        /// <summary>
        /// Used to Validate DataBase Values based on the Regex
        /// </summary>
        bool ValidateDatabaseValue(out int intData, string strData);

        bool ValidateDatabaseValue(out Guid guidData, string strData);

        bool ValidateDatabaseValue(out DateTime dateData, string strData);

        bool ValidateDatabaseValue(out bool boolData, string strData);

        bool ValidateDatabaseValue(out byte byteData, string strData);

        bool ValidateDatabaseValue(out double doubleData, string strData);

        bool ValidateDatabaseValue(out string outstrData, object data);

        bool ValidateDatabaseValue(string data, DataValidationType type);

        /// <summary>
        /// Because args is a params array, validateSQL must be given explicitly before any argument
        /// is passed. Otherwise the first string argument would be taken as the format args rather
        /// than as the flag.
        /// </summary>
        void FormatString(out string formatedString, string actualFormat, bool validateSQL = true, params string[] args);

        /// <summary>
        /// Provides escaped equivalent Text. If the input is empty returns empty.
        /// </summary>
        string Escape(string HTML);
    }
}
