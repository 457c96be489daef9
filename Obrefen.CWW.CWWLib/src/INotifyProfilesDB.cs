using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace Obrefen.CWW.CWWLib
{
    #region INotifyProfilesDB Interface
	/// <summary>
	/// Summary description for NotifyProfilesDB.
	/// </summary>
	internal interface INotifyProfilesDB
	{
        /// <summary>
        /// Creates a profile without trailing-edge threshold values; the overload further down also
        /// takes those, plus a hidden group and an alert filter, and both return an int.
        /// </summary>
        int addNotifyProfiles(string strDisplayName, 
                              int intGroupID, 
                              long intStatusMask,
                              long suppliesStatusMask,
                              string strEMailAddresses,
                              string LangID,
                              string strSelectedColumns,
                              bool bOrMask,
                              bool bAutoSubject,
                              string strSubjectText,
                              int intCustomNoteType,
                              string strCustomNote,
                              bool blnDisableProfile,
                              string strXamColumns, 
                              int intThresholdValue, 
                              int intThresholdUnits,
                              bool boolEmailEnabled,
                              bool boolHelpDeskEnabled,
                              int intHelpDeskCategoryID, 
                              int intHelpDeskSubCategoryID, 
                              int intHelpDeskSubSubCategoryID);
        /// <summary>
        /// Takes the full field set, including the trailing-edge threshold and the three help desk
        /// category ids.
        /// </summary>
        bool updateNotifyProfiles(int intProfileID,
                                  string strDisplayName, 
                                  int intGroupID, 
                                  long intStatusMask, 
                                  long suppliesStatusMask,
                                  string strEMailAddresses,
                                  string LangID,
                                  string strSelectedColumns,
                                  bool bOrMask,
                                  bool bAutoSubject,
                                  string strSubjectText,
                                  int intCustomNoteType,
                                  string strCustomNote,
                                  bool blnDisableProfile,
                                  string strXamColumns, 
                                  int intThresholdValue, 
                                  int intThresholdUnits,
                                  int trailingEdgeThresholdValue, 
                                  int trailingEdgeThresholdUnits,
                                  bool boolEmailEnabled,
                                  bool boolHelpDeskEnabled,
                                  int intHelpDeskCategoryID, 
                                  int intHelpDeskSubCategoryID, 
                                  int intHelpDeskSubSubCategoryID);

        /// <summary>
        /// The same update without the help desk category ids, for callers that do not change those
        /// categories.
        /// </summary>
        bool updateNotifyProfilesNoCategories(int intProfileID,
                                              string strDisplayName, 
                                              int intGroupID, 
                                              long intStatusMask, 
                                              long suppliesStatusMask,
                                              string strEMailAddresses,
                                              string LangID,
                                              string strSelectedColumns,
                                              bool bOrMask,
                                              bool bAutoSubject,
                                              string strSubjectText,
                                              int intCustomNoteType,
                                              string strCustomNote,
                                              bool blnDisableProfile,
                                              string strXamColumns, 
                                              int intThresholdValue, 
                                              int intThresholdUnits,
                                              int trailingEdgeThresholdValue, 
                                              int trailingEdgeThresholdUnits,
                                              bool boolEmailEnabled,
                                              bool boolHelpDeskEnabled);
        /// <summary>
        /// The reader must be disposed by the caller so its connection is released.
        /// </summary>
        IDataReader GetAllNotifyProfiles();

        #region Requested New Interface
        // IT is FORBIDDEN to add any implementation or set any default values in this region. Two reasons:
        // 1. This explicitly defines the inteface and the calling code must comform to this definition. 
        //      This step alone will mark any wrong calls
        // 2. If the implicit interface is used (like default arguments to optional parameters) then
        //      the signature always resolves to fully specified call. It is not visible from the calling side
        
        int addNotifyProfiles(string strDisplayName, 
                            int intGroupID, 
                            long intStatusMask, long suppliesStatusMask,
                            string strEMailAddresses,
                            string LangID,
                            string strSelectedColumns,
                            bool bOrMask, bool bAutoSubject, string strSubjectText,
                            int intCustomNoteType, string strCustomNote,
                            bool blnDisableProfile,
                            string strXamColumns,
                            int intThresholdValue, int intThresholdUnits,
                            int trailingEdgeThresholdValue, int trailingEdgeThresholdUnits,
                            bool boolEmailEnabled, 
                            bool boolHelpDeskEnabled,
                            int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID,
                            int hiddenGroupID,
                            string alertFilterProfileID,
                            int alertFilterOperator);
        
        /// <summary>
        /// Identifies the profile by its int id, while the overloads below take the profile id as a
        /// string.
        /// </summary>
        void UpdateNotifyProfile( int profileID, string alertFilterGuid, int hiddenGroup, int alertProfileOperator);
        /// <summary>
        /// The profile id is passed as a string here, while most members of this interface take an
        /// int id.
        /// </summary>
        void UpdateNotifyProfileByProfileGuid(string profileID, string displayName, long statusMask, long suppliesStatusMask,
                                            int groupID, string selectedColumns, int thresholdValue, int thresholdUnits,
                                            int thresholdTrailingValue, int thresholdTrailingUnits,
                                            bool enabled, int hiddenGroup, int alertProfileOperator);
        /// <summary>
        /// This overload changes only the hidden group of the profile named by the string id.
        /// </summary>
        void UpdateNotifyProfileByProfileGuid(string profileID, int hiddenGroup);
        /// <summary>
        /// Both threshold values come back through out parameters, so they are always assigned when
        /// the call returns normally.
        /// </summary>
        void GetProfileTrailingEdgeThreshold(int profileID, out int trailingEdgeThresholdValue, out int tailingEdgeThresholdUnits);
        void SetProfileTrailingEdgeThreshold(int profileID, int trailingEdgeThresholdValue, int tailingEdgeThresholdUnits);
        /// <summary>
        /// Returns true if any of the alert profiles is active
        /// </summary>
        /// <returns></returns>
        bool anyProfilesActive();
        /// <summary>
        /// Callers that need the outcome should check the bool result.
        /// </summary>
        bool deleteNotifyProfile(int intProfileID);
        /// <summary>
        /// Takes the string form of the profile id; its name marks it apart from
        /// deleteNotifyProfile.
        /// </summary>
        void DeleteNotifyProfileOnly(string profileID);
        IDataReader GetNotifyProfileByProfileID(string profileID);
        DataSet GetProfile(int profileID);
        int getProfileIDByNameAndGroupID(string displayName, int groupID);
        IDataReader getAllNotifyProfilesByGroupID(int intGroupID);
        IDataReader getGroupNotifyProfilesByProfileID(int intProfileID);
        /// <summary>
        /// The status mask here is a ulong, while the add and update members take a long.
        /// </summary>
        IDataReader getEnabledProfilesByStatusMask(ulong ulStatusMask);
        ArrayList GetAllProfileIDs();
        void RemoveProfile(string profileID);
        /// <summary>
        /// Profiles not named in profileList are deleted, scoped by managedGroupID; the collection
        /// holds ids in an untyped form.
        /// </summary>
        void DeleteNotifyProfilesNotInTheList(ICollection profileList, int managedGroupID);
        /// <summary>
        /// Returns a DataSet, which is filled before the call returns, so unlike the readers here
        /// it holds no open connection.
        /// </summary>
        DataSet GetAllProfiles();//Request for Gathering Info only from the required tables

        /// <summary>
        /// The profile id is a caller-supplied string, and the alert filter is passed as an
        /// expression string rather than a filter id.
        /// </summary>
        void AddNotifyProfile(string profileID, string displayName, long statusMask, long suppliesStatusMask,
                             int groupID, string selectedColumns, int thresholdValue, int thresholdUnits,
                             int trailingEdgethresholdValue, int trailingEdgethresholdUnits,
                             bool enabled, string alertFilterInExpression, int hiddenGroup);
        void updateNotifyProfileEmail(int profileID, bool boolEmailEnabled, string emailAddresses);
        void SetLanguageforProfile(int profileId, string langID);
        /// <summary>
        /// PopupEnable and EmailEnable switch one channel per profile; AnyPopupsEnabled and
        /// AnyEmailEnabled check across all profiles.
        /// </summary>
        void PopupEnable(int ProfileID, bool Enable);
        void EmailEnable(int ProfileID, bool Enable);
        bool AnyPopupsEnabled();
        bool AnyEmailEnabled();
        /// <summary>
        /// Reads and writes one flag per profile, stored separately from the enabled state.
        /// </summary>
        void SetRemoteProfileBit(int ProfileID, bool Enable);
        bool GetRemoteProfileBit(int ProfileID);

        #endregion
    }
    #endregion
}
