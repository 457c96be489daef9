using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Plain record for one row of an alert filter. Unset integer fields default to -1 rather than
    /// 0, so 0 stays available as a real value.
    /// </summary>
    public class AlertFilter
    {
		private string profileID;
		public string ProfileID
		{
			get { return profileID; }
			set { profileID=value; }
		}
		private int rowID = -1;
		public int RowID
		{
			get { return rowID; }
			set { rowID=value; }
		}
		private string rowOperatorIndex;
		public string RowOperatorIndex
		{
			get { return rowOperatorIndex; }
			set { rowOperatorIndex=value; }
		}
		private int leftParens = -1;
		public int LeftParens
		{
			get { return leftParens; }
			set { leftParens=value; }
		}
		private string variableIndex;
		public string VariableIndex
		{
			get { return variableIndex; }
			set { variableIndex=value; }
		}
		private int conditionControlIndex = -1;
		public int ConditionControlIndex
		{
			get { return conditionControlIndex; }
			set { conditionControlIndex=value; }
		}
		private string conditionControlSelectedIndex;
		public string ConditionControlSelectedIndex
		{
			get { return conditionControlSelectedIndex; }
			set { conditionControlSelectedIndex=value; }
		}
		private string filterValue;
		public string FilterValue
		{
			get { return filterValue; }
			set { filterValue=value; }
		}
		private int rightParens = -1;
		public int RightParens
		{
			get { return rightParens; }
			set { rightParens=value; }
		}		
		//alert express related info...
		private string expression;
		public string Expression
		{
			get{return expression;}
			set{expression = value;}
		}

		private string fullExpression;
		public string FullExpression
		{
			get { return fullExpression; }
			set { fullExpression = value; }
		}

		/// <summary>
		/// Static comparison usable as a Comparison&lt;AlertFilter&gt; for List.Sort. A null filter
		/// sorts before any non-null filter, and two nulls are equal.
		/// </summary>
		public static int Comparer(AlertFilter alertFitler1, AlertFilter alertFitler2)
		{
			// check for null filters, null = less
			if(alertFitler1 == null && alertFitler2 == null)
				return 0;
            // check for null filters, null = less
			if(alertFitler1 == null)
				return -1;
            // check for null filters, null = less
			if(alertFitler2 == null)
				return 1;
			// compare the Expression
			if(alertFitler1.Expression != alertFitler2.Expression)
				return string.Compare(alertFitler1.Expression, alertFitler2.Expression);
			// compare the FullExpression
			if(alertFitler1.FullExpression != alertFitler2.FullExpression)
				return string.Compare(alertFitler1.FullExpression, alertFitler2.FullExpression);
			// the 2 are equal
			return 0;
		}
	} // end of class	
	
	#region AlertFilterDB	
	
    /// <summary>
    /// Facade that chooses the SQL Server or SQL Server CE implementation at construction time and
    /// forwards every call to it unchanged.
    /// </summary>
    public class AlertFilterDB : BaseDB, IAlertFilterDB
    {
        private IAlertFilterDB devDB;

	    public AlertFilterDB(string Dsn) : base(Dsn) 
	    {
            // The 'as' cast leaves devDB null if the created object does not implement
            // IAlertFilterDB. Every later call would then fail with NullReferenceException.
            devDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.AlertFilterDB), typeof(Obrefen.CWW.CWWLib.SqlCe.AlertFilterDB), null) as IAlertFilterDB;
	    }

        public void DeleteByProfileID(string profileID)
        {
            devDB.DeleteByProfileID(profileID);
        }

        public int DeleteByProfileIDAndRowNumber(string profileID, int rowNumber)
        {
            return devDB.DeleteByProfileIDAndRowNumber(profileID, rowNumber);
        }

        public int DeleteByProfileIDAndRowNumberGreater(string profileID, int rowNumber)
        {
            return devDB.DeleteByProfileIDAndRowNumberGreater(profileID, rowNumber);
        }

        public void DeleteByProfileIDsNotInTheList(System.Collections.ICollection profileList)
        {
            devDB.DeleteByProfileIDsNotInTheList(profileList);
        }

        public bool EvaluatePrevious(int AlertFilterID, int PrinterID)
        {
            return devDB.EvaluatePrevious(AlertFilterID, PrinterID);
        }

        /// <summary>
        /// The returned reader is owned by the caller and must be disposed to release the
        /// connection.
        /// </summary>
        public IDataReader GetByProfileID(string profileID)
        {
            return devDB.GetByProfileID(profileID);
        }

        public DataSet GetDataSetByProfileID(string profileID)
        {
            return devDB.GetDataSetByProfileID(profileID);
        }

        public List<AlertFilter> GetAlertFiltersByProfileID(string profileID)
        {
            return devDB.GetAlertFiltersByProfileID(profileID);
        }

        public AlertFilter GetByProfileIDAndRowNumber(string profileID, int rowNumber)
        {
            return devDB.GetByProfileIDAndRowNumber(profileID, rowNumber);
        }

        /// <summary>
        /// This also returns an open reader. Note that the profile ID here is an int, while
        /// elsewhere in this class it is a string.
        /// </summary>
        public IDataReader GetCurrentAlertFilterEvaluations(int ProfileID, int PrinterID)
        {
            return devDB.GetCurrentAlertFilterEvaluations(ProfileID, PrinterID);
        }

        public string GetExpression(string profileID)
        {
            return devDB.GetExpression(profileID);
        }

        public IDataReader GetPreviousAlertFilterEvaluations(int ProfileID, int PrinterID)
        {
            return devDB.GetPreviousAlertFilterEvaluations(ProfileID, PrinterID);
        }

        public bool Insert(AlertFilter filter)
        {
            return devDB.Insert(filter);
        }

        /// <summary>
        /// The argument order is PrinterID then ProfileID, which is the reverse of the evaluation
        /// readers. Passing them positionally in the wrong order compiles silently.
        /// </summary>
        public bool IsCompleteAlertFilterTrue(int PrinterID, int ProfileID)
        {
            return devDB.IsCompleteAlertFilterTrue(PrinterID, ProfileID);
        }

        public void UpdateAlertFilter(AlertFilter filter)
        {
            devDB.UpdateAlertFilter(filter);
        }
    }
	
	#endregion
	
}
