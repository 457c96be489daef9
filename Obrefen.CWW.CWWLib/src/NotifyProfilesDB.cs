using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade over notification profiles, delegating every call to the implementation chosen in the
    /// constructor.
    /// </summary>
    public class NotifyProfilesDB : BaseDB, INotifyProfilesDB
    {
        private INotifyProfilesDB devDB;
        public NotifyProfilesDB(string Dsn) : base(Dsn)
        {
            // Both implementation types must implement INotifyProfilesDB, otherwise devDB is null
            // and every call fails.
            devDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.NotifyProfilesDB), typeof(Obrefen.CWW.CWWLib.SqlCe.NotifyProfilesDB)) as INotifyProfilesDB;
        }

        /// <summary>
        /// Here profiles are keyed by a string ID, while most other members take an int profile ID.
        /// </summary>
        public void AddNotifyProfile(string profileID, string displayName, long statusMask,long suppliesStatusMask, int groupID, string selectedColumns,
            int thresholdValue, int thresholdUnits, int trailingEdgethresholdValue, int trailingEdgethresholdUnits, bool enabled, string alertFilterInExpression, int hiddenGroup)
        {
            devDB.AddNotifyProfile(profileID, displayName, statusMask, suppliesStatusMask, groupID, selectedColumns, thresholdValue, thresholdUnits, 
                trailingEdgethresholdValue, trailingEdgethresholdUnits, enabled, alertFilterInExpression, hiddenGroup);
        }

        /// <summary>
        /// Older overload without trailing-edge thresholds, hidden group or alert filter arguments.
        /// </summary>
        public int addNotifyProfiles(string strDisplayName, int intGroupID, long intStatusMask, long suppliesStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns,
            bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue,
            int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, 
            int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID)
        {
            return devDB.addNotifyProfiles(strDisplayName, intGroupID, intStatusMask, suppliesStatusMask, strEMailAddresses, LangID, strSelectedColumns, bOrMask, bAutoSubject, strSubjectText, intCustomNoteType, strCustomNote,
                blnDisableProfile, strXamColumns, intThresholdValue, intThresholdUnits, boolEmailEnabled, boolHelpDeskEnabled, intHelpDeskCategoryID, intHelpDeskSubCategoryID, intHelpDeskSubSubCategoryID);
        }

        /// <summary>
        /// Full overload; argument order must follow the interface exactly, since many neighboring
        /// arguments share a type and a swap would still compile.
        /// </summary>
        public int addNotifyProfiles(string strDisplayName, int intGroupID, long intStatusMask, long suppliesStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns,
            bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue,
            int intThresholdUnits, int trailingEdgeThresholdValue, int trailingEdgeThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, 
            int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID, int hiddenGroupID, string alertFilterProfileID, int alertFilterOperator)
        {
            return devDB.addNotifyProfiles(strDisplayName, intGroupID, intStatusMask, suppliesStatusMask, strEMailAddresses, LangID, strSelectedColumns, bOrMask, bAutoSubject, strSubjectText, intCustomNoteType, strCustomNote,
                blnDisableProfile, strXamColumns, intThresholdValue, intThresholdUnits, trailingEdgeThresholdValue, trailingEdgeThresholdUnits, boolEmailEnabled, boolHelpDeskEnabled, intHelpDeskCategoryID, intHelpDeskSubCategoryID, intHelpDeskSubSubCategoryID, hiddenGroupID, alertFilterProfileID, alertFilterOperator);

        }

        public bool anyProfilesActive()
        {
           return devDB.anyProfilesActive();
        }

        public bool deleteNotifyProfile(int intProfileID)
        {
            return devDB.deleteNotifyProfile(intProfileID);
        }

        public void DeleteNotifyProfileOnly(string profileID)
        {
            devDB.DeleteNotifyProfileOnly(profileID);
        }

        /// <summary>
        /// Profiles of managedGroupID whose IDs are missing from profileList get deleted, so an
        /// empty list may remove every profile in that group.
        /// </summary>
        public void DeleteNotifyProfilesNotInTheList(System.Collections.ICollection profileList, int managedGroupID)
        {
            devDB.DeleteNotifyProfilesNotInTheList(profileList, managedGroupID);
        }

        public IDataReader GetAllNotifyProfiles()
        {
            return devDB.GetAllNotifyProfiles();
        }

        public IDataReader getAllNotifyProfilesByGroupID(int intGroupID)
        {
            return devDB.getAllNotifyProfilesByGroupID(intGroupID);
        }

        public System.Collections.ArrayList GetAllProfileIDs()
        {
            return devDB.GetAllProfileIDs();
        }

        public DataSet GetAllProfiles()
        {
            return devDB.GetAllProfiles();
        }


        /// <summary>
        /// The mask is unsigned here, while profiles store their masks as long.
        /// </summary>
        public IDataReader getEnabledProfilesByStatusMask(ulong ulStatusMask)
        {
            return devDB.getEnabledProfilesByStatusMask(ulStatusMask);
        }

        public IDataReader getGroupNotifyProfilesByProfileID(int intProfileID)
        {
            return devDB.getGroupNotifyProfilesByProfileID(intProfileID);
        }

        public IDataReader GetNotifyProfileByProfileID(string profileID)
        {
            return devDB.GetNotifyProfileByProfileID(profileID);
        }

        public DataSet GetProfile(int profileID)
        {
            return devDB.GetProfile(profileID);
        }

        public int getProfileIDByNameAndGroupID(string displayName, int groupID)
        {
            return devDB.getProfileIDByNameAndGroupID(displayName, groupID);
        }

        public void RemoveProfile(string profileID)
        {
            devDB.RemoveProfile(profileID);
        }



        public void UpdateNotifyProfile(int profileID, string alertFilterGuid, int hiddenGroup, int alertProfileOperator)
        {
            devDB.UpdateNotifyProfile(profileID, alertFilterGuid, hiddenGroup, alertProfileOperator);
        }

        public void UpdateNotifyProfileByProfileGuid(string profileID, int hiddenGroup)
        {
            devDB.UpdateNotifyProfileByProfileGuid(profileID, hiddenGroup);
        }

        /// <summary>
        /// Same name as the two-argument overload; this one overwrites the whole profile keyed by
        /// its string ID.
        /// </summary>
        public void UpdateNotifyProfileByProfileGuid(string profileID, string displayName, long statusMask, long suppliesStatusMask, int groupID, string selectedColumns,
            int thresholdValue, int thresholdUnits, int thresholdTrailingValue, int thresholdTrailingUnits, bool enabled, int hiddenGroup, int alertProfileOperator)
        {
            devDB.UpdateNotifyProfileByProfileGuid(profileID,displayName, statusMask,suppliesStatusMask, groupID, selectedColumns,
            thresholdValue, thresholdUnits, thresholdTrailingValue, thresholdTrailingUnits, enabled, hiddenGroup, alertProfileOperator);
        }

        public bool updateNotifyProfiles(int intProfileID, string strDisplayName, int intGroupID, long intStatusMask, long suppliesStatusMask, string strEMailAddresses, string LangID,
            string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns,
            int intThresholdValue, int intThresholdUnits, int thresholdTrailingValue, int thresholdTrailingUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, 
            int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID)
        {
            return devDB.updateNotifyProfiles(intProfileID, strDisplayName, intGroupID, intStatusMask, suppliesStatusMask, strEMailAddresses, LangID, strSelectedColumns, bOrMask, bAutoSubject, strSubjectText, intCustomNoteType, strCustomNote, blnDisableProfile, strXamColumns,
                intThresholdValue, intThresholdUnits, thresholdTrailingValue, thresholdTrailingUnits, boolEmailEnabled, boolHelpDeskEnabled, intHelpDeskCategoryID, intHelpDeskSubCategoryID, intHelpDeskSubSubCategoryID);
        }

        /// <summary>
        /// Like updateNotifyProfiles but without the three help-desk category arguments.
        /// </summary>
        public bool updateNotifyProfilesNoCategories(int intProfileID, string strDisplayName, int intGroupID, long intStatusMask, long suppliesStatusMask, string strEMailAddresses, string LangID,
            string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns,
            int intThresholdValue, int intThresholdUnits, int trailingEdgeThresholdValue, int trailingEdgeThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled)
        {
            return devDB.updateNotifyProfilesNoCategories(intProfileID, strDisplayName, intGroupID, intStatusMask, suppliesStatusMask, strEMailAddresses, LangID, strSelectedColumns, bOrMask, bAutoSubject, strSubjectText, intCustomNoteType, strCustomNote, blnDisableProfile, strXamColumns,
                intThresholdValue, intThresholdUnits, trailingEdgeThresholdValue, trailingEdgeThresholdUnits, boolEmailEnabled, boolHelpDeskEnabled);
        }
        
        public bool AnyEmailEnabled()
        {
            return (devDB.AnyEmailEnabled());
        }
        public bool AnyPopupsEnabled()
        {
            return (devDB.AnyPopupsEnabled());
        }
        public void SetLanguageforProfile(int profileId, string langID)
        {
            devDB.SetLanguageforProfile(profileId, langID);
        }
        public void EmailEnable(int ProfileID, bool Enable)
        {
            devDB.EmailEnable(ProfileID, Enable);
        }
        public void PopupEnable(int ProfileID, bool Enable)
        {
            devDB.PopupEnable(ProfileID, Enable);
        }

        public void updateNotifyProfileEmail(int profileID, bool boolEmailEnabled, string emailAddresses)
        {
            devDB.updateNotifyProfileEmail(profileID, boolEmailEnabled, emailAddresses);
        }

        public void SetRemoteProfileBit(int ProfileID, bool Enable)
        {
            devDB.SetRemoteProfileBit(ProfileID, Enable);
        }
        public bool GetRemoteProfileBit(int ProfileID)
        {
            return devDB.GetRemoteProfileBit(ProfileID);
        }

        /// <summary>
        /// Both out values are set by the implementation; the "tailing" spelling follows the
        /// interface.
        /// </summary>
        public void GetProfileTrailingEdgeThreshold(int profileID, out int trailingEdgeThresholdValue, out int tailingEdgeThresholdUnits)
        {
            devDB.GetProfileTrailingEdgeThreshold(profileID, out trailingEdgeThresholdValue, out tailingEdgeThresholdUnits);
        }

        public void SetProfileTrailingEdgeThreshold(int profileID, int trailingEdgeThresholdValue, int tailingEdgeThresholdUnits)
        {
            devDB.SetProfileTrailingEdgeThreshold(profileID, trailingEdgeThresholdValue, tailingEdgeThresholdUnits);
        }

        
    }
}
