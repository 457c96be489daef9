/*
 * Translates received alert profiles (AlertProfileType) into the local notification tables.
 * StoreAlerts walks each profile: it converts thresholds to minutes, derives a status mask,
 * rebuilds the device membership hidden group through ProcessDeviceFilter, syncs alert filter rows
 * through ProcessAlertFilter, and then creates or updates the notify profile. Filter rows are
 * translated with the varEnumTable, operEnumTable, condEnumTable and varTypeEnumTable lookups, so
 * BuildMaps runs before those tables are read. After the loop, stored profiles, filters and
 * managed sub-groups missing from the received set are deleted, and AlertThresholdTrigger is told
 * about each changed profile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace CaldaNex.Process
{
    /// <summary>
    /// XDM Alert profile is the one that expand the base class to add
    /// real logic to how to store and create the entities 
    /// </summary>
    public class XDMAlertProfile : CaldaNexAlertProfile
    {
        /// <summary>
        /// Read once per instance; its Dsn opens every DB helper this class creates.
        /// </summary>
        private GlobalSettings GS = GlobalSettings.getInstance();

        public XDMAlertProfile() 
        {
            
        }

        /// <summary>
        /// Function  to get the indexOfEnumList from variableIndex.
        /// </summary>
        /// <param name="variableIndex"></param>
        /// <returns></returns>
        public VariableEnum GetMappedAlertFilterIndex(int variableIndex)
        {
            BuildMaps();

            // Reverse lookup: the table is scanned in turn and the key whose value equals
            // variableIndex is returned. The cast to int means a value stored as another type
            // throws instead of being skipped. With no match the result is UNKNOWN_VARIABLE.
            foreach (DictionaryEntry itrEnumList in varEnumTable)
            {
                if ((int)itrEnumList.Value == variableIndex )
                    return (VariableEnum)itrEnumList.Key;
            }
             return VariableEnum.UNKNOWN_VARIABLE ;
        }
        
        /// <summary>
        /// Function to get the indexOfOperandList from the operatoroperandIndex
        /// </summary>
        /// <param name="operatorIndex"></param>
        /// <returns></returns>
        public OperandTypeEnum GetMappedOperandIndex(int operatorIndex)
        {
            BuildMaps();

            // Values are compared as text because GetAlertFilters reads operEnumTable values as
            // strings, so an index of 3 matches a stored "3". No match gives UNKNOWN_OPERAND.
            foreach (DictionaryEntry itrEnumList in operEnumTable)
            {
                if (itrEnumList.Value.ToString() == operatorIndex.ToString())
                    return (OperandTypeEnum)itrEnumList.Key;
            }

            return OperandTypeEnum.UNKNOWN_OPERAND;
        }

        /// <summary>
        /// Function to get the indexOfConditionalList from the conditionalIndex
        /// </summary>
        /// <param name="conditionalIndex"></param>
        /// <returns></returns>
        public ConditionEnum GetMappedConditionalIndex(int conditionIndex)
        {
            BuildMaps();
            // Same text-based reverse lookup on condEnumTable, but a miss returns the zero value
            // of ConditionEnum, so callers cannot tell a miss apart from that member.
            foreach (DictionaryEntry itrEnumList in condEnumTable)
            {
                if (itrEnumList.Value.ToString() == conditionIndex.ToString())
                    return (ConditionEnum)itrEnumList.Key;
            }
            return default(ConditionEnum);
        }


        /// <summary>
        /// Turns each received filter row into an AlertFilter, in the order received, with its SQL
        /// built by AlertFilterBusiness. The out value ends as the highest row index seen, or 0
        /// when there are no rows, in which case the list is empty.
        /// </summary>
        public List<AlertFilter> GetAlertFilters(AlertProfileType alertProfileType, out int lastSuccessfulFilterRowIDRecieved)
        {
            lastSuccessfulFilterRowIDRecieved = 0;
            List<AlertFilter> aletFilters = new List<AlertFilter>();
            if( alertProfileType.alertFilters != null && alertProfileType.alertFilters.Length > 0)
            {
                // The maps are built only when there is at least one row to translate.
                BuildMaps();

                AlertFilterBusiness alerFilBo = new AlertFilterBusiness();
                for( int i=0; i < alertProfileType.alertFilters.Length; i++)
                {                
                    FilterRowType filterRow = alertProfileType.alertFilters[i];
                    AlertFilter filter = new AlertFilter();

                    filter.ProfileID = alertProfileType.profileId;
                    // Running maximum: rows 1, 3, 2 leave it at 3.
                    if( lastSuccessfulFilterRowIDRecieved < filterRow.index)
                        lastSuccessfulFilterRowIDRecieved = filterRow.index;

                    filter.RowID = filterRow.index;

                    // On row 1 a parenthesis operand is swapped before the lookup below:
                    // BEG_PARENS becomes UNKNOWN_OPERAND and END_PARENS becomes UNKNOWN, so
                    // operEnumTable is read with the replacement key.
                    if( filterRow.index == 1)
                    {
                        if ( filterRow.operand == OperandTypeEnum.BEG_PARENS)
                            filterRow.operand = OperandTypeEnum.UNKNOWN_OPERAND;
                        else if (filterRow.operand == OperandTypeEnum.END_PARENS)
                            filterRow.operand = OperandTypeEnum.UNKNOWN;
                    }//end If

                    // Each received enum is turned through the lookup tables into the index form
                    // that AlertFilterBusiness and the stored rows use.
                    filter.RowOperatorIndex = (string)operEnumTable[filterRow.operand];
                    filter.LeftParens = filterRow.leftParens;
                    filter.VariableIndex = varEnumTable[filterRow.variable].ToString();
                    filter.ConditionControlIndex = (int)varTypeEnumTable[filterRow.value.valueType];
                    filter.ConditionControlSelectedIndex = (string)condEnumTable[filterRow.condition];
                    // Single quotes are doubled so the value can sit inside a quoted SQL literal;
                    // null text becomes the empty string.
                    if( filterRow.value.serializedText != null)
                        filter.FilterValue = filterRow.value.serializedText.Replace("'","''");
                    else
                        filter.FilterValue = "";
                    filter.RightParens = filterRow.rightParens;

                    string fullExpression;
                    
                    // Device group and workgroup values arrive pipe-separated and are rewritten
                    // comma-separated, e.g. "4|7|9" becomes "4,7,9". A single value has no pipe
                    // and stays as it is.
                    if (filterRow.value.valueType == ExpValueTypeEnum.DEVICE_GROUPS
                        || filterRow.value.valueType == ExpValueTypeEnum.WORKGROUPS)
                    {
                        // multi valued
                        string[] lvals = filter.FilterValue.Split(new char[] { CommonConstants.DELIM_PIPE });
                        if (lvals.Length > 1)
                        {
                            string newFv = null;

                            foreach (string fv in lvals)
                            {
                                newFv = newFv + fv + CommonConstants.DELIM_COMMA;
                            }
                            if (newFv != null)
                            {
                                newFv = newFv.TrimEnd(new char[] { CommonConstants.DELIM_COMMA });
                                filter.FilterValue = newFv;
                            }
                        }
                    }

                    // Only row 1 is generated with the flag set to true. The longer form comes
                    // back through the out parameter and is kept beside Expression.
                    if (filter.RowID == 1)
                        filter.Expression = alerFilBo.GenerateSQLFilterExpression(filter, true, out fullExpression);
                    else
                        filter.Expression = alerFilBo.GenerateSQLFilterExpression(filter, false, out fullExpression);

                    filter.FullExpression = fullExpression;

                    aletFilters.Add(filter);
                }//end Foreach

                
            }

            return aletFilters;
        }

        /// <summary>
        /// Builds the filter list from the profile and syncs it to the database. The flag is reset
        /// first and then reports any insert, update or delete.
        /// </summary>
        public void ProcessAlertFilter(AlertProfileType aType, ref bool isAlertFilterChanged)
        {
            isAlertFilterChanged = false;

            int lastSuccessfulFilterRowIDRecieved=0;
            int numberOfRowsDeleted =0;
            ProcessAlertFilters(aType.profileId, GetAlertFilters(aType, out lastSuccessfulFilterRowIDRecieved), out isAlertFilterChanged, out numberOfRowsDeleted );

            // Deletions alone also count as a change, even when every remaining row matched what
            // was stored.
            if( isAlertFilterChanged == false & numberOfRowsDeleted > 0)
                isAlertFilterChanged = true;
        }

        /// <summary>
        /// The numeric profile id is passed on as its decimal string.
        /// </summary>
        public void ProcessAlertFilters(int alertProfileID, List<AlertFilter> alertFilters)
        {
            ProcessAlertFilters(alertProfileID.ToString(), alertFilters);
        }

        /// <summary>
        /// Runs the full sync and discards the change flag and the deletion count.
        /// </summary>
        public void ProcessAlertFilters(string alertProfileID, List<AlertFilter> alertFilters)
        {
            bool isAlertFilterChanged = false;
            int numberOfRowsDeleted = 0;
            
            ProcessAlertFilters(alertProfileID, alertFilters, out isAlertFilterChanged, out numberOfRowsDeleted);
        }
        
        /// <summary>
        /// Matches each AlertFilter to the stored row with the same profile id and row number, then
        /// hands the list count to DeleteByProfileIDAndRowNumberGreater. Its result becomes
        /// numberOfRowsDeleted.
        /// </summary>
        public void ProcessAlertFilters(string alertProfileID, List<AlertFilter> alertFilters, out bool isAlertFilterChanged, out int numberOfRowsDeleted)
        {
            isAlertFilterChanged = false;
            numberOfRowsDeleted = 0;
                
            AlertFilterDB afDb = new AlertFilterDB(GS.Dsn);
            foreach( AlertFilter alertFilter in alertFilters)
            {
                // Rows with a non-negative RowID and a non-empty ProfileID are compared with what
                // is stored; anything else goes straight to Insert.
                if( alertFilter.RowID >= 0 && alertFilter.ProfileID != null && alertFilter.ProfileID !="")
                {     
	                AlertFilter existingRow = afDb.GetByProfileIDAndRowNumber(alertFilter.ProfileID, alertFilter.RowID);
	                // A different Expression replaces the stored row by delete plus insert. When
	                // only FullExpression differs, the row is updated in place. An identical row
	                // is left alone and does not mark a change.
	                if( existingRow.Expression != alertFilter.Expression)
	                {
		                afDb.DeleteByProfileIDAndRowNumber(alertFilter.ProfileID, alertFilter.RowID);
		                afDb.Insert(alertFilter);
		                isAlertFilterChanged = true;
	                }
                    else
                    {
                        if (existingRow.FullExpression != alertFilter.FullExpression)
                        {
                            afDb.UpdateAlertFilter(alertFilter);
                            isAlertFilterChanged = true;
                        }
                    }
                }
                else //this is new alert filter, add that to the list
                {
	                afDb.Insert(alertFilter);
	                isAlertFilterChanged = true;
                }//end if 
            }// end Foreach
    
            // Runs even when no row changed. It uses the alertProfileID argument rather than each
            // filter's ProfileID.
            numberOfRowsDeleted = afDb.DeleteByProfileIDAndRowNumberGreater(alertProfileID, alertFilters.Count);
        }

        /// <summary>
        /// Gives a fixed code for statuses that have no pStatusMap entry. UNKNOWN and
        /// STATUS_COMMUNICATING share a code, and any other value returns null, which makes the
        /// caller log a warning.
        /// </summary>
        private string ProcessSpecialStausEnumerations(PrinterStatusValues status)
        {
            string processed = null;

            switch (status)
            {
                case PrinterStatusValues.OK: processed = "T-0";
                    break;
                case PrinterStatusValues.UNKNOWN:
                case PrinterStatusValues.STATUS_COMMUNICATING: processed = "T-2";
                    break;
                case PrinterStatusValues.NOT_COMMUNICATING: processed = "T-3";
                    break;
                case PrinterStatusValues.STATUS_MANAGED: processed = "T-6";
                    break;
            }
            return processed;
        }

        /// <summary>
        /// This routine process the combination of printer status to be used in the DB. 
        /// In XSM world the combination of status is represented as the sum of individual 
        /// enum values. For example, a printer with o-Ring fault (65536) and output full(2)
        /// will be represented as "65536|2" = 65538 (0x00010002 in hex). In XDM, 
        /// Since we have followed XDM1 model already in XDM, we can do the same mapping approach
        /// here in XDM as well. S-02 for o-ring fault and S-10000 for output full. It translates to
        /// S-02,S-10000 which is a valid sql statement for searching in database
        /// </summary>
        /// <param name="statusStr"></param>
        /// <param name="retVal"></param>
        private void ProcessPrinterStatus(string statusStr, ref string forTable, ref string forRow)
        {
            // Both outputs start empty, so any value passed in by ref is discarded.
            forRow = "";
            forTable = "";
            
            string[] statuses = statusStr.Split(new char[] { CommonConstants.DELIM_PIPE });

            foreach (string st in statuses)
            {
                // Each pipe-separated part must parse as a PrinterStatusValues name or number;
                // otherwise Enum.Parse throws and the exception leaves this method.
                PrinterStatusValues currVal = (PrinterStatusValues)Enum.Parse(typeof(PrinterStatusValues), st);
                object val = pStatusMap[currVal];
                if (val != null)
                {
                    // The table text carries the mapped value in hex, e.g. a mapped 255 gives
                    // "S-0xFF,". The row text takes its suffix from pStatusMapH for the same
                    // status. Both keep a trailing comma that ProcessIncomingXSMValues trims.
                    string h = "0x" + ((ulong)val).ToString("X");
                    forTable += "S-" + h + ",";
                    forRow += "S-" + (string)pStatusMapH[(PrinterStatusValues)Enum.Parse(typeof(PrinterStatusValues), st)] + CommonConstants.DELIM_COMMA;
                }
                else
                {
                    // Unmapped values fall back to the special codes, written the same way to both
                    // strings. A value with neither mapping is only logged and left out, so an
                    // input made up only of such values yields empty strings and the caller
                    // ignores the row.
                    string sh = ProcessSpecialStausEnumerations(currVal);
                    if (sh != null)
                    {
                        forTable += sh + ",";
                        forRow += sh + ",";
                    }
                    else
                    {
                        ErrorLog.getInstance().logWarning("printerStatus enumeration value: " +  st + " from XSM doesn't match with XDM values", this);
                    }
                }
            }//end Foreach
           
        }

        /// <summary>
        /// Each pipe-separated value goes through GetRealValue, and the non-empty results are
        /// joined with commas; null or empty translations are dropped.
        /// </summary>
        private void ProcessEnumerationGeneric(ExpValueTypeEnum valType, string val, ref string forTable, ref string forRow)
        {
            forRow = "";
            forTable = "";

            string[] lvals = val.Split(new char[] { CommonConstants.DELIM_PIPE });
            foreach (string lval in lvals)
            {
                // @JIRA 1606, 1598, if the translation back to XDM db causes an ignored value, skip it.
                // This is important for values like Printer Status and Output Tray(gr_alert) as sometimes XSM
                // will deliver a non-listed value (like 0) due to it partially supporting Bitmasked values, (and uses
                // the < or > operator with a value instead of fully supporting the individual enumerations.
                string rv = GetRealValue(valType, lval);
                if ((rv != null ) && (rv != ""))
                {
                    forTable += rv + CommonConstants.DELIM_COMMA;
                    // Row and table text are always identical here, and the trailing comma is left
                    // for the caller, e.g. "A|B" translating to "3" and "5" ends as "3,5,".
                    forRow = forTable;
                }
            }
        }

        /// <summary>
        /// Finishing values are combined into one bitmask number rather than a list.
        /// </summary>
        private void ProcessEnumerationFinishing(string val, ref string forTable, ref string forRow)
        {
            forRow = "";
            forTable = "";

            // now a val can be multi-valued like "SIDE_1|SIDE_2|STAPLE" but which we need to be represented as
            // 1(SIDE_1) + 2(SIDE_2) + 4(Staple).

            string[] lvals = val.Split(new char[] { CommonConstants.DELIM_PIPE });
            int forTableVal = 0;
            foreach (string lval in lvals)
            {
                 string rv = GetRealValue(ExpValueTypeEnum.OUTPUT_TRAY_Finishing, lval );
                 int iVal = 0 ;
                 // A translation that is not an integer parses as 0 and adds no bits. Translations
                 // "1" and "4" give "5", and none valid gives "0".
                 int.TryParse(rv , out iVal);
                 forTableVal |= iVal ;
            }

            // Both outputs get the same decimal text, which is never empty, so the caller never
            // ignores a finishing row.
            forRow = forTableVal.ToString();
            forTable = forTableVal.ToString();
        }

        /// <summary>
        /// This routine process the values received from XSM and does the necessary conversion
        /// i.e text to "ID" for enumeration requirement in XDM DB etc.
        /// If it finds invalid printer status, it flags it as is and the current filter row should be ignored.
        /// </summary>
        /// <param name="valueType"></param>
        /// <param name="strValue"></param>
        /// <param name="forRow"></param>
        /// <param name="forTable"></param>
        /// <returns>True if the received status is invalid</returns>
        private bool ProcessIncomingXSMValues(ExpValueTypeEnum valueType, string strValue, ref string val, ref string forTable)
        {
            // Callers pass their row string as val and their table string as forTable. val becomes
            // the text stored in the filter row, forTable feeds the SQL expression, and a true
            // result means the row is skipped.
            bool ignoreThis = false;
            string val1 ="";
            switch (valueType)
            {
                case ExpValueTypeEnum.ALERT_SEVERITY:
                case ExpValueTypeEnum.ALERT_TYPE:
                case ExpValueTypeEnum.OUTPUT_TRAY_Status:
                case ExpValueTypeEnum.OUTPUT_TRAY_Finishing:
                case ExpValueTypeEnum.OUTPUT_TRAY_Type:
                case ExpValueTypeEnum.INPUT_TRAY_Status:
                case ExpValueTypeEnum.INPUT_TRAY_Type:
                case ExpValueTypeEnum.PRINTER_STATUS:
                case ExpValueTypeEnum.SUPPLY_Status:
                case ExpValueTypeEnum.SUPPLY_Type:
                case ExpValueTypeEnum.CONNECTION_TYPE:
                    // All three converters leave a trailing comma. It is trimmed from both strings
                    // here, and an empty row result marks the row as ignored.
                    if (valueType == ExpValueTypeEnum.PRINTER_STATUS)
                        ProcessPrinterStatus(strValue, ref forTable, ref val1);
                    else if (valueType == ExpValueTypeEnum.OUTPUT_TRAY_Finishing)
                        ProcessEnumerationFinishing(strValue, ref forTable, ref val1);
                    else
                        ProcessEnumerationGeneric(valueType, strValue, ref forTable, ref val1);
                    val = val1.TrimEnd(new char[] { CommonConstants.DELIM_COMMA });
                    forTable = forTable.TrimEnd(new char[] { CommonConstants.DELIM_COMMA });

                    if (val == null || val == "")
                        ignoreThis = true;

                    break;
                /*3.10*/
                case ExpValueTypeEnum.CREATED_BY_COUNTRY:

                    // Countries become numeric codes joined by commas after a leading pipe, e.g.
                    // codes 1 and 2 give "|1,2". The same text serves as row and table.
                    String[] countrys = strValue.Split(new char[] { CommonConstants.DELIM_PIPE });
                    val = "|";
                    foreach (string country in countrys)
                        val += CaldaNexAlertProfile.GetCountryCode(country).ToString() + ",";
                    val = val.TrimEnd(new char[] { ',' });
                    forTable = val1 = val;
                    break;
                case ExpValueTypeEnum.DDU_LANGUAGES:
                    // Codes are appended to whatever val already holds (empty when called from
                    // ProcessDeviceFilter), joined by commas, and a pipe is added at the end, e.g.
                    // "3,8|".
                    String[] languages = strValue.Split(new char[] { CommonConstants.DELIM_PIPE });
                    foreach (string language in languages)
                        val += CaldaNexAlertProfile.GetLanguageCode(language).ToString() + ",";
                    val = val.TrimEnd(new char[] { ',' });
                    val += "|";
                    forTable = val1 = val;
                    break;
                // GetDateValue converts the text, and the result is used for both outputs.
                case ExpValueTypeEnum.DATE:
                    val = GetDateValue(strValue);
                    forTable = val;
                    break;
                /*SEP 2020*/
                case ExpValueTypeEnum.CitrixTenantId:
                case ExpValueTypeEnum.PaaSID:
                case ExpValueTypeEnum.GroupId:
                    int groupId = -1;
                    if (strValue != "" && int.TryParse(val, out groupId) == false)
                    {
                        ignoreThis = false;
                    }
                    else
                    {
                        ErrorLog.getInstance().logError(valueType + " has inconsistanty value  has invalid value." + val, this);
                        ignoreThis = true;
                    }
                        // For these id types, val and forTable are always the raw incoming text,
                        // whichever branch above ran.
                        val = strValue;
                        forTable = val;                    
                    break;
               case ExpValueTypeEnum.MANAGED_STATUS:
                    {
                        // Only the exact text "MANAGED" maps to "1"; anything else, including
                        // empty text, maps to "0".
                        if (strValue == "MANAGED") val = "1";
                        else val = "0";
                        forTable = val;
                        break;
                    }
                default:
                    // Other types pass through unchanged and are never ignored.
                    val = strValue;
                    forTable = val;
                    break;
            }
            return ignoreThis;

        }

        /// <summary>
        /// This helper routine processes DeviceFilter section of the Alert profileSOAP message
        /// and store them in DB
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="HiddenGroupID"></param>
        /// <param name="IsFilterChanged"></param>
        /// <returns></returns>
        private int ProcessDeviceFilter(AlertProfileType aType, int HiddenGroupID, ref bool isFilterChanged)
        {
            // Keeps the profile's hidden device membership group in step with the received
            // deviceMembership rows and returns the group id the profile should reference. Group
            // 15 is both the default result and the HiddenGroupID meaning no hidden group exists
            // yet. isFilterChanged is set when the stored combined expression changes or the group
            // is deleted.
            int groupID = 15; // by default we add device membership filter to "Managed Printers HiddenGroupID.
            isFilterChanged = false;

            NotifyProfilesDB notifyDB = new NotifyProfilesDB(GS.Dsn);
            GroupDB groupDB = new GroupDB(GS.Dsn);
            GroupFilterDB gfDB = new GroupFilterDB(GS.Dsn);
            GroupFilterExpressionDB gfExpDB = new GroupFilterExpressionDB(GS.Dsn);
            DataTable groupFilter = new DataTable();
            groupFilter.TableName = "groupFilters";

            string groupFilterresults = null;
            if (aType.deviceMembership != null && aType.deviceMembership.Length > 0)
            {
                // we have a filter to add. If the HiddenGroupDI is 15 ("managed devices" then its not a hidden group and we need to create a new hidden group for that
                if (15 == HiddenGroupID)
                {
                    // this alert profile does not have "managed" group filter. We need to create one
                    groupID = groupDB.addorUpdateGroup(15, true, "Device Membership Filter", AlertGroupOwner,
                                        "", "", "", "", "", 2, 0, 2, 2, 2, false);
                }
                else
                {
                    //Fix Issue 15113  Unable to add Group Filter in the alert profile any more.
                    string StringGroupName = groupDB.getGroupNameByID(HiddenGroupID);
                    // A hidden group whose name lookup is null or empty is handled like 15, with
                    // the same call passing 15 and true. A named group is passed by its own id
                    // with false.
                    if (StringGroupName == null || StringGroupName == "")
                    {
                        groupID = groupDB.addorUpdateGroup(15, true, "Device Membership Filter", AlertGroupOwner,
                                        "", "", "", "", "", 2, 0, 2, 2, 2, false);
                    }
                    else
                    {
                        groupID = groupDB.addorUpdateGroup(HiddenGroupID, false, "Device Membership Filter", AlertGroupOwner,
                                        "", "", "", "", "", 2, 0, 2, 2, 2, false);
                    }
                    //Fix Issue 15113  Unable to add Group Filter in the alert profile any more.
                }
                // Filter rows are written only when the group call returned an id above -1;
                // otherwise that value is returned as is.
                if (groupID > -1)
                {
                    // now first delete "old" rows (in case they were stale' from before )
                    gfDB.deleteByGroupID(groupID);

                    // Column order must match the positional Rows.Add call below, which fills
                    // values by position, not by name.
                    groupFilter.Columns.Add("gf_rowOperatorIndex", typeof(string));
                    groupFilter.Columns.Add("gf_leftParens", typeof(int));
                    groupFilter.Columns.Add("gf_conditionControlIndex", typeof(int));
                    groupFilter.Columns.Add("gf_variableIndex", typeof(string));
                    groupFilter.Columns.Add("gf_value", typeof(string));
                    groupFilter.Columns.Add("gf_conditionControlSelectedIndex", typeof(string));
                    groupFilter.Columns.Add("gf_rightParens", typeof(int));

                    foreach (FilterRowType itrFilter in aType.deviceMembership)
                    {
                        // Lets prepare data for generating filter expression
                        int rowIndex = itrFilter.index;
                        // Same table lookups as GetAlertFilters, without the row-1 parenthesis
                        // swap.
                        string gf_rowOperatorIndex = (string)operEnumTable[itrFilter.operand];
                        int gf_leftParens = itrFilter.leftParens;
                        string gf_variableIndex = varEnumTable[itrFilter.variable].ToString();
                        int gf_conditionControlIndex = (int)varTypeEnumTable[itrFilter.value.valueType];
                        string gf_conditionControlSelectedIndex = (string)condEnumTable[itrFilter.condition];
                        string gf_value = itrFilter.value.serializedText;
                        if (gf_value == null)
                            gf_value = "";
                        else
                            gf_value = gf_value.Replace("'", "''");
                        int gf_rightParens = itrFilter.rightParens;

                        // now we need to extract the value from the string
                        string forRow = "";
                        string forTable = "";
                        // forRow goes to the stored filter row through addFilterRow, while
                        // forTable goes into the DataTable that builds the SQL. An ignored row is
                        // left out of both, so stored row indexes may have gaps.
                        bool ignoreThisRow = ProcessIncomingXSMValues(itrFilter.value.valueType, gf_value, ref forRow, ref forTable );
                        if (ignoreThisRow == false)
                        { 
                            // process for table  the way it should be...
                            gfDB.addFilterRow(groupID, rowIndex, gf_rowOperatorIndex, gf_leftParens,
                                                gf_variableIndex, gf_conditionControlIndex, gf_conditionControlSelectedIndex,
                                                forRow, gf_rightParens);

                            groupFilter.Rows.Add(gf_rowOperatorIndex, gf_leftParens, gf_conditionControlIndex, gf_variableIndex,
                                forTable, gf_conditionControlSelectedIndex, gf_rightParens);
                        }
                    }
                    // The expression is built from all kept rows at once and saved on the group
                    // before being combined with the managed devices filter.
                    groupFilterUtil gFilter = new groupFilterUtil();
                    groupFilterresults = gFilter.GenerateSQLFilterExpression(groupFilter);

                    groupDB.setFilterInExpressionByID(groupID, groupFilterresults);
                    

                    // fetch the already configured device membership filter in XDM DB and apend that with the managed devices filter
                    string devMembershipFilterAlreadyInXDM = gfExpDB.Get(groupID);
                    // Group 15's stored expression is the base. The new expression is appended
                    // directly when it begins with "or" or "and" in any case, dropped when empty,
                    // and otherwise joined with And, e.g. base "X" and result "a=1" give "(X) And
                    // (a=1)".
                    string managedDevicesFilter = gfExpDB.Get(15);
                    string devMembershipFilter = "";

                    // the groupRow.groupFilterSet is not well formed sql expression and hence we cannot 
                    // directly concatenate it with "and(...."
                    // So we need to make sure this is an "Or" or "and" condition
                    if (groupFilterresults.ToLower().StartsWith("or")
                        || groupFilterresults.ToLower().StartsWith("and"))
                    {
                        devMembershipFilter = "(" + managedDevicesFilter + ")" + groupFilterresults;
                    }
                    else if (string.IsNullOrEmpty(groupFilterresults))
                    {
                        devMembershipFilter = "(" + managedDevicesFilter + ")";
                    }
                    else
                    {
                        devMembershipFilter = "(" + managedDevicesFilter + ") And (" + groupFilterresults + ")";
                    }
                    // Only text that differs from what is stored is written and reported, so
                    // resending an identical profile leaves the flag false.
                    if (devMembershipFilterAlreadyInXDM != devMembershipFilter)
                    {
                        gfExpDB.Update(groupID, devMembershipFilter);
                        isFilterChanged = true;
                    }
                }
            }//end if device membership is not empty
            else if (HiddenGroupID != 15)
            {
                // With no membership rows and a hidden group still attached, the group is deleted
                // and 15 is returned. With no rows and HiddenGroupID already 15, nothing is
                // touched.
                groupDB.deleteGroup( HiddenGroupID); // this alert not longer has a device membership category and hence we need to delete that group
                isFilterChanged = true;
            }

            return groupID;
        }

        /// <summary>
        /// AND results for AND and for any value other than OR.
        /// </summary>
        private AlertFilterBusiness.AlertFilterOperator GetOperatandType(ProfileOperandTypeEnum oper)
        {
            AlertFilterBusiness.AlertFilterOperator rVal = AlertFilterBusiness.AlertFilterOperator.AND;
            switch (oper)
            {
                case ProfileOperandTypeEnum.AND:
                    rVal = AlertFilterBusiness.AlertFilterOperator.AND;
                    break;
                case ProfileOperandTypeEnum.OR:
                    rVal = AlertFilterBusiness.AlertFilterOperator.OR;
                    break;
            }
            return rVal;
        }

        /// <summary>
        /// Rewrites the interval in place as minutes: 2 DAYS becomes 2880, 3 HOURS becomes 180, and
        /// other types stay as they are. intervalType is not changed, so later code sees the
        /// original unit beside a minute count; thresold must be non-null.
        /// </summary>
        public void ConvertunitValueIntoMinutes(ThresholdType thresold)
        {

            switch (thresold.intervalType)
            {

                case IntervalType.DAYS:
                    thresold.interval = thresold.interval * 24 * 60;
                    break;

                case IntervalType.HOURS:
                    thresold.interval = thresold.interval * 60;
                    break;
            }



        }



        /// <summary>
        /// Treats the received array as the complete set: everything it contains is stored, and
        /// afterwards whatever it lacks is removed.
        /// </summary>
        public override void StoreAlerts(AlertProfileType[] aps)
        {
            NotifyProfilesDB npDb = new NotifyProfilesDB(GS.Dsn);
            NotifyProfiles notificationProfiles = new NotifyProfiles();
            GroupDB groupDb = new GroupDB(GS.Dsn);
            AlertFilterDB afDb = new AlertFilterDB(GS.Dsn);

            BuildMaps();
            Hashtable updatedProfiles = new Hashtable();

            ArrayList addedUpdatedProfilesGUIDs = new ArrayList();
            ArrayList addedUpdatedSubGroupIDsofManagedDeviceGroup = new ArrayList();
            // Retention in days, converted with the hour and minute constants so it compares
            // directly with the minute intervals produced below.
            int KeepDaysallowedInDB = Common.getAlertThresholdDaysToKeep() * CommonConstants.NO_OF_HOURS_PER_DAY * CommonConstants.NO_OF_MINS_PER_HOUR;
           
            //Fix for SSPFB50001-3158           
            if (aps != null && aps.Length > 0)
            {
                foreach (AlertProfileType alert in aps)
                {
                    // Profiles without an id are skipped and add nothing to the keep lists.
                    if (alert.profileId != null)
                    {                       
                        // np is read without a null check, and a null np.ProfileId later marks the
                        // profile as new.
                        NotifyProfile np = notificationProfiles.GetNotifyProfileByProfileGuid(alert.profileId);

                        // A missing trailing threshold becomes -1 minutes, which the retention
                        // check skips and which is stored as it is.
                        if (alert.thresholdTrailing == null)
                        {                           
                            alert.thresholdTrailing = new ThresholdType();
                            alert.thresholdTrailing.interval = -1;

                            alert.thresholdTrailing.intervalType = IntervalType.MINUTES;
                        }

                        ConvertunitValueIntoMinutes(alert.threshold);
                        ConvertunitValueIntoMinutes(alert.thresholdTrailing);

                        // intervalType survives the minute conversion, so these units reflect what
                        // was received.
                        TimeSpanUnits nthreshold = ConvertToTimeSpanUnits(alert.threshold.intervalType);
                        TimeSpanUnits nthresholdTrailing = ConvertToTimeSpanUnits(alert.thresholdTrailing.intervalType);

                        // With filters and no alert types, only the AlertExpression flag is set.
                        // With filters and types, the types are converted with the expression flag
                        // requested. Without filters, the mask is 0 or the plain conversion of the
                        // types.
                        PrinterStatusIDType newStatusMask = PrinterStatusIDType.Unspecified;
                        // check for Alert filter creation
                        if (alert.alertFilters != null && alert.alertFilters.Length > 0)
                        {
                            if (alert.alertTypes == null || alert.alertTypes.Length == 0)
                                newStatusMask |= PrinterStatusIDType.AlertExpression;
                            else
                                // bitwise OR of a StatusMask and PrinterStatusIDType.AlertExpression
                                newStatusMask = GetStatusMaskFromAlertTypes(alert.alertTypes, true);
                        }
                        else
                        {
                            if (alert.alertTypes == null || alert.alertTypes.Length == 0)
                            {
                                newStatusMask = 0;
                            }
                            else
                            {
                                newStatusMask = GetStatusMaskFromAlertTypes(alert.alertTypes, false);
                            }
                        }


                        //3.12
                        bool isNewDevMembershipGroup =true;
                        bool isAlertChanged = true;
                        bool isStatusMaskChanged = true;
                        bool isSuppliesMaskchanged = true;                        
                        // Runs before the profile is written because the returned hidden group id
                        // is stored on the profile. This call and ProcessAlertFilter overwrite the
                        // true flags set above.
                        int hiddenGroup_addedORupdatedID = ProcessDeviceFilter(alert, np.HiddenGroupID, ref isNewDevMembershipGroup);
                        //3.12 added to support Exteded Supplies filters
                        ExtendedStatusMasks sMasks = new ExtendedStatusMasks();
                        sMasks.SuppliesMask = GetStatusMaskFromSuppliesMask(alert.printerExtendedSuppliesType);
                        // Compared against the stored profile's extended masks before anything is
                        // saved.
                        if (np.ExtStatusMasks.SuppliesMask == sMasks.SuppliesMask)
                            isSuppliesMaskchanged = false;
                        else
                            isSuppliesMaskchanged = true;

                        // Filter rows are synced under alert.profileId before the profile row is
                        // created or updated.
                        ProcessAlertFilter(alert, ref isAlertChanged);

                        if (np.StatusMask == (long)newStatusMask)
                            isStatusMaskChanged = false;
                        else
                            isStatusMaskChanged = true;

                        int profileID = -1;

                        // A threshold at or past the retention window widens it to the threshold
                        // plus one day, e.g. 2880 minutes gives 2880/60/24 + 1 = 3 days. The
                        // minute window is then recomputed for the trailing check.
                        if (alert.threshold.interval >= KeepDaysallowedInDB)
                        {
                            Common.setAlertThresholdDaysToKeep((alert.threshold.interval / 60 / 24) + 1);
                            KeepDaysallowedInDB = Common.getAlertThresholdDaysToKeep() * CommonConstants.NO_OF_HOURS_PER_DAY * CommonConstants.NO_OF_MINS_PER_HOUR;
                        }
                        
                        // The trailing interval widens it further only when it is set, reaches the
                        // window, and is longer than the main threshold.
                        if (alert.thresholdTrailing.interval != -1 && alert.thresholdTrailing.interval >= KeepDaysallowedInDB && alert.thresholdTrailing.interval > alert.threshold.interval)
                        { 
                            Common.setAlertThresholdDaysToKeep((alert.thresholdTrailing.interval / 60 / 24) + 1);
                            KeepDaysallowedInDB = Common.getAlertThresholdDaysToKeep() * CommonConstants.NO_OF_HOURS_PER_DAY * CommonConstants.NO_OF_MINS_PER_HOUR;
                        }


                            // An existing profile is updated and keeps its stored integer id,
                            // while a new one gets its id from addNotifyProfiles. Both attach
                            // group 15 and the hidden group id from ProcessDeviceFilter, and store
                            // the disabled flag as the inverse of alert.enabled.
                            if (np.ProfileId != null)
                        {
                            npDb.UpdateNotifyProfileByProfileGuid(np.ProfileId,  // guid
                                alert.profileName,         // profile name
                                (long)newStatusMask,       // new status mask
                                (long)sMasks.SuppliesMask, 
                                15,     // the devices group....
                                string.Empty, // device group's name
                                alert.threshold.interval, (int)nthreshold,      // threshold/intervals..
                                alert.thresholdTrailing.interval, (int)nthresholdTrailing,
                                !alert.enabled,    // disable/ enable this alert                                 
                                hiddenGroup_addedORupdatedID,       // HGroups added 
                                (int)GetOperatandType(alert.alertProfileOperator));
                                    

                                    profileID = np.intProfileId;   
                        }
                        else
                            profileID = npDb.addNotifyProfiles(alert.profileName,      // name of this notification profile
                                15,      // the only preselected selected group in group tree ("Managed Devices")
                                (long)newStatusMask,    // addr/perf bitmask
                                (long)sMasks.SuppliesMask, // supplies bit mask 
                                "", // "machine Orientation"
                                "", // "systemAlert"
                                string.Empty, // "preselectedGroupName"
                                false, // "useAllTheDevicesForCriteria"
                                true, // "sendSmtpMail"
                                null, // "smtpPrimaryServerNames"
                                0, // "smtpPrimaryPort"
                                null, // "smtpBackupServerNames"
                                !alert.enabled, // alert is disabled or enabled in XSM tree for this profile 
                                "", // "smtpPerServerTimeout"
                                alert.threshold.interval, (int)nthreshold, // threshold time/ and primary interval....
                                alert.thresholdTrailing.interval, (int)nthresholdTrailing, //secondary/ trailing interval....
                                false, // "useSsl"
                                false, // "requireAuthentication"
                                0, // "disposition"
                                0, //sDataListActionEnumIndex
                                0, // "hiddenGroupID" 
                                hiddenGroup_addedORupdatedID, // HGroupID added. 
                                alert.profileId,// profile id
                                (int)GetOperatandType(alert.alertProfileOperator));

                        // Code added as per 3114.
                        // As the filter and status mask remain the same , then isNewDevMembershipGroup is false. It should be considered as a need for updating as well, for "EnableDisableFilter"
                        if (isNewDevMembershipGroup || isAlertChanged || isStatusMaskChanged || isSuppliesMaskchanged)
                        {
                            // we might have a group that already existed and only the values changed within it. 
                            // For that case we don't need to run the "dynamic" group updation. So don't add that group to our updated list.... 
                            if (!updatedProfiles.ContainsKey(profileID))
                            {
                                // The first entry for a profile id wins, pairing it with its
                                // hidden group for the notification pass at the end.
                                updatedProfiles.Add(profileID, hiddenGroup_addedORupdatedID);
                            }
                        }
                    
                        // Every processed profile, changed or not, is recorded so the clean-up
                        // keeps it and its hidden group.
                        addedUpdatedProfilesGUIDs.Add(alert.profileId);
                        addedUpdatedSubGroupIDsofManagedDeviceGroup.Add(hiddenGroup_addedORupdatedID);   //Fix For SSPFB50001-3158
                    }
                  }//end foreach loop
    
            }
            else
            {
                // Empty or null input still leaves one placeholder in each keep list: a blank GUID
                // and -1.
                addedUpdatedProfilesGUIDs.Add(string.Empty);   //Fix For Bug No 15160 : Delete all Alert Filters if there is no filter.
                //Fix For SSPFB50001-3158
                addedUpdatedSubGroupIDsofManagedDeviceGroup.Add(-1);
            }
            // Clean-up runs profiles first, then their alert filters, then sub-groups of group 15,
            // each against the keep lists.
            npDb.DeleteNotifyProfilesNotInTheList(addedUpdatedProfilesGUIDs, 15);

            // delete Alert Filters
            afDb.DeleteByProfileIDsNotInTheList(addedUpdatedProfilesGUIDs);

            // delete device membership group filters as well. Note that the Hidden Group generated dynamically has always negative integers
            groupDb.DeleteSubGroupsOfManagedGroupNotInTheList(addedUpdatedSubGroupIDsofManagedDeviceGroup, 15);

            // Runs after all database changes, passing only profiles collected in updatedProfiles,
            // each with its hidden group id.
            AlertThresholdTrigger alertThrsholdTrigger = new AlertThresholdTrigger(GS);

            foreach (DictionaryEntry updatedProfile in updatedProfiles)
            {
                alertThrsholdTrigger.notifyEmailsForNewGroupProfile((int)updatedProfile.Key, (int)updatedProfile.Value);
            }

        }
    }
}
