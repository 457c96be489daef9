/*
 * Builds SQL text for conditions and for delete, select, insert and update statements by
 * concatenating strings. Each statement holds a table name and a raw condition string from
 * SqlStatement. ToString produces the final text, and values are formatted through
 * SqlUtil.MapPropertyValueWithColumnValue. SimpleUpdate reuses SimpleInsert's paired name and
 * value lists, so both validate them the same way.
 */
using System;

namespace Obrefen.CWW.CWWLib.DynamicSqlGenerator
{
	/// <summary>
	/// Class contains SQL condition .
	/// You can create condition like  Name =10
	/// </summary>
	internal class SQLCondition
	{
		string m_ConditionName;
		object m_ConditionValue;
		SQLOperator m_Operator;

		public string Name
		{
			get
			{
				return m_ConditionName;
			}
            
			set
			{
				m_ConditionName=value;
			}
		}
		public object Value
		{
			get
			{
				return m_ConditionValue;
			}
            
			set
			{
				m_ConditionValue=value;
			}
		}
		public SQLOperator ConditionOperator
		{
			get
			{
				return m_Operator;
			}
            
			set
			{
				m_Operator=value;
			}
		}
		/// <summary>
		/// Produces name, operator and formatted value with no spaces, e.g. Name "ID", equals and 5
		/// give "ID=5". A null name returns null, and an operator other than these four adds no
		/// operator text.
		/// </summary>
		public override string ToString()
		{
			string sqlConditon=null;
			if(m_ConditionName != null)
			{
				sqlConditon=sqlConditon + m_ConditionName;

				switch(m_Operator)
				{
					case SQLOperator.equals:
						sqlConditon=sqlConditon+ "=" ;
						break;
					case SQLOperator.NotEquals:
						sqlConditon=sqlConditon+ "!=" ;
						break;
					case SQLOperator.GreaterThen:
						sqlConditon=sqlConditon+ ">" ;
						break;
					case SQLOperator.LessThen:
						sqlConditon=sqlConditon+ "<" ;
						break;
				}
				sqlConditon=sqlConditon + SqlUtil.MapPropertyValueWithColumnValue(m_ConditionValue);


			}
			return sqlConditon;
		}
		
	}

	/// <summary>
	///  Abstract Base class for Sql Statement- 
	///  Only derived classed can be instantiated
	/// </summary>
	internal abstract class SqlStatement
	{
		protected string m_TableName;
		protected string m_Condition;
		public string TableName
		{
			get
			{
				return m_TableName;
			}
			set
			{
				m_TableName=value;
			}
		}
		public virtual string Condition
		{
			get
			{
				return m_Condition;
			}
			set
			{
				m_Condition=value;
			}
		}
	}

	/// <summary>
	/// Class to create a Simple delete sql statement
	/// </summary>
	internal class SimpleDelete:SqlStatement
	{
		/// <summary>
		/// Returns null unless both table and condition are set, so this class never produces a
		/// delete without a where clause.
		/// </summary>
		public override string ToString()
		{
			string deleteStmt=null;
			if(this.m_TableName !=null && this.m_Condition != null ) 
			{					
				deleteStmt="delete from "+m_TableName +" where " + m_Condition;
			}
			return deleteStmt;
		}
	}

	/// <summary>
	/// Class to create a Simple select sql statement
	/// </summary>
	
	
	internal class SimpleSelect:SqlStatement
	{
		
		
		protected System.Collections.ArrayList m_Coumns;
		/// <summary>
		/// Each entry is written verbatim into the select list, joined by commas; a null list
		/// produces "*".
		/// </summary>
		public virtual System.Collections.ArrayList ColumnsToSelect
		{
			get
			{
				return m_Coumns;
			}
			set
			{
				m_Coumns=value;
			}
		}

		/// <summary>
		/// The setter appends rather than replaces, so assigning it twice selects two columns; the
		/// getter returns only the first entry, or null for a missing or empty list.
		/// </summary>
		public virtual string ColumnToSelect
		{
			get
			{
				if(m_Coumns==null || m_Coumns.Count==0)
				{
					return null;
				}
				else
				{
					return (string) m_Coumns[0];
				}
			}

			set
			{
				if(m_Coumns==null)
				{
					m_Coumns=new System.Collections.ArrayList();
				}
				m_Coumns.Add(value);
			}
		}
		
		/// <summary>
		/// Example: columns [A,B], table T and condition "ID=1" give "select A,B from T where
		/// ID=1".
		/// </summary>
		public override string ToString()
		{
			string sqlSelectStatement=null;
			sqlSelectStatement="select ";
			if(m_Coumns !=null)
			{
				for(int i=0 ;i < m_Coumns.Count;i++)
				{
					if(i !=m_Coumns.Count-1)
					{
						sqlSelectStatement=sqlSelectStatement + m_Coumns[i] +",";
					}
					else
					{
						sqlSelectStatement=sqlSelectStatement + m_Coumns[i];
					}
				}
			}
			else
			{
				sqlSelectStatement=sqlSelectStatement +"*";
			}

			sqlSelectStatement=sqlSelectStatement + " from " + this.m_TableName;

			if(this.m_Condition !=null)
			{
				sqlSelectStatement=sqlSelectStatement + " where "+ this.m_Condition;
			}

			return sqlSelectStatement;

		}
	}

	/// <summary>
	/// Class to create a simple Insert Statement
	/// </summary>
	internal class SimpleInsert:SqlStatement
	{
		protected System.Collections.ArrayList m_ColumnValues;
		protected System.Collections.ArrayList m_ColumnNames;
		public virtual System.Collections.ArrayList ColumnValues
		{
			get
			{
				return m_ColumnValues;
			}
			set
			{
				m_ColumnValues=value;
			}
		}
		public virtual System.Collections.ArrayList ColumnNames
		{
			get
			{
				return m_ColumnNames;
			}
			set
			{
				m_ColumnNames=value;
			}
		}
		
		/// <summary>
		/// Throws when either list is null or their counts differ, and returns null when there are
		/// no columns. Otherwise it builds both lists with trailing commas and trims the final
		/// comma, e.g. names [A,B] and values [1,"x"] give "INSERT INTO  T  (A,B)Values(1,'x')".
		/// </summary>
		public override string ToString()
		{

			string insertStatement=null;
			
			if(m_ColumnNames==null || m_ColumnValues ==null)
			{
				throw new Exception("Column names or column values array list can't be null");
			}

			if(m_ColumnNames.Count != m_ColumnValues.Count)
			{
				throw new Exception( " size of arrays columns and ColumnValues is not equal");
				
			}
		
			string columns="(";
			string values="(";

			for(int i=0; i<m_ColumnNames.Count && i < m_ColumnValues.Count ;i++)
			{


				
				string colvalue=SqlUtil.MapPropertyValueWithColumnValue( m_ColumnValues[i]);

				columns=columns + (string)m_ColumnNames[i] +",";
				values=values + colvalue+",";
			}

			if(m_ColumnNames.Count >0 )
			{
				
				insertStatement=insertStatement + "INSERT INTO  " + m_TableName +"  ";
				string columns1=columns.TrimEnd(',');
				columns1 +=")";
				string values1=values.TrimEnd(',');
				values1 +=")";
				insertStatement=insertStatement+ columns1 + "Values" + values1;

				if(m_Condition !=null)
				{
					insertStatement=insertStatement + " where "+ this.m_Condition;
				}

			}
			

			return insertStatement;
		}

	}
	/// <summary>
	/// Class to create a simple Update Statement
	/// </summary>
	internal class SimpleUpdate : SimpleInsert
	{
		/// <summary>
		/// Same validation as SimpleInsert; pairs each name with its formatted value, leaving the
		/// comma off the last pair, e.g. "UPDATE  T SET A=1,B='x' where ID=3". No columns yields
		/// null.
		/// </summary>
		public override string ToString()
		{
			string updateStatement=null;
			
			if(m_ColumnNames==null || m_ColumnValues ==null)
			{
				throw new Exception("Column names or column values array list can't be null");
			}

			if(m_ColumnNames.Count != m_ColumnValues.Count)
			{
				throw new Exception( " size of arrays columns and ColumnValues is not equal");
				
			}
		
			string columns="";

			for(int i=0; i<m_ColumnNames.Count && i < m_ColumnValues.Count ;i++)
			{
				string colvalue=SqlUtil.MapPropertyValueWithColumnValue(m_ColumnValues[i]);

				if(i !=m_ColumnNames.Count-1)
				{
					columns=columns + (string)m_ColumnNames[i] +"="+ colvalue+",";
				}
				else
				{
					columns=columns + (string)m_ColumnNames[i] +"="+ colvalue;
					
				}
			}

			if(m_ColumnNames.Count >0 )
			{
				
				updateStatement=updateStatement + "UPDATE  " + m_TableName +" SET " +columns;

				if(m_Condition !=null)
				{
					updateStatement=updateStatement + " where "+ this.m_Condition;
				}

			}
			

			return updateStatement;
		}
	}
}
