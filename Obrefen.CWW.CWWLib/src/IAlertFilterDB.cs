using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Internal contract. Profile IDs are strings in most members but ints in the evaluation
    /// members.
    /// </summary>
    interface IAlertFilterDB
    {
        void DeleteByProfileID(string profileID);
        /// <summary>
        /// The int returned from the row-number deletes is the number of rows removed.
        /// </summary>
        int DeleteByProfileIDAndRowNumber(string profileID, int rowNumber);
        int DeleteByProfileIDAndRowNumberGreater(string profileID, int rowNumber);
        /// <summary>
        /// This removes the filters of every profile that is not in profileList. An empty list
        /// therefore targets all profiles.
        /// </summary>
        void DeleteByProfileIDsNotInTheList(ICollection profileList);
        bool EvaluatePrevious(int AlertFilterID, int PrinterID);
        IDataReader GetByProfileID(string profileID);
        DataSet GetDataSetByProfileID(string profileID);
        AlertFilter GetByProfileIDAndRowNumber(string profileID, int rowNumber);
        IDataReader GetCurrentAlertFilterEvaluations(int ProfileID, int PrinterID);
        string GetExpression(string profileID);
        IDataReader GetPreviousAlertFilterEvaluations(int ProfileID, int PrinterID);
        bool Insert(AlertFilter filter);
        bool IsCompleteAlertFilterTrue(int PrinterID, int ProfileID);
        void UpdateAlertFilter(AlertFilter filter);
        List<AlertFilter> GetAlertFiltersByProfileID(string profileID);
    }
}
