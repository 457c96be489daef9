using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Database service encapsulation for GroupFilter
	/// </summary>
	public class GroupFilterBusiness : Base
	{
		#region Constructor, Destructors
		/// <summary>
		///	Constructor 
		/// </summary>
		public GroupFilterBusiness()
		{
		}
		#endregion

		#region public methods

		/// <summary>
		/// Reads every filter row stored for the group, in reader order, which is the order the
		/// rows are combined in. When the group has no rows, the result is an empty array, not
		/// null.
		/// </summary>
		public GroupFilter[] GetByGroupID(int groupID)
		{
			ArrayList arrayRetVal = new ArrayList();

			GroupFilterDB filterDB = new GroupFilterDB(this.Dsn);
			// The using block disposes the reader even if a column read throws, so the connection
			// is not held open.
			using(IDataReader dataReader = filterDB.getFilterByGroupID(groupID))
			{
				while(dataReader.Read()) 
				{
					GroupFilter theFilter = new GroupFilter();
					
					// The filter is added before its fields are set. This is harmless because the
					// list holds the same instance that gets filled below.
					arrayRetVal.Add(theFilter);

					// fill the GroupFilter
					theFilter.ConditionControlIndex = getDBInt32(dataReader, "gf_conditionControlIndex");
					// Not every index is numeric. This one, the row operator and the variable are
					// kept as strings, while the condition control index and the paren counts are
					// integers.
					theFilter.ConditionControlSelectedIndex = getDBString(dataReader, "gf_conditionControlSelectedIndex");
					theFilter.FilterValue = getDBString(dataReader, "gf_value");
					theFilter.GroupId = getDBInt32(dataReader, "gf_groupID");
					theFilter.LeftParens = getDBInt32(dataReader, "gf_leftParens");
					theFilter.RightParens = getDBInt32(dataReader, "gf_rightParens");
					theFilter.RowID = getDBInt32(dataReader, "gf_rowID");
					theFilter.RowOperatorIndex = getDBString(dataReader, "gf_rowOperatorIndex");
					theFilter.VariableIndex = getDBString(dataReader, "gf_variableIndex");
				}
			}
			
			// The ArrayList is untyped, so it is copied into a typed array for callers.
			GroupFilter[] retVal = new GroupFilter[arrayRetVal.Count];
			arrayRetVal.CopyTo(retVal);
			
			return retVal;
		}

		/// <summary>
		/// Insert a Group Filter
		/// </summary>
		public void Insert(GroupFilter filter)
		{
			GroupFilterDB filterDB = new GroupFilterDB(this.Dsn);

			// The column values are passed in row layout order (operator, left parens, variable,
			// condition, value, right parens), not the order of the properties.
			filterDB.addFilterRow(filter.GroupId, 
				filter.RowID, filter.RowOperatorIndex, 
				filter.LeftParens, filter.VariableIndex, 
				filter.ConditionControlIndex, 
				filter.ConditionControlSelectedIndex, 
				filter.FilterValue, 
				filter.RightParens);
		}

		#endregion

	}


	/// <summary>
	/// Holds one stored filter row. The paren counts on each row let conditions be grouped across
	/// several rows.
	/// </summary>
	public class GroupFilter
	{
		private int groupID;
		private int rowID;
		private string rowOperatorIndex;
		private int leftParens;
		private string variableIndex;
		private int conditionControlIndex;
		private string conditionControlSelectedIndex;
		private string filterValue = null;
		private int rightParens;

		public int GroupId {
			get {
				return groupID;
			}
			set {
				groupID = value;
			}
		}
	
		public int RowID {
			get {
				return rowID;
			}
			set {
				rowID = value;
			}
		}
	
		public string RowOperatorIndex {
			get {
				return rowOperatorIndex;
			}
			set {
				rowOperatorIndex = value;
			}
		}
	
		public int LeftParens {
			get {
				return leftParens;
			}
			set {
				leftParens = value;
			}
		}
	

		public string VariableIndex {
			get {
				return variableIndex;
			}
			set {
				variableIndex = value;
			}
		}
	

		public int ConditionControlIndex {
			get {
				return conditionControlIndex;
			}
			set {
				conditionControlIndex = value;
			}
		}
	

		public string ConditionControlSelectedIndex {
			get {
				return conditionControlSelectedIndex;
			}
			set {
				conditionControlSelectedIndex = value;
			}
		}
	

		public string FilterValue {
			get {
				return filterValue;
			}
			set {
				filterValue = value;
			}
		}
	

		public int RightParens {
			get {
				return rightParens;
			}
			set {
				rightParens = value;
			}
		}	
	}
}
