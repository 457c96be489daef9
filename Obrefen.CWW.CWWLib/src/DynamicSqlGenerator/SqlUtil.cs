/*
 * Formats object values as SQL literals for the statement builders and builds simple equality
 * conditions from a column name and a value.
 */
using System;

namespace Obrefen.CWW.CWWLib.DynamicSqlGenerator
{
	/// <summary>
	/// Utility class for managing Sql Statements
	/// </summary>
	internal class SqlUtil 
	{

		/// <summary>
		/// null gives "null", and strings are quoted with embedded single quotes doubled, e.g.
		/// O'Neil gives 'O''Neil'.
		/// </summary>
		public static string MapPropertyValueWithColumnValue(object val )
		{
			string valstr="";
			if(val ==null)
			{
				valstr="null";
			}
			else
			{
				// Enum value need to be handled specially
				if(val.GetType().IsEnum==true)
				{
					// Unboxing to int yields the enum's numeric value, which then goes through the
					// integer branch below.
					val=(int)val;
				}

				if(val.GetType().Name=="String")
				{
					string strInt=(string)val;
					// in string , encode ' with ''
					strInt=strInt.Replace("'","''");
					valstr="'" +strInt +"'" ;
				}
				else if(val.GetType().Name=="DateTime")
				{
					// The "s" format yields a quoted yyyy-MM-ddTHH:mm:ss text.
					valstr=Convert.ToDateTime(val).ToString("s");
					valstr="'" +valstr +"'" ;
				}
				else
				{
					// Every other type goes through Convert.ToInt32, so true becomes 1 and 2.6
					// becomes 3; a type Convert cannot handle throws.
					valstr=Convert.ToInt32(val).ToString();
				}
			}

			return valstr;
		}

		

		/// <summary>
		/// Example: ("ID", 7) gives "ID=7" and ("Name", "a'b") gives "Name='a''b'"; a null column
		/// name gives null.
		/// </summary>
		public static string CreateSQLEqualCondition(string colunmName,object colunmValue)
		{
			SQLCondition sCondition=new SQLCondition();
			sCondition.Name=colunmName;
			sCondition.ConditionOperator=SQLOperator.equals;
			sCondition.Value =colunmValue;
			
			return sCondition.ToString();
						
		}
	}
}
