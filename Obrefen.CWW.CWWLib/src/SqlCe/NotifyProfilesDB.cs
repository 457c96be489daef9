using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    ///     The typed NotifyProfiles Db Class for the Local database
    /// </summary>
    internal class NotifyProfilesDB :
        BaseDB, INotifyProfilesDB
    {
        /// <summary>
        /// This object is used to connect to a particular database
        /// </summary>
        /// <param name="Dsn">Connecting database connection information</param>
        public NotifyProfilesDB(string Dsn) : base(Dsn)
        {
        }

        // Added for Trending trailingEdgeThresholdValue & trailingEdgeThresholdUnits
        public void GetProfileTrailingEdgeThreshold(int profileID, out int trailingEdgeThresholdValue, out int trailingEdgeThresholdUnits)
        {
            //-1 means for Quantity based Alerts
             trailingEdgeThresholdValue = -1;

            //1 days
            trailingEdgeThresholdUnits = 1;

            // Reads only the first matching row; when no row matches, the caller keeps the
            // defaults set above (-1 and 1).
            string strSql = @"SELECT gnp_trailingEdgeThresholdValue, gnp_trailingEdgeThresholdUnits " +
                            "FROM groupNotifyProfiles " +
                            "WHERE (gnp_profileID = @profileID)";

            using (IDataReader dr = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql,
                new KeyValuePair<string, object>("@profileID", profileID)))
            {
                // With no row for this profile the out values stay at their defaults and no error
                // is raised.
                if (dr.Read())
                {
                    trailingEdgeThresholdValue = getDBInt32(dr, "gnp_trailingEdgeThresholdValue");
                    trailingEdgeThresholdUnits = getDBInt32(dr, "gnp_trailingEdgeThresholdUnits");
                }
            }
        }

        /// <summary>
        /// Changes only the two trailing-edge columns; when no row matches the profile ID, nothing
        /// is updated and no error is raised.
        /// </summary>
        public void SetProfileTrailingEdgeThreshold(int profileID, int trailingEdgeThresholdValue, int trailingEdgeThresholdUnits)
        {
            string strSql = @"UPDATE groupNotifyProfiles " +
                            "SET gnp_trailingEdgeThresholdValue = @trailingEdgeThresholdValue, gnp_trailingEdgeThresholdUnits = @trailingEdgeThresholdUnits " +
                            "WHERE (gnp_profileID = @profileID)";

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql,
                new KeyValuePair<string, object>("@trailingEdgeThresholdValue", trailingEdgeThresholdValue),
                new KeyValuePair<string, object>("@trailingEdgeThresholdUnits", trailingEdgeThresholdUnits),
                new KeyValuePair<string, object>("@profileID", profileID));
        }


        /// <summary>
        /// Add NotifyProfile to database
        /// </summary>
        public void AddNotifyProfile(string profileID, string displayName, long statusMask, long suppliesStatusMask, int groupID,
            string selectedColumns, int thresholdValue, int thresholdUnits, int trailingEdgethresholdValue,
            int trailingEdgethresholdUnits, bool enabled, string alertFilterInExpression, int hiddenGroup)
        {
            // Column list and value list must stay in the same order; each AddOleDbValue call
            // fills the next column in the list.
            StringBuilder strSql = new StringBuilder("INSERT INTO [groupNotifyProfiles]");
            strSql.Append("([gnp_displayName],[gnp_groupID],[gnp_statusMask],[gnp_suppliesStatusMask],");
            strSql.Append("[gnp_selectedColumns],[gnp_thresholdValue],[gnp_thresholdUnits],[gnp_trailingEdgeThresholdValue], [gnp_trailingEdgeThresholdUnits],[gnp_helpDeskEnabled],[gnp_alertFilterInExpression], [gnp_HiddenGroupID]");
            strSql.Append(") values ( ");
            strSql.Append("@displayName,");
            // Each AddOleDbValue call appears to append a value followed by a trailing comma,
            // which is why the last comma is trimmed below.
            AddOleDbValue(ref strSql, groupID);
            AddOleDbValue(ref strSql, statusMask);
            AddOleDbValue(ref strSql, suppliesStatusMask);
            strSql.Append("@selectedColumns,");
            AddOleDbValue(ref strSql, thresholdValue);
            AddOleDbValue(ref strSql, thresholdUnits);
            AddOleDbValue(ref strSql, trailingEdgethresholdValue);
            AddOleDbValue(ref strSql, trailingEdgethresholdUnits);
            // The enabled flag goes into gnp_helpDeskEnabled, the tenth column in the list,
            // stored as 1 or 0.
            if (enabled)
            {
                AddOleDbValue(ref strSql, 1);
            }
            else
            {
                AddOleDbValue(ref strSql, 0);
            }
            // The text values go in as parameters so that quotes in the filter expression or
            // in names cannot break the statement.
            strSql.Append("@alertFilterInExpression,");
            AddOleDbValue(ref strSql, hiddenGroup);
            // Drops the trailing comma left by the last value before the list is closed,
            // giving "..., value)" and not "..., value,)".
            strSql = strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(")");
            // Null strings are sent as DBNull so the columns are stored as NULL rather than
            // failing parameter binding.
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql.ToString(),
                new KeyValuePair<string, object>("@displayName", (object)displayName ?? DBNull.Value),
                new KeyValuePair<string, object>("@selectedColumns", (object)selectedColumns ?? DBNull.Value),
                new KeyValuePair<string, object>("@alertFilterInExpression", (object)alertFilterInExpression ?? DBNull.Value));
        }

        /// <summary>
        /// The caller owns the returned reader and must dispose of it to release the connection.
        /// </summary>
        public IDataReader GetAllNotifyProfiles()
        {
            string strSql = "SELECT * FROM [groupNotifyProfiles]";
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql);
        }

        /// <summary>
        /// Removes a notify profile from the database together with its group filter and its group.
        /// </summary>
        /// <param name="profileID">ID of the profile to remove.</param>
        public void RemoveProfile(string profileID)
        {
            //Get the groupID before deleting the NotifyProfile
            string strSql = "select gnp_groupID from [groupNotifyProfiles] where [gnp_profileID] = @profileID";
            // The group ID has to be read before the delete, because once the profile row is gone
            // it can no longer be looked up.
            object objProfileID = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSql,
                new KeyValuePair<string, object>("@profileID", (object)profileID ?? DBNull.Value));

            // An unknown profile ID returns here and nothing is deleted. A NULL group column would
            // come back as DBNull, not null, and the cast below would then throw.
            if(objProfileID == null)
                return;
            // The direct cast assumes gnp_groupID comes back as a boxed Int32; any other column
            // type throws InvalidCastException.
            int groupID = ((int)objProfileID);
            //Delete the NotifyProfile
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text,
                "DELETE FROM [groupNotifyProfiles] where [gnp_profileID] = @profileID",
                new KeyValuePair<string, object>("@profileID", (object)profileID ?? DBNull.Value));

            //Delete the group filter for this NotiftyProfile
            GroupFilterDB gfDB = new GroupFilterDB(Dsn);
            // The filter is removed before its group is deleted. Each delete runs as its own
            // command, so a failure partway leaves the earlier deletes committed.
            gfDB.deleteByGroupID(groupID);

            //Delete the Group
            GroupDB gDB = new GroupDB(Dsn);
            gDB.deleteGroup(groupID);
        }
        /// <summary>
        /// Gets the IDs of all notify profiles.
        /// </summary>
        public ArrayList GetAllProfileIDs()
        {
            string strSql = "SELECT gnp_profileID FROM [groupNotifyProfiles]";
            ArrayList profIds = new ArrayList();
            using (IDataReader dr = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql))
            {
                while (dr.Read())
                {
                    // Profile IDs are stored as boxed ints in the untyped list; callers must cast
                    // them back.
                    profIds.Add(getDBInt32(dr, "gnp_profileID"));
                }
            }

            return profIds;
        }
        /// <summary>
        /// Unlike RemoveProfile, this leaves the profile's group and group filter in place.
        /// </summary>
        public void DeleteNotifyProfileOnly(string profileID)
        {
            //Delete the NotifyProfile
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text,
                "DELETE FROM [groupNotifyProfiles] where [gnp_profileID] = @profileID",
                new KeyValuePair<string, object>("@profileID", (object)profileID ?? DBNull.Value));
        }


        /// <summary>
        /// Deletes the rows in the managed group whose gnp_alertFilterGuid is not in the list. A
        /// null or empty list deletes nothing, not everything.
        /// </summary>
        public void DeleteNotifyProfilesNotInTheList(System.Collections.ICollection profileList, int managedGroupID)
        {
            if (profileList != null && profileList.Count > 0)
            {
                List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
                string cleanQueueListStatement = " [gnp_alertFilterGuid]  not in ( ";
                // Every element must be a string, or the foreach cast throws InvalidCastException.
                foreach (string queueName in profileList)
                {
                    // Each item gets its own parameter. For example, three items give "not in (
                    // @profile0,@profile1,@profile2)".
                    string paramName = "@profile" + parameters.Count;
                    parameters.Add(new KeyValuePair<string, object>(paramName, (object)queueName ?? DBNull.Value));
                    cleanQueueListStatement = cleanQueueListStatement + paramName + ",";
                }
                // Removes the comma after the last parameter name before the list is closed.
                cleanQueueListStatement = cleanQueueListStatement.TrimEnd(',');
                cleanQueueListStatement = cleanQueueListStatement + ")";

                string strCommand = "DELETE FROM [groupNotifyProfiles] where " + cleanQueueListStatement;

                // The int group ID is formatted directly into the SQL; only the list items are
                // parameterised.
                strCommand = strCommand + " and gnp_groupID= " + managedGroupID;
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strCommand, parameters.ToArray());

            }
        }

        /// <summary>
        /// Gets a notify profile by its alert filter guid.
        /// </summary>
        /// <param name="profileID">Alert filter guid of the profile.</param>
        public IDataReader GetNotifyProfileByProfileID(string profileID)
        {
            // Despite the parameter name, this matches on the alert filter guid and not on
            // gnp_profileID.
            string strSql = "SELECT * FROM [groupNotifyProfiles] where gnp_alertFilterGuid=@profileID";

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql,
                new KeyValuePair<string, object>("@profileID", (object)profileID ?? DBNull.Value));
        }

        /// <summary>
        /// Matches rows by alert filter guid. The enabled flag is written straight into
        /// gnp_disableProfile as 1 or 0.
        /// </summary>
        public void UpdateNotifyProfileByProfileGuid(string profileID, string displayName, long statusMask, long suppliesStatusMask, int groupID,
            string selectedColumns, int thresholdValue, int thresholdUnits, int thresholdTrailingValue, int thresholdTrailingUnits,
            bool enabled, int hiddenGroup, int alertProfileOperator)
        {
                string strSql = " update [groupNotifyProfiles] set ";
                strSql = strSql + "gnp_displayName=@displayName,";
                // The numeric values are formatted into the SQL text, while the strings below go
                // in as parameters.
                strSql = strSql + "gnp_statusMask=" + statusMask + ",";
                strSql = strSql + "gnp_suppliesStatusMask=" + suppliesStatusMask + ",";
                strSql = strSql + "gnp_groupID=" + groupID + ",";
                strSql = strSql + "gnp_selectedColumns=@selectedColumns,";
                strSql = strSql + "gnp_thresholdValue=" + thresholdValue + ",";
                strSql = strSql + "gnp_thresholdUnits=" + thresholdUnits + ",";
                strSql = strSql + "gnp_trailingEdgeThresholdValue=" + thresholdTrailingValue + ",";
                strSql = strSql + "gnp_trailingEdgeThresholdUnits=" + thresholdTrailingUnits + ",";
                if( enabled )
                {
                    strSql = strSql + "gnp_disableProfile=" + 1 + ",";
                }
                else
                {
                    strSql = strSql + "gnp_disableProfile=" + 0 + ",";
                }
                strSql = strSql + "gnp_HiddenGroupID=" + hiddenGroup + ",";
                // This is the last assignment, so it carries no trailing comma before the WHERE
                // clause.
                strSql = strSql + "gnp_alertFilterOperator=" + alertProfileOperator;
                strSql = strSql + " where gnp_alertFilterGuid=@profileID";
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql,
                    new KeyValuePair<string, object>("@displayName", (object)displayName ?? DBNull.Value),
                    new KeyValuePair<string, object>("@selectedColumns", (object)selectedColumns ?? DBNull.Value),
                    new KeyValuePair<string, object>("@profileID", (object)profileID ?? DBNull.Value));
        }

        /// <summary>
        /// Looks up the row by its integer ID and sets its guid, hidden group and operator.
        /// </summary>
        public void UpdateNotifyProfile(int profileID, string alertFilterGuid, int hiddenGroup, int alertProfileOperator)
        {
            string strSql = " update [groupNotifyProfiles] set ";
            strSql = strSql + "gnp_alertFilterGuid=@alertFilterGuid,";
            strSql = strSql + "gnp_HiddenGroupID=" + hiddenGroup + ",";
            strSql = strSql + "gnp_alertFilterOperator=" + alertProfileOperator;
            strSql = strSql + " where gnp_profileID=" + profileID;
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql,
                new KeyValuePair<string, object>("@alertFilterGuid", (object)alertFilterGuid ?? DBNull.Value));
        }

        /// <summary>
        /// Changes only the hidden group of the rows that match the guid.
        /// </summary>
        public void UpdateNotifyProfileByProfileGuid(string profileID, int hiddenGroup)
        {
            string strSql = " update [groupNotifyProfiles] set ";
            strSql = strSql + "gnp_HiddenGroupID=" + hiddenGroup; ;
            strSql = strSql + " where gnp_alertFilterGuid=@profileID";
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql,
                new KeyValuePair<string, object>("@profileID", (object)profileID ?? DBNull.Value));
        }
        /// <summary>
        ///     Delete NotifyProfile
        /// </summary>
        /// <param name="intProfileID" type="int">
        ///     <para>
        ///      ProfileID
        ///   </para>
        /// </param>
        /// <returns>
        ///     <para>
        ///  bool
        ///   </para>
        /// </returns>
        public bool deleteNotifyProfile(int intProfileID)
        {
            // Always returns true, whether or not a row matched; database errors come out as
            // exceptions.
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text,
                "delete [groupNotifyProfiles] where  [gnp_profileID] = " + intProfileID.ToString());
            return true;
        }
        /// <summary>
        ///     Get all NotifyProfiles for a group
        /// </summary>
        /// <param name="intGroupID" type="int">
        ///     <para>
        ///      GroupID
        ///   </para>
        /// </param>
        /// <returns>
        ///     <para>
        ///  IDataReader
        ///   </para>
        /// </returns>
        public IDataReader getAllNotifyProfilesByGroupID(int intGroupID)
        {
            // The caller must dispose of the returned reader.
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text,
                "select * from [groupNotifyProfiles] where gnp_groupID = " + intGroupID.ToString());
        }

        public DataSet GetAllProfiles()
        {
            // Returns only the profiles whose disable flag is 0.
            string strSql = "SELECT * from groupNotifyProfiles where gnp_disableProfile = 0";
            return XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, strSql);
        }

        /// <summary>
        ///     Get a NotifyProfile by profileId
        /// </summary>
        /// <param name="intProfileID" type="int">
        ///     <para>
        ///      ProfileID
        ///   </para>
        /// </param>
        /// <returns>
        ///     <para>
        ///  IDataReader
        ///   </para>
        /// </returns>
        public IDataReader getGroupNotifyProfilesByProfileID(int intProfileID)
        {
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text,
                "select * from [groupNotifyProfiles] where gnp_profileID = " + intProfileID.ToString());
        }

        /// <summary>
        /// A disabled or unknown profile gives a DataSet with an empty table, not null.
        /// </summary>
        public DataSet GetProfile(int profileID)
        {
            string strSql = "SELECT * from groupNotifyProfiles where gnp_disableProfile = 0 and gnp_profileID = " + profileID.ToString();
            return XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, strSql);
        }

        /// <summary>
        ///     Get a NotifyProfileID by profileName and GroupID
        /// </summary>
        /// <param name="displayName" type="string">
        ///     <para>
        ///      ProfileDisplayName
        ///  </para>
        /// </param>
        /// <param name="groupID" type="int">
        ///     <para>
        ///      GroupID
        ///  </para>
        /// </param>
        /// <returns>
        ///     <para>
        ///  int
        ///  </para>
        /// </returns>
        public int getProfileIDByNameAndGroupID(string displayName, int groupID)
        {
            // -1 is returned when no profile has this name in the group.
            int intProfileID = -1;
            object obj =
                XDADbHelper.ExecuteScalar(Dsn, CommandType.Text,
                    "select [gnp_profileID] from [groupNotifyProfiles] where gnp_displayName = @displayName" +
                    " AND gnp_groupID = " + groupID.ToString(),
                    new KeyValuePair<string, object>("@displayName", (object)displayName ?? DBNull.Value));
            // ExecuteScalar returns the first column of the first row, so if several rows match,
            // only the first ID is returned.
            if (obj != null)
                intProfileID = (int)obj;
            return intProfileID;
        }

        public int getProfileIDByAlertFilterGuid(string alertFilterGuid)
        {
            // -1 is returned when no profile has this guid.
            int intProfileID = -1;
            object obj =
                XDADbHelper.ExecuteScalar(Dsn, CommandType.Text,
                    "select [gnp_profileID] from [groupNotifyProfiles] where gnp_alertFilterGuid = @alertFilterGuid",
                    new KeyValuePair<string, object>("@alertFilterGuid", (object)alertFilterGuid ?? DBNull.Value));
            if (obj != null)
                intProfileID = (int)obj;
            return intProfileID;
        }

        /// <summary>
        ///     Update NotifyProfile
        /// </summary>
        /// <param name="intProfileID" type="int">
        ///     <para>
        ///      ProfileID
        ///  </para>
        /// </param>
        /// <param name="strDisplayName" type="string">
        ///     <para>
        ///      DisplayName
        ///  </para>
        /// </param>
        /// <param name="intGroupID" type="int">
        ///     <para>
        ///      GroupID
        ///  </para>
        /// </param>
        /// <param name="intStatusMask" type="long">
        ///     <para>
        ///      StatusMask
        ///  </para>
        /// </param>
        /// <param name="suppliesStatusMask" type="long">
        ///     <para>
        ///      SuppliesStatusMask
        ///  </para>
        /// </param>
        /// <param name="strEMailAddresses" type="string">
        ///     <para>
        ///      EMailAddresses
        ///  </para>
        /// </param>
        /// <param name="LangID" type="string">
        ///     <para>
        ///      LangID
        ///  </para>
        /// </param>
        /// <param name="strSelectedColumns" type="string">
        ///     <para>
        ///      SelectedColumns
        ///  </para>
        /// </param>
        /// <param name="bOrMask" type="bool">
        ///     <para>
        ///      OrMask
        ///  </para>
        /// </param>
        /// <param name="bAutoSubject" type="bool">
        ///     <para>
        ///      AutoSubject
        ///  </para>
        /// </param>
        /// <param name="strSubjectText" type="string">
        ///     <para>
        ///      SubjectText
        ///  </para>
        /// </param>
        /// <param name="intCustomNoteType" type="int">
        ///     <para>
        ///      CustomNoteType
        ///  </para>
        /// </param>
        /// <param name="strCustomNote" type="string">
        ///     <para>
        ///      CustomNote
        ///  </para>
        /// </param>
        /// <param name="blnDisableProfile" type="bool">
        ///     <para>
        ///      DsbleProfile
        ///  </para>
        /// </param>
        /// <param name="strXamColumns" type="string">
        ///     <para>
        ///      XamColumns
        ///  </para>
        /// </param>
        /// <param name="intThresholdValue" type="int">
        ///     <para>
        ///      ThreadholdValue
        ///  </para>
        /// </param>
        /// <param name="intThresholdUnits" type="int">
        ///     <para>
        ///      ThresholdUnits
        ///  </para>
        /// </param>
        /// <param name="intThresholdTrailingValue" type="int">
        ///     <para>
        ///      ThresholdTrailingValue for trailingEdgeThresholdValue
        ///  </para>
        /// </param>
        /// <param name="intThresholdTrailingUnits" type="int">
        ///     <para>
        ///      ThresholdTrailingUnits for trailingEdgeThresholdUnits
        ///  </para>
        /// </param>
        /// <param name="boolEmailEnabled" type="bool">
        ///     <para>
        ///      EmailEnabled
        ///  </para>
        /// </param>
        /// <param name="boolHelpDeskEnabled" type="bool">
        ///     <para>
        ///      HelpDeskEnabled
        ///  </para>
        /// </param>
        /// <param name="intHelpDeskCategoryID" type="int">
        ///     <para>
        ///      HelpDeskCategoryID
        ///  </para>
        /// </param>
        /// <param name="intHelpDeskSubCategoryID" type="int">
        ///     <para>
        ///      HelpDeskSubCategoryID
        ///  </para>
        /// </param>
        /// <param name="intHelpDeskSubSubCategoryID" type="int">
        ///     <para>
        ///      HelpDeskSubSubCategoryID
        ///  </para>
        /// </param>
        /// <returns>
        ///     <para>
        /// bool
        ///  </para>
        /// </returns>
        public bool updateNotifyProfiles(int intProfileID, string strDisplayName,
            int intGroupID, long intStatusMask,
            long suppliesStatusMask,
            string strEMailAddresses, string LangID, string strSelectedColumns,
            bool bOrMask, bool bAutoSubject, string strSubjectText,
            int intCustomNoteType, string strCustomNote,
            bool blnDisableProfile, string strXamColumns,
            int intThresholdValue, int intThresholdUnits, int intThresholdTrailingValue, int intThresholdTrailingUnits,
            bool boolEmailEnabled, bool boolHelpDeskEnabled,
            int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID)
        {
            // The booleans are written as 1 or 0. The custom note type is bound as a string
            // parameter, unlike the integers formatted into the SQL text.
            string strSql = "update [groupNotifyProfiles] set ";
            strSql = strSql + " [gnp_displayName]			= @displayName , ";
            strSql = strSql + " [gnp_groupID]			    = " + intGroupID + " , ";
            strSql = strSql + " [gnp_statusMask]			= " + intStatusMask + " , ";
            strSql = strSql + " [gnp_suppliesStatusMask]	= " + suppliesStatusMask + " , ";
            strSql = strSql + " [gnp_emailAddresses]		= @emailAddresses , ";
            strSql = strSql + " [gnp_langID]				= @langID , ";
            strSql = strSql + " [gnp_selectedColumns]		= @selectedColumns , ";
            strSql = strSql + " [gnp_orMask]			    = " + (bOrMask ? 1 : 0) + " , ";
            strSql = strSql + " [gnp_automaticSubject]		= " + (bAutoSubject ? 1 : 0) + " , ";
            strSql = strSql + " [gnp_customSubjectText]	= @customSubjectText , ";
            strSql = strSql + " [gnp_customNoteType]		= @customNoteType , ";
            strSql = strSql + " [gnp_customBodyText]		= @customBodyText , ";
            strSql = strSql + " [gnp_disableProfile]		= " + (blnDisableProfile ? 1 : 0) + " , ";
            strSql = strSql + " [gnp_xamColumns]			= @xamColumns , ";
            strSql = strSql + " [gnp_thresholdValue]		= " + intThresholdValue + " , ";
            strSql = strSql + " [gnp_thresholdUnits]		= " + intThresholdUnits + " , ";
            strSql = strSql + " [gnp_trailingEdgeThresholdValue]		= " + intThresholdTrailingValue + " , ";
            strSql = strSql + " [gnp_trailingEdgeThresholdUnits]		= " + intThresholdTrailingUnits + " , ";
            strSql = strSql + " [gnp_emailEnabled]			= " + (boolEmailEnabled ? 1 : 0) + " , ";
            strSql = strSql + " [gnp_helpDeskEnabled]		= " + (boolHelpDeskEnabled ? 1 : 0) + " , ";
            strSql = strSql + " [gnp_helpDeskCategoryID]		= " + intHelpDeskCategoryID + " , ";
            strSql = strSql + " [gnp_helpDeskSubCategoryID]	= " + intHelpDeskSubCategoryID + " , ";
            // This is the last assignment, so it has no trailing comma before the WHERE clause.
            strSql = strSql + " [gnp_helpDeskSubSubCategoryID]	= " + intHelpDeskSubSubCategoryID + "  ";
            strSql = strSql + " where ([gnp_profileID] = " + intProfileID + ")";
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql,
                new KeyValuePair<string, object>("@displayName", (object)strDisplayName ?? DBNull.Value),
                new KeyValuePair<string, object>("@emailAddresses", (object)strEMailAddresses ?? DBNull.Value),
                new KeyValuePair<string, object>("@langID", (object)LangID ?? DBNull.Value),
                new KeyValuePair<string, object>("@selectedColumns", (object)strSelectedColumns ?? DBNull.Value),
                new KeyValuePair<string, object>("@customSubjectText", (object)strSubjectText ?? DBNull.Value),
                new KeyValuePair<string, object>("@customNoteType", intCustomNoteType.ToString()),
                new KeyValuePair<string, object>("@customBodyText", (object)strCustomNote ?? DBNull.Value),
                new KeyValuePair<string, object>("@xamColumns", (object)strXamColumns ?? DBNull.Value));

            // Always returns true; a failure surfaces as an exception from the helper.
            return true;
        }


        /// <summary>
        ///     Add NotifyProfile
        /// </summary>
        /// <param name="strDisplayName" type="string">
        ///     <para>
        ///    Profile DisplayName
        ///  </para>
        /// </param>
        /// <param name="intGroupID" type="int">
        ///     <para>
        ///      GroupID
        ///  </para>
        /// </param>
        /// <param name="intStatusMask" type="long">
        ///     <para>
        ///      StatusMask
        ///  </para>
        /// </param>
        /// <param name="suppliesStatusMask" type="long">
        ///     <para>
        ///      SuppliesStatusMask
        ///  </para>
        /// </param>
        /// <param name="strEMailAddresses" type="string">
        ///     <para>
        ///      EMailAddresses
        ///  </para>
        /// </param>
        /// <param name="LangID" type="string">
        ///     <para>
        ///      LangID
        ///  </para>
        /// </param>
        /// <param name="strSelectedColumns" type="string">
        ///     <para>
        ///      SelectedColumns
        ///  </para>
        /// </param>
        /// <param name="bOrMask" type="bool">
        ///     <para>
        ///      OrMask
        ///  </para>
        /// </param>
        /// <param name="bAutoSubject" type="bool">
        ///     <para>
        ///      AutoSubject
        ///  </para>
        /// </param>
        /// <param name="strSubjectText" type="string">
        ///     <para>
        ///      SubjectText
        ///  </para>
        /// </param>
        /// <param name="intCustomNoteType" type="int">
        ///     <para>
        ///      CustomNoteType
        ///  </para>
        /// </param>
        /// <param name="strCustomNote" type="string">
        ///     <para>
        ///      CustomNote
        ///  </para>
        /// </param>
        /// <param name="blnDisableProfile" type="bool">
        ///     <para>
        ///      DsbleProfile
        ///  </para>
        /// </param>
        /// <param name="strXamColumns" type="string">
        ///     <para>
        ///      XamColumns
        ///  </para>
        /// </param>
        /// <param name="intThresholdValue" type="int">
        ///     <para>
        ///      ThreadholdValue
        ///  </para>
        /// </param>
        /// <param name="intThresholdUnits" type="int">
        ///     <para>
        ///      ThresholdUnits
        ///  </para>
        /// </param>
        /// <param name="trailingEdgeThresholdValue" type="int">
        ///     <para>
        ///      trailingEdgeThresholdValue
        ///  </para>
        /// </param>
        /// <param name="trailingEdgeThresholdUnits" type="int">
        ///     <para>
        ///      trailingEdgeThresholdUnits
        ///  </para>
        /// </param>
        /// <param name="boolEmailEnabled" type="bool">
        ///     <para>
        ///      EmailEnabled
        ///  </para>
        /// </param>
        /// <param name="boolHelpDeskEnabled" type="bool">
        ///     <para>
        ///      HelpDeskEnabled
        ///  </para>
        /// </param>
        /// <param name="intHelpDeskCategoryID" type="int">
        ///     <para>
        ///      HelpDeskCategoryID
        ///  </para>
        /// </param>
        /// <param name="intHelpDeskSubCategoryID" type="int">
        ///     <para>
        ///      HelpDeskSubCategoryID
        ///  </para>
        /// </param>
        /// <param name="intHelpDeskSubSubCategoryID" type="int">
        ///     <para>
        ///      HelpDeskSubSubCategoryID
        ///  </para>
        /// </param>
        /// <returns>
        ///     <para>
        ///  int
        ///   </para>
        /// </returns>
        public int addNotifyProfiles(string strDisplayName,
                                    int intGroupID, long intStatusMask,
                                    long suppliesStatusMask, string strEMailAddresses,
                                    string LangID, string strSelectedColumns,
                                    bool bOrMask, bool bAutoSubject,
                                    string strSubjectText, int intCustomNoteType,
                                    string strCustomNote, bool blnDisableProfile,
                                    string strXamColumns, int intThresholdValue,
                                    int intThresholdUnits, int trailingEdgeThresholdValue, int trailingEdgeThresholdUnits,
                                    bool boolEmailEnabled, bool boolHelpDeskEnabled,
                                    int intHelpDeskCategoryID, int intHelpDeskSubCategoryID,
                                    int intHelpDeskSubSubCategoryID, int hiddenGroupID, string alertFilterProfileID, int alertFilterOperator)
        {
            // Column and value orders must match one for one; 27 columns are filled from 27
            // values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"insert into [groupNotifyProfiles] (
                                [gnp_displayName],[gnp_groupID],[gnp_statusMask],[gnp_suppliesStatusMask],[gnp_emailAddresses],
                                [gnp_langID],[gnp_selectedColumns],[gnp_orMask],[gnp_automaticSubject],[gnp_customSubjectText],
                                [gnp_customNoteType],[gnp_customBodyText],[gnp_disableProfile],[gnp_xamColumns],[gnp_thresholdValue],
                                [gnp_thresholdUnits],[gnp_trailingEdgeThresholdValue],[gnp_trailingEdgeThresholdUnits],[gnp_emailEnabled],[gnp_helpDeskEnabled],[gnp_helpDeskCategoryID],[gnp_helpDeskSubCategoryID],
                                [gnp_helpDeskSubSubCategoryID],[gnp_HiddenGroupID],[gnp_alertFilterGuid],[gnp_alertFilterOperator],[gnp_updateDate])
                                values (");
            strSql.Append("@displayName,");
            AddOleDbValue(ref strSql, intGroupID);
            AddOleDbValue(ref strSql, intStatusMask);
            AddOleDbValue(ref strSql, suppliesStatusMask);
            strSql.Append("@emailAddresses,");
            strSql.Append("@langID,");
            strSql.Append("@selectedColumns,");
            AddOleDbValue(ref strSql, bOrMask);
            AddOleDbValue(ref strSql, bAutoSubject);
            strSql.Append("@customSubjectText,");
            // Here the custom note type goes in as a literal value, whereas updateNotifyProfiles
            // binds it as a string parameter.
            AddOleDbValue(ref strSql, intCustomNoteType);
            strSql.Append("@customBodyText,");
            AddOleDbValue(ref strSql, blnDisableProfile);
            strSql.Append("@xamColumns,");
            AddOleDbValue(ref strSql, intThresholdValue);
            AddOleDbValue(ref strSql, intThresholdUnits);
            AddOleDbValue(ref strSql, trailingEdgeThresholdValue);
            AddOleDbValue(ref strSql, trailingEdgeThresholdUnits);
            AddOleDbValue(ref strSql, boolEmailEnabled);
            AddOleDbValue(ref strSql, boolHelpDeskEnabled);
            AddOleDbValue(ref strSql, intHelpDeskCategoryID);
            AddOleDbValue(ref strSql, intHelpDeskSubCategoryID);
            AddOleDbValue(ref strSql, intHelpDeskSubSubCategoryID);
            AddOleDbValue(ref strSql, hiddenGroupID);
            strSql.Append("@alertFilterGuid,");
            AddOleDbValue(ref strSql, alertFilterOperator);
            // The update date is the local time of this machine, taken at the moment of the
            // insert.
            AddOleDbValue(ref strSql, DateTime.Now);
            // Drops the trailing comma after the date value before the list is closed.
            strSql = strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(")");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql.ToString(),
                new KeyValuePair<string, object>("@displayName", (object)strDisplayName ?? DBNull.Value),
                new KeyValuePair<string, object>("@emailAddresses", (object)strEMailAddresses ?? DBNull.Value),
                new KeyValuePair<string, object>("@langID", (object)LangID ?? DBNull.Value),
                new KeyValuePair<string, object>("@selectedColumns", (object)strSelectedColumns ?? DBNull.Value),
                new KeyValuePair<string, object>("@customSubjectText", (object)strSubjectText ?? DBNull.Value),
                new KeyValuePair<string, object>("@customBodyText", (object)strCustomNote ?? DBNull.Value),
                new KeyValuePair<string, object>("@xamColumns", (object)strXamColumns ?? DBNull.Value),
                new KeyValuePair<string, object>("@alertFilterGuid", (object)alertFilterProfileID ?? DBNull.Value));

            // The new ID is found by a second query rather than returned by the insert. With no
            // guid, the lookup is by name and group, and duplicate names there can return an
            // earlier row's ID.
            int profileID = -1;
            if(!System.String.IsNullOrEmpty(alertFilterProfileID) )
            {
                profileID = getProfileIDByAlertFilterGuid(alertFilterProfileID);
            }
            else
            {
                profileID = getProfileIDByNameAndGroupID(strDisplayName, intGroupID);
            }

            return profileID;
        }

        public bool anyProfilesActive()
        {
            // Any enabled profile outside groups 14, 15 and 16 counts as active; ExecuteScalar
            // only needs the first row.
            const String strQuery =
                "select gnp_profileID from [groupNotifyProfiles] where gnp_disableProfile = 0 and gnp_groupID not in (14,15,16)";
            object obj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strQuery);
            if (obj != null)
            {
                return true;
            }
            return false;

        }

        public void SetRemoteProfileBit(int ProfileID, bool Enable)
        {
            int blEnable = 0;
            if (Enable)
            {
                blEnable = 1;
            }
            // Create the sql command string
            const string sqlCommand = " update groupNotifyProfiles set [gnp_IsRemoteProfile] = {0} where gnp_profileID = {1}";

            // Both values are integers, so the formatted SQL reads, for example, "set
            // [gnp_IsRemoteProfile] = 1 where gnp_profileID = 42".
            string strSql = String.Format(sqlCommand, blEnable, ProfileID);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql.ToString());
        }

        public bool GetRemoteProfileBit(int ProfileID)
        {

            const string strQuery = "select [gnp_IsRemoteProfile] from [groupNotifyProfiles] where [gnp_profileID] = {0}";

            string strSql = String.Format(strQuery, ProfileID);
            object obj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSql);
            // Both a missing row and a NULL column are treated as false.
            if (obj != null && obj != DBNull.Value)
            {
                return Convert.ToBoolean(obj);
            }
            return false;
        }


        public bool AnyEmailEnabled()
        {
            // True when at least one profile, enabled or disabled, has e-mail enabled.
            const String strQuery = @"select gnp_emailEnabled 
                                      from groupNotifyProfiles 
                                      where gnp_emailEnabled = {0}";

            string strSql = String.Format(strQuery, 1);
            object obj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSql);
            if (obj != null)
            {
                return true;
            }
            return false;
        }


        public bool AnyPopupsEnabled()
        {
            // Selects the e-mail column but filters on popups; the test only checks whether any
            // row exists.
            const String strQuery = @"select gnp_emailEnabled 
                                      from groupNotifyProfiles 
                                      where gnp_popupsEnabled = {0}";

            string strSql = String.Format(strQuery, 1);
            object obj = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSql);
            if (obj != null)
            {
                return true;
            }
            return false;
        }

        public void SetLanguageforProfile(int profileId, string langID)
        {
            StringBuilder strSql = new StringBuilder();
            // Only the integer ID is formatted into the SQL; the language ID goes in as a
            // parameter.
            strSql.AppendFormat(
                "update groupNotifyProfiles set gnp_langID = @langID where gnp_profileId={0} ",
                profileId);

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql.ToString(),
                new KeyValuePair<string, object>("@langID", (object)langID ?? DBNull.Value));
        }

        public void EmailEnable(int ProfileID, bool Enable)
        {

            StringBuilder strSql = new StringBuilder();
            // The two branches differ only in the flag written, 1 or 0.
            if (Enable)
            {
                strSql.AppendFormat(@"update groupNotifyProfiles set gnp_emailEnabled = {0}", 1);
                strSql.AppendFormat(" where gnp_profileID = {0}", ProfileID);
            }
            else
            {
                strSql.AppendFormat(@"update groupNotifyProfiles set gnp_emailEnabled = {0}", 0);
                strSql.AppendFormat(" where gnp_profileID = {0}", ProfileID);
            }
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql.ToString());
        }

        public void PopupEnable(int ProfileID, bool Enable)
        {
            StringBuilder strSql = new StringBuilder();
            if (Enable)
            {
                strSql.AppendFormat(@"update groupNotifyProfiles set gnp_popupsEnabled = {0}", 1);
                strSql.AppendFormat(" where gnp_profileID = {0}", ProfileID);
            }
            else
            {
                strSql.AppendFormat(@"update groupNotifyProfiles set gnp_popupsEnabled = {0}", 0);
                strSql.AppendFormat(" where gnp_profileID = {0}", ProfileID);
            }
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql.ToString());
        }

        ///<summary>
        ///     Update NotifyProfile email settings
        /// </summary> 
        public void updateNotifyProfileEmail(int profileID, bool boolEmailEnabled, string emailAddresses)
        {
            StringBuilder strSql = new StringBuilder();
            // The address list is written in both branches, so disabling e-mail also replaces the
            // stored addresses, with NULL when none are given.
            if (boolEmailEnabled)
            {
                strSql.AppendFormat(@"update groupNotifyProfiles set gnp_emailEnabled = {0}", 1);
                strSql.Append(" , gnp_emailAddresses = @emailAddresses");
                strSql.AppendFormat(" where gnp_profileID = {0}", profileID);
            }
            else
            {
                strSql.AppendFormat(@"update groupNotifyProfiles set gnp_emailEnabled = {0}", 0);
                strSql.Append(" , gnp_emailAddresses = @emailAddresses");
                strSql.AppendFormat(" where gnp_profileID = {0}", profileID);
            }

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql.ToString(),
                new KeyValuePair<string, object>("@emailAddresses", (object)emailAddresses ?? DBNull.Value));

        }

        /// <summary>
        /// Calling this always throws.
        /// </summary>
        public IDataReader getEnabledProfilesByStatusMask(ulong ulStatusMask)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Calling this always throws; use updateNotifyProfiles instead.
        /// </summary>
        public bool updateNotifyProfilesNoCategories(int intProfileID, string strDisplayName, int intGroupID, long intStatusMask, long suppliesStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, int trailingEdgeThresholdValue, int trailingEdgeThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This overload always throws; the overload that also takes trailing-edge and filter
        /// arguments does the insert.
        /// </summary>
        public int addNotifyProfiles(string strDisplayName, int intGroupID, long intStatusMask, long suppliesStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
