using System;
using System.Text;
using System.Data;
using System.ServiceProcess;
using System.Transactions;
using System.Web.Services;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlServerCe;
using System.Management;
using System.IO.Compression;

namespace Obrefen.CWW.CWWLib
{
    public partial class groupFilterUtil : Base
    {
        readonly ErrorLog logger = ErrorLog.getInstance();
        string _strLangID;
        LanguageDictionary _LangObject;

        const string _strCsvLangID = "en";

        public const int   ciMAXSQLEXPRESSION_LEN    = 2560;
        public const int   ciMAXEXPRESSIONS = 20;
        public const int   MAX_FILELINECHARCOUNT     = 1000;

        [Obsolete("Don't use groupFilterUtil(); use groupFilterUtil( GlobalSettings GS, LanguageDictionary LangObject, string strLangID ) instead")]
        public  groupFilterUtil( )
        {
            if ( _LangObject == null && LangObject != null )
            {
                _LangObject = LangObject;
            }
            else if ( _LangObject == null && LangObject == null )
            {
                throw( new ApplicationException("groupFilterUtil: LangObject error") );
            }
        }
        public groupFilterUtil( IGlobalSettings GS, LanguageDictionary LangObject, string strLangID ) : base(GS)
        {
            
            if ( LangObject == null )
            {
                throw( new ApplicationException("groupFilterUtil: LangObject error") );
            }
            if ( strLangID == null || strLangID.Length == 0 )
            {
                throw( new ApplicationException("groupFilterUtil: strLangID error") );
            }

            _strLangID            = strLangID;
            _LangObject           = LangObject;
            this.LangObject       = LangObject;
        }

        [Obsolete("Don't use groupFilterUtil( LanguageDictionary LangObject, string strLangID ); use groupFilterUtil( GlobalSettings GS, LanguageDictionary LangObject, string strLangID ) instead")]
        public  groupFilterUtil( LanguageDictionary LangObject, string strLangID )
        {            
            if ( LangObject == null )
            {
                throw( new ApplicationException("groupFilterUtil: LangObject error") );
            }
            if ( strLangID == null || strLangID.Length == 0 )
            {
                throw( new ApplicationException("groupFilterUtil: strLangID error") );
            }

            _strLangID            = strLangID;
            _LangObject           = LangObject;
            this.LangObject       = LangObject;
        }

/// <summary>
/// generate a SQL Where-clause expression from the group filter rows
/// </summary>
        public string GenerateSQLFilterExpression( System.Data.DataTable tbl )
        {
            StringBuilder   tmp = new StringBuilder();

            string          strArg1, strArg2, strArg3, strColName, strTmp;
            bool            blEquals;
            const int       ciARG_LEN = 14;
            int[]           arrPROPERTY = new int[ciARG_LEN];
            System.DateTime[]   arrTMPDATES = new System.DateTime[2];

            for ( int i = 0; i < tbl.Rows.Count; i++ )
            {
                // Rows are read through DefaultView, which CreateGroupFilterTmp sorts by gf_rowID,
                // so the clause follows row ID order rather than insertion order; a table without
                // that sort is read in view order.
                System.Data.DataRow dataRow = tbl.DefaultView[ i ].Row;
                if ( i > 0 )
                {
                    // The joining operator is written only from the second row on, so the first
                    // row's AND or OR is ignored. Any code outside 0 to 4 adds no operator and
                    // leaves two conditions side by side.
                    switch( (string)dataRow["gf_rowOperatorIndex"] )
                    {
                        case "0": 
                            // No spaces are added around the operator; the next piece always
                            // starts with "(" so the SQL still splits into tokens, e.g. ")AND(".
                            tmp.Append( "AND" );
                            break;
                        case "1":
                            tmp.Append( "OR" );
                            break;
                        case "2":
                            tmp.Append( "AND NOT" );
                            break;
                        case "3":
                            tmp.Append( "OR NOT" );
                            break;
                        case "4":
                            tmp.Append( "NOT" );
                            break;
                    }
                }
                else
                {
                    // On the first row only "4" (NOT) has a meaning, because there is no earlier
                    // condition to join to.
                    if ( (string)dataRow["gf_rowOperatorIndex"] == "4" )
                    {
                        tmp.Append( "NOT" );
                    }
                }
                // The counts of left and right parentheses are copied as stored and are never
                // checked against each other, so the rows must balance them.
                if ( (int)dataRow["gf_leftParens"] > 0 )
                {
                    tmp.Append( new string('(',(int)dataRow["gf_leftParens"]) );
                }

                strArg1 = "";
                strArg2 = "";
                strArg3 = "";
                strTmp  = "";


                // When a helper builds the finished SQL, this flag is cleared so the #1/#2
                // replacement further down is skipped and the helper's text is used unchanged.
                bool generateSql = true;

                switch( (enumConditionControlIndex)dataRow["gf_conditionControlIndex"] )
                {
                    case enumConditionControlIndex.ConditionEquals:
                    //  (#1=#2)
                    //  #1 -> column name, p_isColor
                    //  #2 -> column value, 1

                        strTmp = "(#1=#2)";
                        strArg1 = this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] );
                        // NumericLiteral throws FormatException for any value that is not a plain
                        // decimal, so a value that is not numeric stops the whole expression
                        // instead of being placed in the SQL.
                        strArg2 = NumericLiteral( (string)dataRow["gf_value"] );
                    
                        //Add special handling for if IsMobilePrint = 0, include null values in query
                        if (strArg1 == "IsMobilePrint" && strArg2 == "0")
                        {
                            strTmp = "((#1=#2)OR(#1 is null))";
                        }

                        strTmp = strTmp.Replace( "#1", strArg1 );
                        strTmp = strTmp.Replace( "#2", strArg2 );
                        tmp.Append(strTmp);
                        break;

                     case enumConditionControlIndex.ConditionEqualsTriState:
                     case enumConditionControlIndex.ConditionEqualsTrapsEnabled:
                        //  (#1=#2)
                        //  #1 -> column name, p_written
                        //  #2 -> column value, 1

                        strTmp = "(#1=#2)";
                        strArg1 = this.UtilVariablesTableGetColumnByValue((string)dataRow["gf_variableIndex"]);
                        strArg2 = NumericLiteral((string)dataRow["gf_value"]);

                        // For p_webEnabled any value other than 0 becomes a lower bound, e.g. "1"
                        // gives (p_webEnabled>=1), so higher values match as well.
                        if (strArg1 == "p_webEnabled")
                        {
                            if(strArg2 != "0")
                            {
                                // Only the first "=" is in the template at this point, so this
                                // replace cannot reach the value.
                                strTmp = strTmp.Replace("=", ">=");
                            }                      

                        }

                        strTmp = strTmp.Replace("#1", strArg1);
                        strTmp = strTmp.Replace("#2", strArg2);
                        tmp.Append(strTmp);

                        break;
                    

                    case enumConditionControlIndex.ConditionBools:
                    //  (#1&#2)>0)
                    //  #1 -> column name, p_webCaps
                    //  #2 -> column value, 4

                        strArg3 = (string)dataRow["gf_conditionControlSelectedIndex"];
                        // Selected index "0" means "is" and anything else means "is not"; every
                        // helper below takes this as blEquals.
                        blEquals = strArg3.Equals("0");

                        enumFieldType varType = this.UtilVariablesTableGetTypeByValue( (string)dataRow["gf_variableIndex"] );
                        switch ( varType )
                        {
                            //GUARANTEED TO HAVE ---ONE--- ELEMENT
                            case enumFieldType.PRINTERSTATUS:
                                generateSql = false;    //blQualifier
                                strTmp = GeneratePRINTERSTATUSSQL( blEquals, (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.LANGCOUNTRY:
                                generateSql = false;    //blQualifier
                                strTmp = GenerateLANGCOUNTRYSQL( blEquals, this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] ), (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.QSTATUS:
                                generateSql = false;    //blQualifier
                                strTmp = GenerateQSTATUSSQL( blEquals, this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] ), (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.DISCOVERYMETHOD:
                                generateSql = false;    //blQualifier
                                strTmp = GenerateDISCOVERYMETHODSQL( blEquals, this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] ), (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.DisplayLowSupply:
                                generateSql = false;    //blQualifier
                                strTmp = GenerateDisplayLowSupplySQL( blEquals, this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] ), (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.DISCOVERYTYPE:
                                generateSql = false;    //blQualifier
                                strTmp = GenerateDISCOVERYTYPESQL( blEquals, this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] ), (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.PRINTERTYPE:
                                generateSql = false;    //blQualifier
                                strTmp = GeneratePRINTERTYPESQL( blEquals, this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] ), (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.MARKINGTECH:
                                generateSql = false;    //blQualifier
                                strTmp = GenerateMARKINGTECHSQL( blEquals, this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] ), (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.OSTYPE:
                                generateSql = false;    //blQualifier
                                strTmp = GenerateOSTYPESQL(blEquals, this.UtilVariablesTableGetColumnByValue((string)dataRow["gf_variableIndex"]), (string)dataRow["gf_value"]);
                                break;

                            case enumFieldType.ICON:
                                generateSql = false;    //blQualifier
                                strTmp = GenerateIconSQL( blEquals, this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] ), (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.FAXSCANICON:
                                generateSql = false;    //blQualifier
                                strTmp = GenerateFaxScanIconSQL( blEquals, this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] ), (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.FINISHING:
                                // FINISHING is the only bit test built inline, so only this case
                                // leaves generateSql set and fills strArg1 and strArg2 for the
                                // replace below.
                                strTmp = blEquals ? "((#1&#2)>0)" : "(NOT((#1&#2)>0))";
                                strArg1 = this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] );
                                strArg2 = NumericLiteral( (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.QPORTTYPE:
                                generateSql = false;    //blQualifier
                                strTmp = GenerateQPortTypeSQL( blEquals, this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] ), (string)dataRow["gf_value"] );
                                break;

                            case enumFieldType.AMRRegistrationStatus:
                                generateSql = false;    //blQualifier
                                strTmp = GenerateAMRRegistrationStatusSQL(blEquals, this.UtilVariablesTableGetColumnByValue((string)dataRow["gf_variableIndex"]), (string)dataRow["gf_value"]);
                                break;

                            case enumFieldType.DISCOVERYPROTOCOL:
                                generateSql = false;
                                strTmp = GenerateDISCOVERYPROTOCOLSQL(blEquals, this.UtilVariablesTableGetColumnByValue((string)dataRow["gf_variableIndex"]), (string)dataRow["gf_value"]);
                                break;

                            case enumFieldType.IPSOURCE:
                                generateSql = false;
                                strTmp = GenerateIPSOURCESQL(blEquals, this.UtilVariablesTableGetColumnByValue((string)dataRow["gf_variableIndex"]), (string)dataRow["gf_value"]);
                                break;

                            case enumFieldType.DeviceAccountingStatus:
                                generateSql = false;
                                strTmp = GenerateDeviceAccountingStatusSQL(blEquals, this.UtilVariablesTableGetColumnByValue((string)dataRow["gf_variableIndex"]), (string)dataRow["gf_value"]);
                                break;


                            // An unknown field type adds nothing for this row while its operator
                            // and parentheses are still written, which can leave an operator with
                            // nothing after it.
                            default:
                                strTmp = "";
                                break;
                        }
                        if ( generateSql )
                        {
                            strTmp = strTmp.Replace("#1",strArg1);
                            strTmp = strTmp.Replace("#2",strArg2);
                        }
                        tmp.Append(strTmp);
                        break;

                    case enumConditionControlIndex.ConditionStrings:
                    case enumConditionControlIndex.ConditionDefaultedStrings:
                    //  (#1 LIKE '%#2%')
                    //  #1 -> column name, p_model
                    //  #2 -> column value, HP 4200

                        strArg3 = (string)dataRow["gf_conditionControlSelectedIndex"];

                        // The column name from the variables table goes into the SQL as is; only
                        // the value is quoted.
                        strArg1 = this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] );
                        strArg2 = (string)dataRow["gf_value"];

                        switch (strArg3)
                        {
                            case "0":
                                strTmp = "(#1 LIKE N'%#2%')";
                                break;
                            case "1":
                                strTmp = "(NOT(#1 LIKE N'%#2%'))";
                                break;
                            case "2":
                                strTmp = "(#1=N'#2')";
                                break;
                            case "3":
                                strTmp = "(NOT(#1=N'#2'))";
                                break;
                            case "4":
                                strTmp = "(#1 LIKE N'#2%')";
                                break;
                            case "5":
                                strTmp = "(#1 LIKE N'%#2')";
                                break;

                            case "6":
                                // Quotes are doubled here because generateSql is cleared and the
                                // shared escape below is skipped. Any wildcard characters in the
                                // value pass through to LIKE unchanged.
                                strTmp = GenerateUsingWildcardsSQL( strArg1, strArg2.Replace( "'", "''" ) );
                                generateSql = false;
                                break;

                            case "7":
                                strTmp = "((#1 IS NULL)OR(LTRIM(#1)=N''))";
                                break;
                            case "8":
                                strTmp = "(NOT((#1 IS NULL)OR(LTRIM(#1)=N'')))";
                                break;
                            default:
                                strTmp = "";
                                break;
                        }

                        if (strArg1 == "do_WindowsName")
                        {

                            // The do_WindowsName match depends on q_published. Positive matches
                            // and "is not empty" also require q_published=1. Negated matches and
                            // "is empty" also accept rows where q_published=0. The test looks for
                            // the words NOT and NULL in the template, so the template text decides
                            // which branch is taken.
                            if(strTmp.IndexOf("NOT") == -1 && strTmp.IndexOf("NULL") == -1)
                                strTmp = String.Format("({0} AND q_published=1)", strTmp);
                            else if(strTmp.IndexOf("NOT") != -1 && strTmp.IndexOf("NULL") != -1)
                                strTmp = String.Format("({0} AND q_published=1)", strTmp);
                            else
                                strTmp = String.Format("({0} OR q_published=0)", strTmp);
                        
                        }

                        // For pcc_ columns, "does not contain" and "not equal" also match NULL,
                        // because a NULL comparison on its own is never true. The #1 added here is
                        // filled in by the replace below.
                        if (strArg1.StartsWith("pcc_") && (strArg3.Equals("1") || strArg3.Equals("3")))
                        {
                            strTmp = String.Format("({0} OR #1 IS NULL)", strTmp);
                        }


                        if (generateSql)
                        {
                            // Single quotes are doubled so the value stays inside its N'...'
                            // literal, e.g. O'Neil becomes O''Neil.
                            strArg2 = strArg2.Replace( "'", "''" );
                            strTmp = strTmp.Replace("#1",strArg1);
                            strTmp = strTmp.Replace("#2",strArg2);
                        }
                        tmp.Append(strTmp);
                        break;

                    case enumConditionControlIndex.ConditionNumbers:
                    //  (#1=#2), (#1>#2), ...
                    //  #1 -> column name
                    //  #2 -> column value

                        strArg3 = (string)dataRow["gf_conditionControlSelectedIndex"];
                        varType = this.UtilVariablesTableGetTypeByValue( (string)dataRow["gf_variableIndex"] );
                        strArg1 = this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] );
                        strArg2 = (string)dataRow["gf_value"];

                        if ( varType == enumFieldType.TxtNumberAgeMins )
                        {
                            //in this path strArg2 = "7,0"   where numVal = "7" and measureIndex = "0", or
                            //   strArg2 = "2,1"   where numVal = "2" and measureIndex = "1", or
                            //   strArg2 = "8,2"   where numVal = "8" and measureIndex = "2"
                            string[] arr = strArg2.Split(',');
                            // The value must have the form "number,unit". A value with no comma
                            // makes arr[1] throw IndexOutOfRangeException. An unknown unit leaves
                            // the whole "n,u" string in place, and NumericLiteral then rejects it.
                            if ( arr[1].Equals("0") )
                            {   //it's already in minutes format so just strip off the measureIndex
                                strArg2 = arr[0];
                            }
                            else
                            {
                                
                                int iVal;
                                if ( arr[1].Equals("1") )
                                {   //multiply by 60 to convert from hours to minutes
                                    iVal = System.Convert.ToInt32(arr[0]);
                                    // Hours to minutes: "2,1" gives 120.
                                    iVal *= 60;
                                    strArg2 = iVal.ToString();
                                }
                                else if ( arr[1].Equals("2") )
                                {   //multiply by 24*60 to convert from days to minutes
                                    iVal = System.Convert.ToInt32(arr[0]);
                                    // Days to minutes: "8,2" gives 8*24*60 = 11520. The int
                                    // overflows silently above about 1491 days, because the
                                    // project's default arithmetic is unchecked.
                                    iVal = iVal*24*60;
                                    strArg2 = iVal.ToString();
                                }
                            }
                            
                            switch (strArg3)
                            {
                                case "0":
                                    strTmp = "(dbo.GetAgeInMinutes(#1, getdate())=#2)";
                                    break;
                                case "1":
                                    strTmp = "(dbo.GetAgeInMinutes(#1, getdate())!=#2)";
                                    break;
                                case "2":
                                    strTmp = "(dbo.GetAgeInMinutes(#1, getdate())>#2)";
                                    break;
                                case "3":
                                    strTmp = "(dbo.GetAgeInMinutes(#1, getdate())<#2)";
                                    break;
                                case "4":
                                    strTmp = "(dbo.GetAgeInMinutes(#1, getdate())<=#2)";
                                    break;
                                case "5":
                                    strTmp = "(dbo.GetAgeInMinutes(#1, getdate())>=#2)";
                                    break;
                                default:
                                    strTmp = "";
                                    break;
                            }
                        }
                        else
                        {
                            switch (strArg3)
                            {
                                case "0":
                                    strTmp = "(#1=#2)";
                                    break;
                                case "1":
                                    strTmp = "(#1!=#2)";
                                    break;
                                case "2":
                                    strTmp = "(#1>#2)";
                                    break;
                                case "3":
                                    strTmp = "(#1<#2)";
                                    break;
                                case "4":
                                    strTmp = "(#1<=#2)";
                                    break;
                                case "5":
                                    strTmp = "(#1>=#2)";
                                    break;
                                default:
                                    strTmp = "";
                                    break;
                            }
                        }
                        // The value is only checked when a template was chosen. With an unknown
                        // operator the replace has nothing to fill, and the row adds an empty
                        // string.
                        if ( strTmp.Length != 0 )
                        {
                            strArg2 = NumericLiteral( strArg2 );
                        }
                        strTmp = strTmp.Replace("#1",strArg1);
                        strTmp = strTmp.Replace("#2",strArg2);
                        tmp.Append(strTmp);
                        break;


                    case enumConditionControlIndex.ConditionDates:
                    //  (('2003-10-08T10:30:00'<=startTime)AND(startTime<='2003-10-08T17:20:00'))
                    //  #1 -> column name, startTime
                    //  #2, #3 -> date values
                    
                        strColName = this.UtilVariablesTableGetColumnByValue( (string)dataRow["gf_variableIndex"] );
                        strArg3 = (string)dataRow["gf_conditionControlSelectedIndex"];
                        // When selected index 0 ("between") is used, two dates are expected in
                        // arrTMPDATES. In every other case only the first is used.
                        bool blRet = UtilConvertDates( (string)dataRow["gf_value"], strArg3.Equals("0"), ref arrTMPDATES, ref arrPROPERTY );
                        if ( blRet )
                        {
                            // The sortable "s" format has no time zone or fraction, e.g.
                            // 2003-10-08T10:30:00, so the string does not depend on the server
                            // culture.
                            strArg1 = arrTMPDATES[0].ToString( "s" );   //"s"-> FormatPattern sortable,  yyyy'-'MM'-'dd'T'HH':'mm':'ss
                            switch (strArg3)
                            {
                                case "0":
                                    strTmp = "(('#2'<=#1)AND(#1<='#3'))";
                                    strArg2 = arrTMPDATES[1].ToString( "s" );   //"s"-> FormatPattern sortable,  yyyy'-'MM'-'dd'T'HH':'mm':'ss
                                    break;
                                case "1":
                                    strTmp = "(#1<'#2')";
                                    break;
                                case "2":
                                    strTmp = "(#1>'#2')";
                                    break;
                                case "3":
                                    strTmp = "(#1<='#2')";
                                    break;
                                case "4":
                                    strTmp = "(#1>='#2')";
                                    break;
                                default:
                                    strTmp = "";
                                    break;
                            }
                        }
                        // If the dates fail to convert, strTmp stays empty and the row adds no
                        // condition.
                        strTmp = strTmp.Replace("#1",strColName);
                        strTmp = strTmp.Replace("#2",strArg1);
                        // strArg2 is set only in the "between" case; its starting value "" keeps
                        // #3 from being replaced for the other operators.
                        if ( strArg2.Length != 0 )
                        {
                            strTmp = strTmp.Replace("#3",strArg2);
                        }
                        tmp.Append(strTmp);
                        break;

                    default:
                        break;
                }

                if ( (int)dataRow["gf_rightParens"] > 0 )
                {
                    tmp.Append( new string(')',(int)dataRow["gf_rightParens"] ) );
                }
            }

            return tmp.ToString();
        }

/// <summary>
/// builds a LIKE expression that uses '/' as its escape character
/// </summary>
/// <param name="strArg1"></param>
/// <param name="strArg2"></param>
/// <returns></returns>
        public string GenerateUsingWildcardsSQL( string strArg1, string strArg2 )
        {
            string  strTmp;
            
            // '/' is the escape character, so "/%" and "/_" in the value match a literal % or _.
            // The caller must double single quotes first.
            strTmp = "(#1 LIKE (N'#2')ESCAPE('/'))";
            strTmp = strTmp.Replace("#1",strArg1);
            strTmp = strTmp.Replace("#2",strArg2);

            return strTmp;
        }

        public string GenerateLANGCOUNTRYSQL( bool blEquals, string strColumnName, string strLangCountry )
        {
            string          tmp ="";
            string          lang="";
            string          cntry="";
            
            // The column string is expected as "language column,country column". Index 1 is read
            // only when countries are given.
            string[]        arrColumnNames  = strColumnName.Split(',');

            //example: strLangCountry = "6,10|5"
            int             iCtrlBarIndex = strLangCountry.IndexOf('|');
            string          strTmpLang = strLangCountry.Substring( 0, iCtrlBarIndex );
            string          strTmpCntry = strLangCountry.Substring( iCtrlBarIndex+1 );

            string[]        arrLangInLangCntry = strTmpLang.Split(',');
            string[]        arrCntryInLangCntry = strTmpCntry.Split(',');

            if ( arrLangInLangCntry.Length >0 && arrLangInLangCntry[0]!="")
            {
                //(isnull(p_language,'') IN('PCL5','PCL6',...))
                lang = "(isnull(" + arrColumnNames[0] + ",'') IN(";
                for ( int j=0; j<arrLangInLangCntry.Length; j++ )
                {
                    // Every entry must parse as an int, or Convert.ToInt32 throws FormatException.
                    // The name that comes back is put inside quotes as is.
                    lang = lang + "'" + Common.getLanguageByValue(Convert.ToInt32(arrLangInLangCntry[j])) + "',";
                }
                // Removes the comma after the last item.
                lang = lang.Remove(lang.Length-1,1);
                lang += "))";
            }
            if ( arrCntryInLangCntry.Length >0 && arrCntryInLangCntry[0]!="")
            {
                //(isnull(p_country,'') IN('CN','TW',...))
                cntry = "(isnull(" + arrColumnNames[1] + ",'') IN(";
                for ( int j=0; j<arrCntryInLangCntry.Length; j++ )
                {
                    cntry = cntry + "'" + Common.getCountryByValue(Convert.ToInt32(arrCntryInLangCntry[j])) + "',";
                }
                cntry = cntry.Remove(cntry.Length-1,1);
                cntry += "))";
            }

            if ( lang != "" && cntry != "" )
                tmp = "(" + lang + "AND" + cntry + ")";
            else
            {
                // When both lists are empty, tmp stays "". With blEquals false this gives "(NOT
                // )", which is not valid SQL.
                if ( lang == "" )
                    tmp = cntry;
                else
                    tmp = lang;
            }
            
            if ( !blEquals )
            {   //(NOT ((language IN(...))AND(country IN(...))))
                tmp = "(NOT " + tmp + ")";
            }

            return tmp;
        }

        public string GeneratePRINTERSTATUSSQL( bool blEquals, string strPrinterStatus )
        {
            String      tmp="";
            String      strPart="";
            // Each piece ends with its joining word. For "is" the pieces are joined with OR, and
            // for "is not" with AND, following De Morgan's law.
            String      strPartPtrnEquals = blEquals?"(#1=#2)OR":"(#1!=#2)AND";
            String      strPartPtrnBitWise = blEquals?"((#1&#2)>0)OR":"(NOT((#1&#2)>0))AND";
            int         iCountNonEmptyPieces=0;

            // Items are read one at a time: an item that starts with T is a type and one with S is
            // a status bit mask. Entries such as "0", or items that are empty, are skipped.
            string[]    arrPrinterStatus = strPrinterStatus.Split(',');
            //"T,S,-1,T,2"  strPrinterStatus  
            //"T,0,S,-1,T,2
            LanguageDB tmpLangDB  = new LanguageDB(GS.Dsn);
            for ( int i=0;  i<arrPrinterStatus.Length;  i++ )
            {
                string strTmp = arrPrinterStatus[i];
                if ( strTmp.Length == 0 ) continue;
                
                switch (strTmp.Substring(0,1))
                {
                    case "T":   //T,2
                        strPart = strPartPtrnEquals;

                        // "T-0" stands for the unknown status and is matched through
                        // p_statusStringID against the string ID looked up for SDE_UNKNOWN, not
                        // through p_type.
                        if (strTmp.Substring(1).Equals("-0"))
                        {   //special case, match the unknown status string
                            strPart = strPart.Replace("#1", "p_statusStringID");
                            strPart = strPart.Replace("#2", tmpLangDB.getStringID("SDE_UNKNOWN").ToString());
                        }
                        else
                        {
                            strPart = strPart.Replace("#1", "p_type");
                            // Substring(2) skips the letter and one more character, e.g. "T,2"
                            // gives 2, so items must keep that one-character separator.
                            strPart = strPart.Replace("#2", NumericLiteral(strTmp.Substring(2)));
                        }
                        tmp = tmp + strPart;
                        iCountNonEmptyPieces++;
                        break;
                    case "S":   //S,2
                        strPart = strPartPtrnBitWise;
                        strPart = strPart.Replace("#1", "p_statusID");
                        strPart = strPart.Replace("#2", NumericLiteral(strTmp.Substring(2)));
                        tmp = tmp + strPart;
                        iCountNonEmptyPieces++;
                        break;
                    case "0":
                    default:
                        break; 
                }
            }
            //remove the trailing operator of the partial sql
            if( tmp.Length > 0)
            {
                // Removes the last joining word: 2 characters for "OR" or 3 for "AND". If nothing
                // was added, the result is "".
                if (blEquals)
                    tmp = tmp.Remove(tmp.Length-2, 2);  //remove extraneous 'OR'
                else
                    tmp = tmp.Remove(tmp.Length-3, 3);  //remove extraneous 'AND'

            }
            //wrap whole thing in parens if there are at least 2 statuses
            if (iCountNonEmptyPieces > 1)
            {
                tmp= "(" + tmp + ")";
            }
            return tmp;
        }

        /// <summary>
        /// Returns the input unchanged once it parses as a signed decimal in the invariant culture.
        /// Exponents, thousands separators and currency signs are rejected, so the text can be
        /// placed in SQL without quotes.
        /// </summary>
        private static string NumericLiteral( string strValue )
        {
            decimal dValue;
            if ( strValue == null || !decimal.TryParse( strValue, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out dValue ) )
            {
                throw new FormatException( "groupFilterUtil: numeric filter value expected" );
            }
            return strValue;
        }

/// <summary>
/// creates the columns of the temporary group filter table and fills it with the group's filter rows
/// </summary>
/// <param name="iGroupID"></param>
/// <param name="tbl"></param>
        public void  CreateGroupFilterTmp( int iGroupID, ref DataTable tbl )
        {
            DataColumn objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.Int32");
            objDataColumn.ColumnName = "gf_rowID";
            tbl.Columns.Add(objDataColumn);
                    
            DataColumn[] objDataColumnArray = new DataColumn[1];
            objDataColumnArray[0] = objDataColumn;
            // gf_rowID is the primary key, so a duplicate row ID from the database makes Rows.Add
            // throw ConstraintException.
            tbl.PrimaryKey = objDataColumnArray;
            
            // GenerateSQLFilterExpression reads rows through this sorted view, so row ID order
            // sets the order of the clause.
            tbl.DefaultView.Sort = "gf_rowID ASC";
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.String");
            objDataColumn.ColumnName = "gf_rowOperatorIndex";
            tbl.Columns.Add(objDataColumn);
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.String");
            objDataColumn.ColumnName = "gf_rowOperatorDISPLAY";
            tbl.Columns.Add(objDataColumn);
            
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.Int32");
            objDataColumn.ColumnName = "gf_leftParens";
            tbl.Columns.Add(objDataColumn);
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.String");
            objDataColumn.ColumnName = "gf_leftParensDISPLAY";
            tbl.Columns.Add(objDataColumn);
            
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.String");
            objDataColumn.ColumnName = "gf_variableIndex";
            tbl.Columns.Add(objDataColumn);
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.String");
            objDataColumn.ColumnName = "gf_variableDISPLAY";
            tbl.Columns.Add(objDataColumn);
            
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.Int32");
            objDataColumn.ColumnName = "gf_conditionControlIndex";
            tbl.Columns.Add(objDataColumn);
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.String");
            objDataColumn.ColumnName = "gf_conditionControlSelectedIndex";
            tbl.Columns.Add(objDataColumn);
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.String");
            objDataColumn.ColumnName = "gf_conditionDISPLAY";
            tbl.Columns.Add(objDataColumn);
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.String");
            objDataColumn.ColumnName = "gf_value";
            tbl.Columns.Add(objDataColumn);
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.String");
            objDataColumn.ColumnName = "gf_valueDISPLAY";
            tbl.Columns.Add(objDataColumn);
            
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.Int32");
            objDataColumn.ColumnName = "gf_rightParens";
            tbl.Columns.Add(objDataColumn);
            
            objDataColumn = new DataColumn();
            objDataColumn.DataType = System.Type.GetType("System.String");
            objDataColumn.ColumnName = "gf_rightParensDISPLAY";
            tbl.Columns.Add(objDataColumn);
            
            DataRow objNewRow;
            string strReturn;
            int iReturn;

            GroupFilterDB tmpGFilter = new GroupFilterDB(GS.Dsn);
            using (IDataReader tmpReader = tmpGFilter.getFilterByGroupID(iGroupID))
            {
                // A null reader leaves an empty table with only its columns.
                while (tmpReader != null && tmpReader.Read())
                {
                    objNewRow = tbl.NewRow();
                    // getDBInt32 is used for the ID and the parentheses, while the condition index
                    // is read with GetInt32, which throws on a database NULL.
                    iReturn = getDBInt32(tmpReader, "gf_rowID");
                    objNewRow["gf_rowID"] = iReturn;

                    strReturn = tmpReader.GetString(tmpReader.GetOrdinal("gf_rowOperatorIndex"));
                    objNewRow["gf_rowOperatorIndex"]             = strReturn;
                    // The DISPLAY columns start as empty strings and are not filled here.
                    objNewRow["gf_rowOperatorDISPLAY"]           = "";

                    iReturn = getDBInt32(tmpReader, "gf_leftParens");
                    objNewRow["gf_leftParens"]                   = iReturn;
                    objNewRow["gf_leftParensDISPLAY"]            = "";

                    strReturn = tmpReader.GetString(tmpReader.GetOrdinal("gf_variableIndex"));
                    objNewRow["gf_variableIndex"]                = strReturn;
                    objNewRow["gf_variableDISPLAY"]              = "";

                    iReturn = tmpReader.GetInt32(tmpReader.GetOrdinal("gf_conditionControlIndex"));
                    objNewRow["gf_conditionControlIndex"]        = iReturn;

                    strReturn = tmpReader.GetString(tmpReader.GetOrdinal("gf_conditionControlSelectedIndex"));
                    objNewRow["gf_conditionControlSelectedIndex"]   = strReturn;
                    objNewRow["gf_conditionDISPLAY"]                = "";

                    strReturn = tmpReader.GetString(tmpReader.GetOrdinal("gf_value"));
                    objNewRow["gf_value"]                        = strReturn;
                    objNewRow["gf_valueDISPLAY"]                 = "";

                    iReturn = getDBInt32(tmpReader, "gf_rightParens");
                    objNewRow["gf_rightParens"]                  = iReturn;
                    objNewRow["gf_rightParensDISPLAY"]           = "";

                    tbl.Rows.Add(objNewRow);

                }
            }
        }
    }
}
