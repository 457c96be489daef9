using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This code implements filter dialogs for (a) tables and (b) columns.  It allows the
	/// construction of filter expressions using boolean operators ANDs and ORs, along with
	/// parens. As well as construction of individual filter exoressions using various filter
	/// operators.  The filter expressions, when correctly constructed are eventually compiled
	/// into an SQL WHERE clause that can be joined with other SQL statements or used on its own.
	/// 
	/// This entire process is built around several DataTables, which matches the design of PPM.  A
	/// list of what graph column is filtered, and how, is maintained in a DataTable.  The rows of
	/// this table are then sequentially processed, compiling into one large SQL WHERE expression
	/// made of the individual filter rows linked together with boolean operators and (if the user
	/// chooses to) within parens.
	/// 
	/// The tables are maintained in the format of:
	/// 
	///		tbl.rowIndex
	///		tbl.rowOperatorIndex
	///		tbl.rowOperatorDISPLAY
	///		tbl.rowOperatorLocalizationEnum
	///		tbl.leftParens
	///		tbl.leftParensDISPLAY
	///		tbl.variableIndex
	///		tbl.variableDISPLAY
	///		tbl.variableLocalizationEnum
	///		tbl.conditionControlIndex
	///		tbl.conditionControlSelectedIndex
	///		tbl.conditionDISPLAY
	///		tbl.conditionLocalizationEnum
	///		tbl.value
	///		tbl.valueDISPLAY
	///		tbl.valueLocalizationEnum
	///		tbl.rightParens
	///		tbl.rightParensDISPLAY
	/// 
	/// Note: .index is the hidden index value that is used to write the data out to the DB, and
	/// others are the visible strings that are placed on the associated user interface grid.
	/// 
	/// In order to fully support P7, it is more efficient for the web team to create tables
	/// in their native localizedand not have to pass back a series of enums to the server which
	/// would then have to be interpreted, only to be used in an SQL construct.
	/// 
	/// This code appears to be better suited for another class, instead of being jammed into
	/// the business class.
	/// </summary>
	public class AlertFilterBusiness : Base
	{
		/// <summary>
		///  The maximum acceptable length of an SQL expression for an alert filter.  The UI must adhere to this.
		/// </summary>
		public const int ciMAXSQLEXPRESSION_LEN = 2560;

		/// <summary>
		///  The maximum number of alert filter rows that will be allowed.
		/// </summary>
		public const int ciMAXEXPRESSIONS = 20;

		/// <summary>
		/// The operator(s) that can link expressions together
		/// </summary>
		public enum AlertFilterOperator
		{
			/// <summary>AND</summary>
			AND = 0,
			/// <summary>OR</summary>
			OR  = 1,
			// the names the e-mail alert profile page uses
			And = AND, Or = OR
		}

		/// <summary>
		/// Various types that an alert filter value can be
		/// </summary>
		public enum enumFieldType
		{
			/// <summary>Undefined</summary>
			None						= -1,

			/// <summary>
			/// FirstGeneric and LastGeneric bound the generic types 0 to 8 and share values with
			/// Equals and EqualsTriState. Adding a generic type means moving LastGeneric.
			/// </summary>
			FirstGeneric				= 0,
			/// <summary>Generic </summary>
			Equals						= 0,	
			/// <summary>Generic </summary>
			TxtString					= 1,
			/// <summary>Generic </summary>
			TxtStringHex				= 2,	
			/// <summary>Generic </summary>
			TxtStringIP					= 3,
			/// <summary>Generic </summary>
			TxtNumber					= 4,	
			/// <summary>Generic </summary>
			TxtNumberAgeMins			= 5,
			/// <summary>Generic </summary>
			TxtNumberPercent			= 6,	
			/// <summary>Generic </summary>
			Date						= 7,
			/// <summary>Generic </summary>
			EqualsTriState				= 8,
			LastGeneric					= 8,

			/// <summary>training_level. Use Server Resource Strings ErrorCodes.GetTrainingLocalizationEnum()</summary>
			ALERTSKILL					= 40,
			/// <summary>alert_severity_level. Use AlertsStrings.ToString(int nType, int nLev)</summary>
			ALERTYPE					= 41,
			// the names the e-mail alert filter pages use (DateTime: the age field, a duration)
			STRING						= TxtString,
			DateTime					= TxtNumberAgeMins,
			SKILL						= ALERTSKILL,
			ALERTTYPE					= ALERTYPE
		}

		/// <summary>
		/// The type of each column contained within the grid
		/// </summary>
		public enum enumConditionControlIndex:int
		{
			/// <summary>An exact match</summary>
			ConditionEquals					= 0,		
			/// <summary>BYTE.  1, 0(show_printers) Use				lst_ConditionBools</summary>
			ConditionBools					= 1,	
			/// <summary>TEXT.  Contains, Begins With, Ends With, etc.Use  lst_ConditionStrings</summary>
			ConditionStrings				= 2,
			/// <summary>INT. Between, Less Than, &lt;=, ===, &lt;, &gt;, &gt;=, != Use	lst_ConditionsNumbers</summary>
			ConditionNumbers				= 3,
			/// <summary>DATETIME. Before, Date,  After,  Use  lst_ConditionDates</summary>
			ConditionDates					= 4,	
			/// <summary>BYTE.  True, False, (show printers only)	Use 				lst_ConditionTriState</summary>
			ConditionEqualsTriState			= 5,
			/// <summary>BYTE.  True, False			Use		lst_ConditionTrapsEnabled</summary>
			ConditionEqualsTrapsEnabled				= 6,
			/// <summary>A string to search for in the database with a "nullable NOT" expression around it.</summary>
			ConditionDefaultedStrings				= 7,
		}

		/// <summary>
		/// Enumeration type for determining which table of strings is to be loaded into the controls for display
		/// </summary>
		public enum enumUtilMode
		{
			/// <summary>Table of column names that can be filtered  </summary>
			lst_Variable = 0,
			/// <summary>Table of filter operators  Use conditionControlIndex=0</summary>
			lst_ConditionBools = 1,
			/// <summary>Table of filter operators, using column and operator as a key  Use conditionControlIndex=1</summary>
			lst_ConditionStrings = 2,
			/// <summary>Table of filter operators, using column and operator as a key  Use conditionControlIndex=2</summary>
			lst_ConditionNumbers = 3,
			/// <summary>Table of filter operators, using column and operator as a key  Use conditionControlIndex=3</summary>
			lst_ConditionDates = 4,
			/// <summary>Table of boolean choices, True/False  Use conditionControlIndex=0 and var=simulation_only</summary>
			lst_ValueBool = 5,
			/// <summary>Table of column names that can be filtered</summary>
			lst_ValuePRINTERSTATUS = 6,
			lst_ValueQSTATUS = 7,
			/// <summary>Table of boolean choices, AND/OR</summary>
			lstANDorOROperator = 8,
			lst_ValueTriState = 9,
			lst_ValueDISCOVERYMETHOD = 10,
			lst_ValueLANG = 11,
			lst_ValueCOUNTRY = 12,
			lst_ValueMARKINGTECH = 13,
			lst_ValuePRINTERTYPE = 14,
			/// <summary>Table of boolean choices, (  )</summary>
			lstLeftParens = 15,
			/// <summary>Table of boolean choices, (  )</summary>
			lstRightParens = 16,
			/// <summary>Table of boolean choices, NOT</summary>
			lstNOTOperator = 17,
			lst_ValueOSTYPE = 18,
			lst_ValueAMRRegistrationStatus = 19,
			lst_ValueTrapsEnabled = 20,
			lst_ValueDISCOVERYTYPE = 21,
			lst_ConditionDefaultedStrings = 22,
		}

        /// <summary>
        /// The selected-index values for wildcard, is-empty and is-not-empty string conditions.
        /// They must match the case labels "6", "7" and "8" in GenerateSQLFilterExpression.
        /// </summary>
        public static string UtilCONDSTRINGSWildCardIndex = "6";
        public static string UtilCONDSTRINGSIsEmptyIndex = "7";
        public static string UtilCONDSTRINGSIsNotEmptyIndex = "8";

        /// <summary>
        /// Constructor
        /// </summary>
        public AlertFilterBusiness() : base()
        {		
        }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="GS">GlobalSettings with Dsn string</param>
		/// <param name="_langObject">User's language for messages</param>
		/// <param name="_langID">User's language ID</param>
		public AlertFilterBusiness(GlobalSettings GS, LanguageDictionary _langObject, string _langID)  : base(GS)
		{		
			// LangObject and LangID must be set for the display methods. The parameterless
			// constructor leaves them at the base defaults.
			LangObject	= _langObject;
			LangID		= _langID;
		}

		/// <summary>
		/// Constructs an SQL expression that is later added to the main single WHERE expression
		/// </summary>
		/// <remarks>This generates the phrase using Wildcards</remarks>
		/// <param name="strArg1">The SQL database column to which you will apply the expression being constructed</param>
		/// <param name="strArg2">The string provided by the end user that you are constructing on</param>
		/// <returns>The SQL expression as a string</returns>
		public string GenerateUsingWildcardsSQL(string strArg1, string strArg2)
		{
            //To allow "Defaulted Strings" (null or empty set) in wildcard search:
            //PPM client converts empty set or null column values to string Empty, LIKE condition will include these rows (fails with NULL values)
            string strRetVal = "(#1 LIKE (N'#2')ESCAPE('/'))";  // using '/' as the default escape, seemed to be conflict with cww client

            // The value is substituted as given. Quote doubling is expected to have been done by
            // the caller, or, as in GenerateSQLFilterExpression, applied later to the "#2"
            // placeholder.
            strRetVal = strRetVal.Replace("#1", strArg1);
            strRetVal = strRetVal.Replace("#2", strArg2);

            return strRetVal;
		}

		/// <summary>	
		/// Crafts a SQL fragment for the alert type and alert skill level conditions.
		/// </summary>
		/// <param name="blEquals"><b>true</b> for .equal., <b>false</b> for .not equal.</param>
		/// <param name="strColumnName">The column name of the SQL table that is being checked against by this expression</param>
		/// <param name="strDiscTypeList">A comma separated list (of int's!) of the discovery types to include in the condition.</param>
		/// <returns>An SQL fragment</returns>
		public string GenerateAlertTypeAndAlertSkillLevelSQL(bool blEquals, string strColumnName, string strDiscTypeList) 
		{
			string strRetVal = "";

			// Split always yields at least one element, so the branch below always runs. An empty
			// list gives "(col IN(NULL))".
			string[] summary = strDiscTypeList.Split(',');

			if(summary.Length > 0)
			{
				strRetVal = strRetVal + "(" + strColumnName + " IN(";
				
				for(int i=0; i<summary.Length; i++)
				{
					int nValue;
					// Each item is reparsed as an int and written back in invariant form, so only
					// digits and a sign reach the SQL. Items that do not parse become NULL. For
					// example "3,x,5" gives "(pa_severityLevel IN(3,NULL,5))".
					strRetVal = strRetVal + (int.TryParse(summary[i], out nValue) ? nValue.ToString(CultureInfo.InvariantCulture) : "NULL") + ",";
				}

				// get rid of final COMMA
				strRetVal = strRetVal.Remove(strRetVal.Length-1, 1);
				
				// tack on the close paren
				strRetVal += "))";

				// add lead characters if this is an INEQUALITY
				if (!blEquals)
				{	
					// For example "(NOT ((pa_severityLevel IN(3,5))))". NULL entries in the list
					// can make NOT IN match no rows under SQL three-valued logic.
					strRetVal = "(NOT (" + strRetVal + "))";
				}
			}

			return strRetVal;
		}

		/// <summary>
		/// True when each '(' of a profile's full filter expression, outside its quoted values, is
		/// closed by a ')' and no ')' comes before its '('. The rows' parenthesis counts are taken as
		/// set, so only then does the expression stay inside the parentheses that the evaluation
		/// wraps it in, below the printer condition.
		/// </summary>
		internal static bool HasBalancedParentheses(string expression)
		{
			int depth = 0;
			bool quoted = false;
			foreach (char c in expression)
			{
				if (c == '\'')
					quoted = !quoted;
				else if (!quoted && c == '(')
					depth++;
				else if (!quoted && c == ')' && --depth < 0)
					return false;
			}
			return depth == 0;
		}

		/// <summary>
		/// Checks whether a value consists only of a sign, digits and a decimal point
		/// </summary>
		/// <param name="strValue">The value to check</param>
		/// <returns>True if the value can be placed unquoted into an SQL expression</returns>
		private static bool IsNumericValue(string strValue)
		{
			decimal dValue;
			// Only a leading sign and a decimal point are allowed. Whitespace, thousands
			// separators and exponents fail, so " 5", "1,000" and "1e3" are quoted. "-3" and
			// "12.5" are not quoted. Invariant culture keeps "." as the separator whatever the
			// user's locale.
			return decimal.TryParse(strValue, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dValue);
		}

		/// <summary>
		/// Generates a string that is used in an SQL WHERE clause for one individual filtered field
		/// </summary>
		/// <param name="alertFilter">The specfic filter being processed in the call to this function</param>
		/// <param name="bFirstRow">True if this is the first filter in the group</param>
		/// <param name="strFullExpression">To be linked with other like filters into an entire where constraint</param>
		/// <returns>The SQL expression partially crafted</returns>
		public string GenerateSQLFilterExpression(AlertFilter alertFilter, bool bFirstRow, out string strFullExpression)
		{
			// The individual filter can be stored in two likely forms.
			// For example when pa_severityLevel is the left operand,  the SQL would be       "pa_severityLevel = 1980"
			// yet when the left operand is the description field, pa_description, there will have to be a wild card search

			StringBuilder sbExpression = new StringBuilder();

			StringBuilder sbFullExpression = new StringBuilder();

			// This is the generated, final, fully processed SQL 
			string strTheExpressionResult = null;

			// This is the operand column name that is to be checked against
			string strWhatColumnToCheck = null;

			// This is the value of what the operand is being checked against
			string strOperandValue = null;

			string strTemplateSQLExpression = null;		

			// NOT, AND, OR, AND NOT, OR NOT
			if (!bFirstRow) 
			{
				// These codes must stay in step with the EnumValue strings in
				// UtilOPERATOR_LoadTable. An unknown code appends no operator at all.
				switch(alertFilter.RowOperatorIndex)
				{
					case "0":
						sbFullExpression.Append("AND");
						break;
					case "1":
						sbFullExpression.Append("OR");
						break;
					case "2":
						sbFullExpression.Append("AND NOT");
						break;
					case "3":
						sbFullExpression.Append("OR NOT");
						break;
					case "4":
						sbFullExpression.Append("NOT");
						break;
				}
			} 
			else 
			{
				// On the first row only the NOT operator ("4") is honoured. "0" to "3" need a left
				// operand, so they are dropped. "5" emits nothing on any row.
				if(alertFilter.RowOperatorIndex == "4") 
				{
					sbFullExpression.Append("NOT");
				}
			}

			// Left parens
			if (alertFilter.LeftParens > 0) 
			{
				sbFullExpression.Append(new string('(', alertFilter.LeftParens));
			}
   
			strWhatColumnToCheck = "";
			strOperandValue		= "";	
			strTemplateSQLExpression = "";

			// in this version, the templates are local.  Later we might need to move the template creation
			// into the converter.
			
			// should the operand value be escaped?
			bool bProcessValue = true;

			// control type 0			Find an exact match.  Only used against switchable numeric
			// columns
			switch (alertFilter.ConditionControlIndex)
			{
				case (int)enumConditionControlIndex.ConditionEquals:
					// A value that parses as a plain decimal is placed unquoted and compared
					// numerically, for example 1980 gives "(col=1980)". Anything else, including
					// an empty value, is quoted, for example abc gives "(col='abc')".
					strTemplateSQLExpression = IsNumericValue(alertFilter.FilterValue) ? "(#1=#2)" : "(#1='#2')";
					strWhatColumnToCheck	 = UtilVariablesTableGetColumnByValue(alertFilter.VariableIndex);
					strOperandValue		= alertFilter.FilterValue;
					break;

				// control type 1			Find a boolean value.
				case (int)enumConditionControlIndex.ConditionBools:
                    enumFieldType eFieldType = UtilVariablesTableGetTypeByValue(alertFilter.VariableIndex);
                    string strSelectedIndex = alertFilter.ConditionControlSelectedIndex;
					bool ttrue;
					// Selected index "0" means equal (IN) and any other value means not equal
					// (NOT IN). This is used by the text, alert skill and alert type branches.
					ttrue = strSelectedIndex.Equals("0");

					switch(eFieldType)
					{
						default:
                            strTemplateSQLExpression = "";
							break;

						case enumFieldType.TxtString:
							strTemplateSQLExpression = IsNumericValue(alertFilter.FilterValue) ? (ttrue ? "(#1=#2)" : "(#1!=#2)") : (ttrue ? "(#1='#2')" : "(#1!='#2')");
							strWhatColumnToCheck	 = UtilVariablesTableGetColumnByValue(alertFilter.VariableIndex);
							strOperandValue		= alertFilter.FilterValue;
							break;

						case enumFieldType.ALERTSKILL:
						case enumFieldType.ALERTYPE:
							// This branch builds the complete fragment itself, so column and value
							// stay empty. The later "#1" and "#2" replacements then find nothing
							// to substitute.
							strTemplateSQLExpression = GenerateAlertTypeAndAlertSkillLevelSQL(ttrue, UtilVariablesTableGetColumnByValue(alertFilter.VariableIndex), alertFilter.FilterValue);
							break;
					}
					break;
		
				// control type 2			Find matching text.  Used mostly for strings.
				case (int)enumConditionControlIndex.ConditionStrings:
				case (int)enumConditionControlIndex.ConditionDefaultedStrings:
                    strSelectedIndex = alertFilter.ConditionControlSelectedIndex;
					strWhatColumnToCheck = UtilVariablesTableGetColumnByValue(alertFilter.VariableIndex);
					strOperandValue		= alertFilter.FilterValue;
					switch(strSelectedIndex)
					{
						case "0":
							strTemplateSQLExpression = "(#1 LIKE '%#2%')";
							break;
						case "1":
							strTemplateSQLExpression = "(NOT(#1 LIKE '%#2%'))";
							break;
						case "2":
							strTemplateSQLExpression = "(#1='#2')";
							break;
						case "3":
							strTemplateSQLExpression = "(#1!='#2')";
							break;
						case "4":
							strTemplateSQLExpression = "(#1 LIKE '#2%')";
							break;
						case "5":
							strTemplateSQLExpression = "(#1 LIKE '%#2')";
							break;
						case "6":
							// "#2" is passed through as text, so the placeholder survives into the
							// template. It is only filled in further down, after the quote
							// escaping, so the escaped value lands in the LIKE pattern.
							strTemplateSQLExpression = GenerateUsingWildcardsSQL(strWhatColumnToCheck, "#2");
							break;
						case "7":
                            //Matches NULL or empty
							strTemplateSQLExpression = "((#1 IS NULL)OR(LTRIM(#1)=''))";
							// The null/empty templates have no "#2" placeholder, so the value is
							// neither escaped nor used.
							bProcessValue = false;
							break;
						case "8":
                            //Matches neither NULL nor empty
							strTemplateSQLExpression = "(NOT((#1 IS NULL)OR(LTRIM(#1)='')))";
							bProcessValue = false;
							break;
						default:
							strTemplateSQLExpression = "";
                            break;
					}
					break;
			}

			//Escape ' in the filter expression to turn ' into ''
			if (bProcessValue)
			{
				// Only single quotes are doubled. % and _ in the value still act as LIKE wildcards
				// in the contains, begins-with and ends-with templates. The column name comes from
				// the variables table and is never escaped.
				strOperandValue = strOperandValue.Replace("'", "''");
			}

			// The column is substituted before the value. If "#2" came first, a column name
			// containing "#1" text would never be affected, but a value containing "#1" would be
			// rewritten into the column name.
			strTemplateSQLExpression = strTemplateSQLExpression.Replace("#1", strWhatColumnToCheck);
			strTemplateSQLExpression = strTemplateSQLExpression.Replace("#2", strOperandValue);

			// build up one long SQL WHERE expression that will be passed to SafeDex
			sbFullExpression.Append(strTemplateSQLExpression);
			sbExpression.Append(strTemplateSQLExpression);

			// Right parens
			if (alertFilter.RightParens > 0)
			{
				sbFullExpression.Append(new string(')', alertFilter.RightParens));
            }

			// The full expression carries the row operator and both paren runs. The return value
			// is only the bare condition, so callers needing a standalone clause use the return
			// value and callers chaining rows use strFullExpression.
			strFullExpression = sbFullExpression.ToString();

            return sbExpression.ToString();
		}

		/// <summary>Use this to create and initialize the tmp tables the first time</summary>
		/// <returns>The newly created temporary table</returns>
		public DataTable CreateAlertFilterDataTable()
		{
			DataColumn myDataColumn;
			DataTable myDataTable = new DataTable();

			// Row: Position of filter in this list
			myDataColumn = new DataColumn("rowID", typeof(System.Int32));
			myDataTable.Columns.Add(myDataColumn);

			// Make column sort
			DataColumn[] PrimaryKeyColumns = new DataColumn[1];
			PrimaryKeyColumns[0] = myDataColumn;
			myDataTable.PrimaryKey = PrimaryKeyColumns;
			myDataTable.DefaultView.Sort = "rowID ASC";

			// AND / OR
			myDataColumn = new DataColumn("rowOperatorIndex", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn("rowOperatorDISPLAY", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn("rowOperatorLocalizationEnum", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			// Left Parenthesis:  Typically LeftParens/RightParens for 1(A and B) or 1(A and B) or 2(C and D) or 2(C and D)
			myDataColumn = new DataColumn("leftParens", typeof(System.Int32));
			myDataTable.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn("leftParensDISPLAY", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			// Left side of expression:  What column is to be filtered?
			myDataColumn = new DataColumn("variableIndex", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn("variableDISPLAY", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn("variableLocalizationEnum", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			// Center of expression:  What kind of filter is to be done against the column?
			myDataColumn = new DataColumn("conditionControlIndex", typeof(System.Int32));
			myDataTable.Columns.Add(myDataColumn);

			/*
			 * this is the string returned for control type 1: byte True False, control type 2: text and, control type 3: int.
			 * - control type 1 and control type 2 (text and int) need to have .value set.
			 */
			myDataColumn = new DataColumn("conditionControlSelectedIndex", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn("conditionDISPLAY", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn("conditionLocalizationEnum", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			// Right side of expression:  What value is the column to be checked against?
			myDataColumn = new DataColumn("value", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn("valueDISPLAY", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			myDataColumn = new DataColumn("valueLocalizationEnum", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			// Right parenthesis:  Typically LeftParens/RightParens
			myDataColumn = new DataColumn("rightParens", typeof(System.Int32));
			myDataTable.Columns.Add(myDataColumn);
			
			myDataColumn = new DataColumn("rightParensDISPLAY", typeof(System.String));
			myDataTable.Columns.Add(myDataColumn);

			return myDataTable;
		}

		/// <summary>
		/// Puts the user's stored filter in a temp table for use by the filter UI
		/// </summary>
		/// <param name="profileID">the profile id (table name)</param>
		/// <param name="tbl">the temporary DataTable</param>
		public void CreateAlertFilterTmp(string profileID, ref DataTable tbl)
		{
			// Create a temp datatable
			tbl = CreateAlertFilterDataTable();

			// Retrieve actual filter data from the DB
			AlertFilterDB db = new AlertFilterDB(GS.Dsn);

			// A null or empty profile id still replaces tbl with a new empty table.
			if(profileID != null && profileID.Length > 0)
			{
				using (System.Data.IDataReader reader = db.GetByProfileID(profileID))
				{
					// Create rows in temp data table
					while(reader.Read())
					{
						// The display and localization columns start empty.
						// TransmogrifyToDisplayVals fills them afterwards.
						DataRow row = tbl.NewRow();
					
						row["rowID"]						= getDBInt32(reader,	"af_rowID");
						row["rowOperatorIndex"]				= getDBStringEmpty(reader, "af_rowOperatorIndex");
						row["rowOperatorDISPLAY"]			= "";
						row["rowOperatorLocalizationEnum"]	= "";
						row["leftParens"]					= getDBInt32(reader,	"af_leftParens");
						row["leftParensDISPLAY"]			= "";
						row["variableIndex"]				= getDBStringEmpty(reader,	"af_variableIndex");
						row["variableDISPLAY"]				= "";
						row["variableLocalizationEnum"]		= "";
						row["conditionControlIndex"]		= getDBInt32(reader,	"af_conditionControlIndex");
						row["conditionControlSelectedIndex"]= getDBStringEmpty(reader,	"af_conditionControlSelectedIndex");
						row["conditionDISPLAY"]				= "";
						row["conditionLocalizationEnum"]	= "";
						row["value"]						= getDBStringEmpty(reader,	"af_value");
						row["valueDISPLAY"]					= "";
						row["valueLocalizationEnum"]		= "";
						row["rightParens"]					= getDBInt32(reader,	"af_rightParens");
						row["rightParensDISPLAY"]			= "";

						tbl.Rows.Add(row);
					}
				}
			}
		}

		/// <summary>	
		/// Crafting a SQL WHERE Clause for Alert Type (Casper AKA Alert Severity Level)
		/// </summary>
		/// <param name="commaSepratedString">A comma separated string of all selected alert types</param>
		/// <returns>A CWW user friendly text of all the selected alert types</returns>
		private string GetAlertSeverityLevel(string commaSepratedString) 
		{
			string strRetVal = "";

			if(commaSepratedString != null)
			{
				string[] commaSeparatedArray = commaSepratedString.Split(new char[] { ',' });
				foreach (string ss in commaSeparatedArray)
				{
					int nVal = -1;
					// TryParse sets nVal to 0 on failure, overriding the -1 start value. An
					// unparsable item is therefore looked up as level 0.
					int.TryParse(ss, out nVal);
					strRetVal += Common.GetSeverityLevelString(LangObject, LangID, nVal);
					strRetVal += ",";
				}
				// TrimEnd removes every trailing comma, including one produced by an empty final
				// item such as "3,".
				strRetVal = strRetVal.TrimEnd(new char[] { ',' });
			}

			return strRetVal;
		}

		/// <summary>	
		/// Crafting a SQL WHERE Clause for Alert Type (Casper AKA Alert Severity Level)
		/// </summary>
		/// <param name="commaSepratedString">A comma separated string of all selected alert types</param>
		/// <returns>A comma separated string of all the LocalizationStrings for all the selected alert types</returns>
		private string GetAlertSeverityLevelLocalizationEnums(string commaSepratedString) 
		{
			string strRetVal = "";

			if(commaSepratedString != null)
			{
				string[] commaSeparatedArray = commaSepratedString.Split(new char[] { ',' });
				foreach (string ss in commaSeparatedArray)
				{
					int nVal = -1;
					// As above, an unparsable item is looked up as 0, not -1.
					int.TryParse(ss, out nVal);
					strRetVal += Common.GetSeverityLevelLocalizationEnum(nVal);
					strRetVal += ",";
				}
				strRetVal = strRetVal.TrimEnd(new char[] { ',' });
			}
			return strRetVal;
		}

		/// <summary>
		/// Crafting a SQL WHERE Clause for Alert Skill
		/// </summary>
		/// <param name="commaSepratedString">A comma separated string of all selected alert skills</param>
		/// <returns>A human readable string of all the selected alert skills</returns>
		private string GetAlertTrainingLevel(string commaSepratedString) 
		{
			string strRetVal = "";

			if(commaSepratedString != null)
			{
				string[] commaSeparatedArray = commaSepratedString.Split(new char[] { ',' });
				foreach (string ss in commaSeparatedArray)
				{
					int nVal = -1;
					// As above, an unparsable item is looked up as 0, not -1.
					int.TryParse(ss, out nVal);
					strRetVal += errorCode.getTrainingString(nVal, LangObject, LangID);
					strRetVal += ",";
				}
				strRetVal = strRetVal.TrimEnd(new char[] { ',' });
			}

			return strRetVal;
		}

		/// <summary>
		/// Crafting a SQL WHERE Clause for Alert Skill
		/// </summary>
		/// <param name="commaSepratedString">A comma separated string of all selected alert skills</param>
		/// <returns>A comma separated string of all the LocalizationStrings for all the selected alert skills</returns>
		private string GetAlertTrainingLevelLocalizationEnums(string commaSepratedString) 
		{
			string strRetVal = "";

			if(commaSepratedString != null)
			{
				string[] commaSeparatedArray = commaSepratedString.Split(new char[] { ',' });
				foreach (string ss in commaSeparatedArray)
				{
					int nVal = -1;
					// As above, an unparsable item is looked up as 0, not -1.
					int.TryParse(ss, out nVal);
					strRetVal += errorCode.getTrainingLocalizationEnum(nVal);
					strRetVal += ",";
				}
				strRetVal = strRetVal.TrimEnd(new char[] { ',' });
			}

			return strRetVal;
		}

		/// <summary>
		/// Sets display and localization enum values for an entire table.  These should be pushed out
		/// to the webteam, and maintained by them eventually.
		/// </summary>
		/// <param name="tbl">The table containing enums to be translated into visible display text</param>
		public void TransmogrifyToDisplayVals(ref DataTable tbl)
		{
			for (int i=0; i<tbl.Rows.Count; i++)
			{
				// Only the first row in Rows order is treated as first. This is insertion order,
				// not the rowID sort of DefaultView, so rows must be added in rowID order.
				TransmogrifyToDisplayVals(tbl.Rows[i], (i==0));
			}
		}

		/// <summary>
		/// Sets display and localization enum values for one row.  These should be pushed out
		/// to the webteam, and maintained by them eventually.
		/// </summary>
		/// <param name="row">The single row containing enums to be translated into visible display text</param>
		/// <param name="firstRow">Whether or not this is the first row to be processed, which is usually the base and does not have the usual AND or OR row operator to use.  Instead it is a NOT.</param>
		public void TransmogrifyToDisplayVals(DataRow row, bool firstRow)
		{
			string strCondition = "";

			strCondition = (string)row["rowOperatorIndex"];
			// The first row is looked up in the NOT table and later rows in the AND/OR table. A
			// first row holding "0" or "1" therefore finds no match and gets an empty identifier.
			if (firstRow)
			{
				strCondition = UtilGetDisplayIdentifierByValue(enumUtilMode.lstNOTOperator, strCondition);	// Help 60955, can not use default AND OR above
			} 
			else
			{
				strCondition = UtilGetDisplayIdentifierByValue(enumUtilMode.lstANDorOROperator, strCondition);	// CWW convert enum to string
			}
			
			row["rowOperatorLocalizationEnum"] = "";			// CWW set enum to empty string
			// A single space is the display identifier of operator "5", meaning no operator. It is
			// shown as is and gets no localization enum.
			if (strCondition != " ") {
				row["rowOperatorLocalizationEnum"] = strCondition;
				strCondition = LangObject.getString(LangID, strCondition);
			}
			row["rowOperatorDISPLAY"] = strCondition;				// CWW replace enum with human string


			// These casts require leftParens and rightParens to be non-null ints. Rows from
			// CreateAlertFilterTmp always fill them.
			strCondition = new string('(',(int)row["leftParens"]);
			row["leftParensDISPLAY"] = strCondition;

			strCondition = new string(')',(int)row["rightParens"]);
			row["rightParensDISPLAY"] = strCondition;
			
			strCondition = (string)row["variableIndex"];
			strCondition = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_Variable, strCondition);	// CWW convert enum to string
			row["variableLocalizationEnum"] = strCondition;
			strCondition = LangObject.getString(LangID, strCondition);; // CWW replace enum with human string
			row["variableDISPLAY"] = strCondition;

			// Condition indexes with no case here keep the empty display strings set when the row
			// was loaded.
			switch ((enumConditionControlIndex)row["conditionControlIndex"])
			{
				
				case enumConditionControlIndex.ConditionEquals:
				{
					strCondition = LangObject.getString(LangID, "SDE_EQUALS");
					row["conditionDISPLAY"] = strCondition;
					row["conditionLocalizationEnum"] = "SDE_EQUALS";
					break;
				}
				case enumConditionControlIndex.ConditionStrings:
					strCondition = (string)row["conditionControlSelectedIndex"];
					strCondition = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ConditionStrings, strCondition);	// CWW convert enum to string
					row["conditionLocalizationEnum"] = strCondition;
					strCondition = LangObject.getString(LangID, strCondition);;	// CWW replace enum with human string
					row["conditionDISPLAY"] = strCondition;
					break;

				case enumConditionControlIndex.ConditionNumbers:
					strCondition = (string)row["conditionControlSelectedIndex"];
					strCondition = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ConditionNumbers, strCondition);	// CWW convert enum to string
					row["conditionLocalizationEnum"] = strCondition;
					strCondition = LangObject.getString(LangID, strCondition);; // CWW replace enum with human string
					row["conditionDISPLAY"] = strCondition;
					break;

				case enumConditionControlIndex.ConditionBools:
					strCondition = (string)row["conditionControlSelectedIndex"];
					strCondition = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ConditionBools, strCondition);	// CWW convert enum to string
					row["conditionLocalizationEnum"] = strCondition;
					strCondition = LangObject.getString(LangID, strCondition); // CWW replace enum with human string
					row["conditionDISPLAY"] = strCondition;
					break;
			}

			switch ((enumConditionControlIndex)row["conditionControlIndex"])
			{
				case enumConditionControlIndex.ConditionEquals:
				{
					strCondition = (string)row["value"];
					strCondition = UtilGetDisplayIdentifierByValue(enumUtilMode.lst_ValueBool, strCondition);	// CWW convert enum to string
					row["valueLocalizationEnum"] = strCondition;
					strCondition = LangObject.getString(LangID, strCondition);; // CWW replace enum with human string
					row["valueDISPLAY"]			 = strCondition;
					break;
				}
				case enumConditionControlIndex.ConditionBools:
				{
					// byte type... 1, 0 (shows printers or does not show printers)

					// Refactor (and I should really study up on why) this design should be altered so that the entire
					// database enchilada is in fact all stored in native values.

					// The .conditionControlSelectedIndex is always missing fact from PPM.  It seems to be the way the
					// record is stored, period.

					// what kind of type should it be?
					enumFieldType eFieldType = UtilVariablesTableGetTypeByValue((string)row["variableIndex"]);

					// The value column holds the comma-separated list of selected integers for
					// these multi-select fields.
					string strSafeDexValues = (string)row["value"];

					switch (eFieldType)
					{
						// alert skill level field is defined in defines.h as an Int32.
						case enumFieldType.ALERTSKILL:
							// An empty list is shown as blank rather than being passed to the
							// helpers, which would render it as the level for 0.
							if (strSafeDexValues == null || strSafeDexValues == "")
							{
								row["valueDISPLAY"] = "";
								row["valueLocalizationEnum"] = "";
							}
							else
							{
 								row["valueDISPLAY"] = GetAlertTrainingLevel(strSafeDexValues);
								row["valueLocalizationEnum"] = GetAlertTrainingLevelLocalizationEnums(strSafeDexValues);
							}	
							break;

						// alert type field casper _bv_u8 AlertSeverityLevel - using AlertsString... method.
						case enumFieldType.ALERTYPE:
							if (strSafeDexValues == null || strSafeDexValues == "")
							{
								row["valueDISPLAY"]			 = "";
								row["valueLocalizationEnum"] = "";
							}
							else
							{
								row["valueDISPLAY"]			 = GetAlertSeverityLevel(strSafeDexValues);
								row["valueLocalizationEnum"] = GetAlertSeverityLevelLocalizationEnums(strSafeDexValues);
							}
							break;
					}
					break;
				}
				case enumConditionControlIndex.ConditionStrings:
				case enumConditionControlIndex.ConditionNumbers:
                case enumConditionControlIndex.ConditionDefaultedStrings:
					// Free-text and numeric values are shown verbatim, so there is no localization
					// enum.
					strCondition = (string)row["value"];
					row["valueDISPLAY"]			 = strCondition;
					row["valueLocalizationEnum"] = "";
					break;
			}
		}

		/// <summary>
		/// Get the display identifier by searching one of several utility tables, and finding the value that we want
		/// </summary>
		/// <param name="enumMode">Which of several tables to search</param>
		/// <param name="strValueWanted">The specific value that is sought.</param>
		/// <returns>THe string of human readable text</returns>
		public string UtilGetDisplayIdentifierByValue(enumUtilMode enumMode, string strValueWanted)
		{
			DataTable tbl = null;

			switch (enumMode)
			{
				case enumUtilMode.lst_Variable:
					UtilVARIABLES_LoadTable(ref tbl);
					break;
				case enumUtilMode.lst_ConditionStrings:
					UtilCONDSTRINGS_LoadTable(ref tbl);
					break;
				case enumUtilMode.lst_ConditionNumbers:
					UtilCONDNUMBERS_LoadTable(ref tbl);
					break;
				case enumUtilMode.lstANDorOROperator:
					UtilOPERATOR_LoadTable(ref tbl, true);
					break;
				case enumUtilMode.lstNOTOperator:
					UtilOPERATOR_LoadTable(ref tbl, false);
					break;
				case enumUtilMode.lst_ConditionBools:
					UtilCONDBOOLS_LoadTable(ref tbl);
					break;
				case enumUtilMode.lst_ConditionDates:
					break;
			}

			// Modes without a loader, such as dates or value lists, return an empty identifier.
			if (tbl == null)
			{
				return "";
			}

			int i = 0;
			bool DONE = false;
			// The scan stops at the first row with an empty display identifier, which acts as an
			// end marker. Tables without that row are scanned to the end. Either way, no match
			// returns "".
			while (!DONE && i < tbl.Rows.Count)
			{
				string strDisplayIdentifier	= (string)tbl.Rows[i]["DisplayIdentifier"];
				string strEnumValue			= (string)tbl.Rows[i]["EnumValue"];

				if (strDisplayIdentifier.Length == 0)
				{
					DONE = true;		// caller's problem that he's dealing with something he doesn't know about
				} 
				else 
				{
					if (strEnumValue.Equals(strValueWanted))		// the match is an exact match.
					{
						return strDisplayIdentifier;
					} 
					else 
					{
						i += 1;
					}
				}
			}
			
			return "";
		}

		
		/// <summary>
		/// Get the database column name to be filtered by searching the utility table
		/// </summary>
		/// <param name="strValueWanted">The enum value of the filtered column</param>
		/// <returns>THe actual SQL database column name</returns>
		public string UtilVariablesTableGetColumnByValue(string strValueWanted)
		{
			DataTable tbl = null;

			// The table is rebuilt on every call. Each row of GenerateSQLFilterExpression or
			// TransmogrifyToDisplayVals rebuilds it several times.
			UtilVARIABLES_LoadTable(ref tbl);

			if (tbl == null)
			{
				return "";
			}

			int i = 0;
			bool DONE = false;
			while (!DONE && i < tbl.Rows.Count)
			{
				string strColumn			= (string)tbl.Rows[i]["column"];
				string strEnumValue			= (string)tbl.Rows[i]["EnumValue"];

				// Here the end marker is an empty EnumValue rather than an empty display
				// identifier. An unknown variable yields an empty column name.
				if (strEnumValue.Length == 0)
				{
					DONE = true;		// caller's problem that he's dealing with something he doesn't know about
				} 
				else 
				{
					if (strEnumValue.Equals(strValueWanted))		// the match is an exact match.
					{
						return strColumn;
					} 
					else 
					{
						i += 1;
					}
				}
			}
			
			return "";
		}

		/// <summary>
		/// Get the type to determine the conversion that may need to be done to the value itself
		/// </summary>
		/// <param name="strValueWanted">The enum value of the filtered column</param>
		/// <returns>The field type of the column</returns>
		public enumFieldType UtilVariablesTableGetTypeByValue(string strValueWanted)
		{
			DataTable tbl = null;

			UtilVARIABLES_LoadTable(ref tbl);

			if (tbl == null)
			{
				return AlertFilterBusiness.enumFieldType.None;
			}

			int i = 0;
			bool DONE = false;
			while (!DONE && i < tbl.Rows.Count)
			{
				// expression_type is stored as the int value of enumFieldType, so the cast back is
				// direct.
				int strType					= (int)tbl.Rows[i]["expression_type"];
				string strEnumValue			= (string)tbl.Rows[i]["EnumValue"];

				if (strEnumValue.Length == 0)
				{
					DONE = true;		// caller's problem that he's dealing with something he doesn't know about
				} 
				else 
				{
					if (strEnumValue.Equals(strValueWanted))		// the match is an exact match.
					{
						return (enumFieldType)strType;
					} 
					else 
					{
						i += 1;
					}
				}
			}
			
			return AlertFilterBusiness.enumFieldType.None;
		}

                
		/// <summary>
		/// Loads a table with single row that are defined operators, and their respective enums
		/// </summary>
		public void UtilOPERATOR_LoadTable(ref DataTable tbl, bool bAndOr)
		{
			tbl = new DataTable("OPERATORTmp"); // "new" destroys the Table not just the datawithin...

			DataColumn dTemp;
			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "DisplayIdentifier";
			tbl.Columns.Add(dTemp);

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "EnumValue";
			tbl.Columns.Add(dTemp);

			DataRow row;

			if (bAndOr)
			{
			
				row = tbl.NewRow();
				row["DisplayIdentifier"]	= "SDE_AND";
				row["EnumValue"]		= "0";
				tbl.Rows.Add(row);

				row = tbl.NewRow();
				row["DisplayIdentifier"] =  "SDE_OR";
				row["EnumValue"]		= "1";
				tbl.Rows.Add(row);

				// When CWWPro is false, AND NOT and OR NOT have no display entry, although
				// GenerateSQLFilterExpression still compiles codes "2" and "3".
				if (CWWPro)								// Help 20430, P7 is only supporting and/or for now.
				{
					row = tbl.NewRow();
					row["DisplayIdentifier"] =  "SDE_AND_NOT";
					row["EnumValue"] =  "2";
					tbl.Rows.Add(row); 

					row = tbl.NewRow();
					row["DisplayIdentifier"] =  "SDE_OR_NOT";
					row["EnumValue"] =  "3";
					tbl.Rows.Add(row);
				}
			}
			else // Add "NOT" operator
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"]	= "SDE_NOT";
				row["EnumValue"]			= "4";
				tbl.Rows.Add(row);

				row = tbl.NewRow();
				// A single space marks the no-operator choice. TransmogrifyToDisplayVals tests for
				// exactly " ", so it must not be trimmed or changed.
				row["DisplayIdentifier"]	= " ";
				row["EnumValue"]			= "5";
				tbl.Rows.Add(row);
			}


			// This empty row is the end marker that UtilGetDisplayIdentifierByValue stops on. It
			// must stay last.
			row = tbl.NewRow();
			row["DisplayIdentifier"]	= "";
			row["EnumValue"]		= "";
			tbl.Rows.Add(row);
		}

		/// <summary>
		/// Loads a table with all the available database column names that can be modified
		/// </summary>
		public void UtilVARIABLES_LoadTable(ref DataTable tbl)
		{
			tbl = new DataTable("VARIABLESTmp"); // "new" destroys the Table not just the datawithin...

			DataColumn dTemp;
		
			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "column";
			tbl.Columns.Add(dTemp);

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "DisplayIdentifier";
			tbl.Columns.Add(dTemp);

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.Int32");
			dTemp.ColumnName = "expression_type";
			tbl.Columns.Add(dTemp);

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.Int32");
			dTemp.ColumnName = "width";
			tbl.Columns.Add(dTemp);

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "EnumValue";
			tbl.Columns.Add(dTemp);

			DataRow row = null;

			/*
			 * pa_severityLevel enum value = 1980
			 * maps to enum _bv_u8 AlertSeverityLevel, cast(35)
			 */
			row = tbl.NewRow();
			row["column"]					= "pa_severityLevel";
			row["DisplayIdentifier"]		= "SDE_ALERT_TYPE";
			row["expression_type"]			= (int)enumFieldType.ALERTYPE;
			row["width"]					= -1;
			// The EnumValue strings are what af_variableIndex stores. Changing them orphans saved
			// filters.
			row["EnumValue"]				= "1980";
			tbl.Rows.Add(row);


			row = tbl.NewRow();
			row["column"]					= "pa_description";
			row["DisplayIdentifier"]		= "SDE_ALERT_DESCRIPTION";
			row["expression_type"]			= (int)enumFieldType.TxtString;
			row["width"]					= -1;
			row["EnumValue"]				= "1985";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["column"]					= "pa_trainingLevel";
			row["DisplayIdentifier"]		= "SDE_SKILL_LEVEL";
			row["expression_type"]			= (int)enumFieldType.ALERTSKILL;
			row["width"]					= -1;
			row["EnumValue"]				= "1990";
			tbl.Rows.Add(row);
		}

		/// <summary>
		/// Loads a table with operator filters available for choice if the condition control is a type string
		/// </summary>
		public void UtilCONDSTRINGS_LoadTable(ref DataTable tbl)
		{
			tbl = new DataTable("CONDSTRINGSTmp"); // "new" destroys the Table not just the datawithin...

			DataColumn dTemp;

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "DisplayIdentifier";
			tbl.Columns.Add(dTemp);

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "EnumValue";
			tbl.Columns.Add(dTemp);

			DataRow row;
	
			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_CONTAINS";  // "contains";
			row["EnumValue"]		= "0";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_DOES_NOT_CONTAIN";  // "does not contain";
			row["EnumValue"]		= "1";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_IS_EXACTLY";  // "is exactly";
			row["EnumValue"]		= "2";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_IS_NOT_EXACTLY";  // "is not exactly";
			row["EnumValue"]		= "3";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_BEGINS_WITH"; // "begins with";
			row["EnumValue"]		= "4";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_ENDS_WITH"; // "ends with";
			row["EnumValue"]		= "5";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_EQUALS_WILDCARDS";
			// These three entries share their values with the public constants and with cases "6"
			// to "8" in GenerateSQLFilterExpression. All must change together.
			row["EnumValue"]		= UtilCONDSTRINGSWildCardIndex;  
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_IS_EMPTY";
			row["EnumValue"]		= UtilCONDSTRINGSIsEmptyIndex;  
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_IS_NOT_EMPTY";
			row["EnumValue"]		= UtilCONDSTRINGSIsNotEmptyIndex;  
			tbl.Rows.Add(row);
		}

		/// <summary>
		/// Loads a table with operator filters available for choice if the condition control is a type number
		/// </summary>
		public void UtilCONDNUMBERS_LoadTable(ref DataTable tbl)
		{
			tbl = new DataTable("CONDNUMBERSTmp"); // "new" destroys the Table not just the datawithin...

			DataColumn dTemp;

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "DisplayIdentifier";
			tbl.Columns.Add(dTemp);

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "EnumValue";
			tbl.Columns.Add(dTemp);

			DataRow row;

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_EQUALS";  // "Equals";
			row["EnumValue"]		= "0";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_NOT_EQUAL";  // "Does not equal";
			row["EnumValue"]		= "1";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_GREATER_THAN";  // "Greater than";
			row["EnumValue"]		= "2";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_LESS_THAN";  // "Less than";
			row["EnumValue"]		= "3";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_LESS_THAN_EQUAL";  // "Less than or equal to ";
			row["EnumValue"]		= "4";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_GREATER_THAN_EQUAL";  // "Greater than or equal to";
			row["EnumValue"]		= "5";
			tbl.Rows.Add(row);

			// End marker row for the display lookup. It must stay last.
			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "";
			row["EnumValue"]		= "";
			tbl.Rows.Add(row);
		}

		/// <summary>
		/// Loads a table with operator filters available for choice if the condition control is a type bool
		/// </summary>
		public void UtilCONDBOOLS_LoadTable(ref DataTable tbl)
		{
			tbl = new DataTable("CONDBOOLSTmp"); // "new" destroys the Table not just the datawithin...

			DataColumn dTemp;
		
			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "DisplayIdentifier";
			tbl.Columns.Add(dTemp);

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "EnumValue";
			tbl.Columns.Add(dTemp);

			DataRow row;

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_EQUALS";  // "Equals";
			row["EnumValue"]		= "0";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] =  "SDE_NOT_EQUAL";  // "Does not equal";
			row["EnumValue"]		= "1";
			tbl.Rows.Add(row);
		}

		/// <summary>
		/// Loads a table with the alert skill level values
		/// </summary>
		public void UtilValueSkillLevels_LoadTable(ref DataTable tbl)
		{
			tbl = new DataTable("ValueSkillLevels"); // "new" destroys the Table not just the datawithin...

			DataColumn dTemp;
		
			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "DisplayIdentifier";
			tbl.Columns.Add(dTemp);

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "EnumValue";
			tbl.Columns.Add(dTemp);

			DataRow row;

			row = tbl.NewRow();
			row["DisplayIdentifier"]  = "SDE_OTHER";
			row["EnumValue"]		= "1";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_STATUS_UNKNOWN_PRINTER";
			row["EnumValue"]		 = "2";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_UNTRAINED"; 
			row["EnumValue"]		 = "3";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_TRAINED"; 
			row["EnumValue"]		 = "4";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_FIELD_SERVICE"; 
			row["EnumValue"]		 = "5";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_DEVICE_MANAGEMENT"; 
			row["EnumValue"]		 = "6";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NO_INTERVENTION"; 
			row["EnumValue"]		 = "7";
			tbl.Rows.Add(row);
		}

		/// <summary>
		/// Loads a table with the alert type values
		/// </summary>
		public void UtilValueAlertType_LoadTable(ref DataTable tbl)
		{
			tbl = new DataTable("ValueAlertType"); // "new" destroys the Table not just the datawithin...

			DataColumn dTemp;
		
			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "DisplayIdentifier";
			tbl.Columns.Add(dTemp);

			dTemp = new DataColumn();
			dTemp.DataType = System.Type.GetType("System.String");
			dTemp.ColumnName = "EnumValue";
			tbl.Columns.Add(dTemp);

			DataRow row;

			row = tbl.NewRow();
			row["DisplayIdentifier"]  = "SDE_OK";
			row["EnumValue"]		= "1";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_ERROR";
			row["EnumValue"]		 = "3";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WARNING_LEVEL_4"; 
			row["EnumValue"]		 = "4";
			tbl.Rows.Add(row);

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WARNING_LEVEL_5"; 
			row["EnumValue"]		 = "5";
			tbl.Rows.Add(row);
		}

		/// <summary>
		/// Creates a new record in AlertFilter table
		/// </summary>
		/// <param name="filter">AlertFilter object</param>
		public void Insert(AlertFilter filter)
		{
			AlertFilterDB db = new AlertFilterDB(Dsn);
			db.Insert(filter);
		}

		/// <summary>
		/// Deletes all records in the table with the specified profile id (table name)
		/// </summary>
		/// <param name="profileID">Profile ID (table name)</param>
		public void DeleteByProfileID(string profileID)
		{
			AlertFilterDB db = new AlertFilterDB(Dsn);
			db.DeleteByProfileID(profileID);
		}

		/// <summary>
		/// Finds all records that have the specified profile id (table name)
		/// </summary>
		/// <param name="profileID">Profile ID (table name)</param>
		/// <returns>Array of AlertFilter objects that have the specified profile name</returns>
		public AlertFilter[] GetByProfileID(string profileID)
		{
			AlertFilterDB db = new AlertFilterDB(Dsn);
			ArrayList list = new ArrayList();

			using (System.Data.IDataReader reader = db.GetByProfileID(profileID))
			{
				while(reader.Read())
				{
					AlertFilter f = new AlertFilter();
					// The object is added before its fields are set. It is the same reference, so
					// the array still returns the filled values.
					list.Add(f);

					f.ProfileID					= getDBString(reader,	"af_profileID");
					f.RowID						= getDBInt32(reader,	"af_rowID");
					f.RowOperatorIndex			= getDBString(reader,	"af_rowOperatorIndex");
					f.LeftParens				= getDBInt32(reader,	"af_leftParens");
					f.VariableIndex				= getDBString(reader,	"af_variableIndex");
					f.ConditionControlIndex		= getDBInt32(reader,	"af_conditionControlIndex");
					f.ConditionControlSelectedIndex = getDBString(reader,"af_conditionControlSelectedIndex");
					f.FilterValue				= getDBString(reader,	"af_value");
					f.RightParens				= getDBInt32(reader,	"af_rightParens");
					f.Expression				= getDBString(reader,	"af_expression");
					f.FullExpression			= getDBString(reader,	"af_expressionFull");
				}
			}

			return (AlertFilter[])list.ToArray(typeof(AlertFilter));
		}
	}
}
