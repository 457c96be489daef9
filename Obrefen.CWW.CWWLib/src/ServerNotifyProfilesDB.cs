using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib{
    /// <summary>
    /// Summary description for ServerNotifyProfilesDB.
    /// </summary>
    public class ServerNotifyProfilesDB : BaseDB, IServerNotifyProfilesDB{
        /// <summary>
        /// Every member of this class forwards to this field, so it must be set before any call.
        /// The constructor fills it from CreateDatabaseObject, which is given a SQL Server type and
        /// a SQL Server Compact type.
        /// </summary>
        private IServerNotifyProfilesDB    serverNotifyProfilesDB;

        public ServerNotifyProfilesDB(string Dsn) : base(Dsn){
            // The "as" cast leaves the field null rather than throwing when the created object
            // does not implement IServerNotifyProfilesDB. The failure then shows up as a
            // NullReferenceException on the first forwarded call.
            this.serverNotifyProfilesDB = CreateDatabaseObject( typeof(Obrefen.CWW.CWWLib.Sql.ServerNotifyProfilesDB), typeof(Obrefen.CWW.CWWLib.SqlCe.ServerNotifyProfilesDB), null) as IServerNotifyProfilesDB;
        }

        /// <summary>
        /// Adds profile to database
        /// </summary>
        /// <param name="strDisplayName"></param>
        /// <param name="intServerID"></param>
        /// <param name="intStatusMask"></param>
        /// <param name="strEMailAddresses"></param>
        /// <param name="LangID"></param>
        /// <param name="strSelectedColumns"></param>
        /// <param name="bOrMask"></param>
        /// <param name="bAutoSubject"></param>
        /// <param name="strSubjectText"></param>
        /// <param name="intCustomNoteType"></param>
        /// <param name="strCustomNote"></param>
        /// <param name="blnDisableProfile"></param>
        /// <param name="strXamColumns"></param>
        /// <param name="intThresholdValue"></param>
        /// <param name="intThresholdUnits"></param>
        /// <param name="boolEmailEnabled"></param>
        /// <param name="boolHelpDeskEnabled"></param>
        /// <param name="intHelpDeskCategoryID"></param>
        /// <param name="intHelpDeskSubCategoryID"></param>
        /// <param name="intHelpDeskSubSubCategoryID"></param>
        /// <returns></returns>
        public int addServerNotifyProfiles( string strDisplayName, int intServerID, 
            long intStatusMask, string strEMailAddresses, string LangID,
            string strSelectedColumns, bool bOrMask, bool bAutoSubject,
            string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, 
            int intThresholdValue, int intThresholdUnits,
            bool boolEmailEnabled, bool boolHelpDeskEnabled,
            int intHelpDeskCategoryID, int intHelpDeskSubCategoryID,
            int intHelpDeskSubSubCategoryID )
        {
            // This overload takes the status filter as one long mask, and bOrMask says how its
            // bits are combined. The help desk category ids are stored next to the email settings.
            // The int result comes straight from the backing store, with no checks added here.
            return serverNotifyProfilesDB.addServerNotifyProfiles( strDisplayName, intServerID, intStatusMask,
                strEMailAddresses, LangID, strSelectedColumns,
                bOrMask, bAutoSubject, strSubjectText, intCustomNoteType, strCustomNote, blnDisableProfile, strXamColumns,
                intThresholdValue, intThresholdUnits, boolEmailEnabled, boolHelpDeskEnabled,
                intHelpDeskCategoryID, intHelpDeskSubCategoryID, intHelpDeskSubSubCategoryID);
        }

        /// <summary>
        /// Adds profile to database
        /// </summary>
        /// <param name="intServerID"></param>
        /// <param name="blnEvtStatusPaused"></param>
        /// <param name="blnEvtStatusError"></param>
        /// <param name="blnEvtStatusDeleting"></param>
        /// <param name="blnEvtStatusPaperJam"></param>
        /// <param name="blnEvtStatusNoPaper"></param>
        /// <param name="blnEvtStatusManualFeed"></param>
        /// <param name="blnEvtStatusPaperProb"></param>
        /// <param name="blnEvtStatusUseOffline"></param>
        /// <param name="blnEvtStatusIoActive"></param>
        /// <param name="blnEvtStatusBusy"></param>
        /// <param name="blnEvtStatusPrinting"></param>
        /// <param name="blnEvtStatusBinFull"></param>
        /// <param name="blnEvtStatusUnavail"></param>
        /// <param name="blnEvtStatusWaiting"></param>
        /// <param name="blnEvtStatusProcessing"></param>
        /// <param name="blnEvtStatusInitial"></param>
        /// <param name="blnEvtStatusWarming"></param>
        /// <param name="blnEvtStatusTonerLow"></param>
        /// <param name="blnEvtStatusNoToner"></param>
        /// <param name="blnEvtStatusPunt"></param>
        /// <param name="blnEvtStatusIntervention"></param>
        /// <param name="blnEvtStatusNoMemory"></param>
        /// <param name="blnEvtStatusDoorOpen"></param>
        /// <param name="blnEvtStatusUnknown"></param>
        /// <param name="blnEvtStatusPowerSave"></param>
        /// <param name="strEMailAddress"></param>
        /// <param name="intLangID"></param>
        /// <param name="strNotifyColumns"></param>
        /// <returns></returns>
        public int addServerNotifyProfiles(int intServerID, bool blnEvtStatusPaused, bool blnEvtStatusError, 
            bool blnEvtStatusDeleting, bool blnEvtStatusPaperJam, bool blnEvtStatusNoPaper, 
            bool blnEvtStatusManualFeed, bool blnEvtStatusPaperProb, bool blnEvtStatusUseOffline,
            bool blnEvtStatusIoActive, bool blnEvtStatusBusy, bool blnEvtStatusPrinting, 
            bool blnEvtStatusBinFull, bool blnEvtStatusUnavail, bool blnEvtStatusWaiting, 
            bool blnEvtStatusProcessing, bool blnEvtStatusInitial, bool blnEvtStatusWarming, 
            bool blnEvtStatusTonerLow, bool blnEvtStatusNoToner, bool blnEvtStatusPunt, 
            bool blnEvtStatusIntervention, bool blnEvtStatusNoMemory, bool blnEvtStatusDoorOpen,
            bool blnEvtStatusUnknown, bool blnEvtStatusPowerSave, string strEMailAddress, 
            int intLangID, string strNotifyColumns) 
        {
            // This older overload takes one flag per printer status instead of a mask, and the
            // language as an int rather than a string. Keep the argument order exactly as
            // declared, because most neighbouring arguments are bools and a swap still compiles.
            return serverNotifyProfilesDB.addServerNotifyProfiles(intServerID, blnEvtStatusPaused, blnEvtStatusError,
                blnEvtStatusDeleting, blnEvtStatusPaperJam, blnEvtStatusNoPaper,
                blnEvtStatusManualFeed, blnEvtStatusPaperProb, blnEvtStatusUseOffline,
                blnEvtStatusIoActive, blnEvtStatusBusy, blnEvtStatusPrinting,
                blnEvtStatusBinFull, blnEvtStatusUnavail, blnEvtStatusWaiting,
                blnEvtStatusProcessing, blnEvtStatusInitial, blnEvtStatusWarming,
                blnEvtStatusTonerLow, blnEvtStatusNoToner, blnEvtStatusPunt,
                blnEvtStatusIntervention, blnEvtStatusNoMemory, blnEvtStatusDoorOpen, 
                blnEvtStatusUnknown, blnEvtStatusPowerSave, strEMailAddress,
                intLangID, strNotifyColumns);
        }

        /// <summary>
        ///  Returns true if any server notify profiles are active
        /// </summary>
        /// <returns></returns>
        public bool anyProfilesActive()
        {
            // The answer comes entirely from the store selected in the constructor.
            return serverNotifyProfilesDB.anyProfilesActive();
        }

        /// <summary>
        /// Deletes a server notify profile
        /// </summary>
        /// <param name="intProfileID"></param>
        /// <returns></returns>
        public bool deleteServerNotifyProfile(int intProfileID)
        {
            // The bool result from the store is passed back to the caller without change.
            return serverNotifyProfilesDB.deleteServerNotifyProfile( intProfileID );
        }

        /// <summary>
        /// Returns all notify profiles that are based off of the server ID
        /// </summary>
        /// <param name="intServerID">server id parameter</param>
        /// <returns>datareader or null</returns>
        public IDataReader getAllServerNotifyProfilesByServerID(int intServerID)
        {
            // The reader stays open on its connection, so the caller must dispose it. The summary
            // says it may be null, so check before reading.
            return serverNotifyProfilesDB.getAllServerNotifyProfilesByServerID( intServerID );
        }

        /// <summary>
        /// returns all the notify profiles based off the profile ID
        /// </summary>
        /// <param name="intProfileID">profile id</param>
        /// <returns>datareader or null</returns>
        public IDataReader getServerNotifyProfilesByProfileID(int intProfileID)
        {
            // The caller owns and must dispose the returned reader. The summary says it can be
            // null.
            return serverNotifyProfilesDB.getServerNotifyProfilesByProfileID( intProfileID );
        }

        /// <summary>
        /// Finds profiles that apply to a given printer and queue pair. The caller owns the
        /// returned reader and must dispose it.
        /// </summary>
        public IDataReader getServerNotifyProfilesForPrinterIDQueueID(int intPrinterID, int intQueueID)
        {
            return serverNotifyProfilesDB.getServerNotifyProfilesForPrinterIDQueueID(intPrinterID, intQueueID);
        }

        /// <summary>
        /// This is the same lookup keyed by IP address rather than printer id. The "sp" prefix is
        /// part of the interface member name, so keep it when renaming.
        /// </summary>
        public IDataReader spGetServerNotifyProfilesForIPAddress(string strIPAddress, int intQueueID)
        {
            return serverNotifyProfilesDB.spGetServerNotifyProfilesForIPAddress(strIPAddress, intQueueID);
        }

        /// <summary>
        /// Updates server notify profile
        /// </summary>
        /// <param name="intNotifyID"></param>
        /// <param name="intServerID"></param>
        /// <param name="blnEvtStatusPaused"></param>
        /// <param name="blnEvtStatusError"></param>
        /// <param name="blnEvtStatusDeleting"></param>
        /// <param name="blnEvtStatusPaperJam"></param>
        /// <param name="blnEvtStatusNoPaper"></param>
        /// <param name="blnEvtStatusManualFeed"></param>
        /// <param name="blnEvtStatusPaperProb"></param>
        /// <param name="blnEvtStatusUseOffline"></param>
        /// <param name="blnEvtStatusIoActive"></param>
        /// <param name="blnEvtStatusBusy"></param>
        /// <param name="blnEvtStatusPrinting"></param>
        /// <param name="blnEvtStatusBinFull"></param>
        /// <param name="blnEvtStatusUnavail"></param>
        /// <param name="blnEvtStatusWaiting"></param>
        /// <param name="blnEvtStatusProcessing"></param>
        /// <param name="blnEvtStatusInitial"></param>
        /// <param name="blnEvtStatusWarming"></param>
        /// <param name="blnEvtStatusTonerLow"></param>
        /// <param name="blnEvtStatusNoToner"></param>
        /// <param name="blnEvtStatusPunt"></param>
        /// <param name="blnEvtStatusIntervention"></param>
        /// <param name="blnEvtStatusNoMemory"></param>
        /// <param name="blnEvtStatusDoorOpen"></param>
        /// <param name="blnEvtStatusUnknown"></param>
        /// <param name="blnEvtStatusPowerSave"></param>
        /// <param name="strEMailAddress"></param>
        /// <param name="intLangID"></param>
        /// <param name="strNotifyColumns"></param>
        /// <returns></returns>
        public bool updateServerNotifyProfiles(int intNotifyID, int intServerID, bool blnEvtStatusPaused, 
            bool blnEvtStatusError, bool blnEvtStatusDeleting, bool blnEvtStatusPaperJam, 
            bool blnEvtStatusNoPaper, bool blnEvtStatusManualFeed, bool blnEvtStatusPaperProb,
            bool blnEvtStatusUseOffline, bool blnEvtStatusIoActive, bool blnEvtStatusBusy, 
            bool blnEvtStatusPrinting, bool blnEvtStatusBinFull, bool blnEvtStatusUnavail,
            bool blnEvtStatusWaiting, bool blnEvtStatusProcessing, bool blnEvtStatusInitial,
            bool blnEvtStatusWarming, bool blnEvtStatusTonerLow, bool blnEvtStatusNoToner, 
            bool blnEvtStatusPunt, bool blnEvtStatusIntervention, bool blnEvtStatusNoMemory, 
            bool blnEvtStatusDoorOpen, bool blnEvtStatusUnknown, bool blnEvtStatusPowerSave, 
            string strEMailAddress, int intLangID, string strNotifyColumns)
        {
            // This is the per-flag update overload, matching the per-flag add. intNotifyID selects
            // the row to update. The twenty-five status bools share one type, so reordering them
            // compiles silently and changes the meaning.
            return serverNotifyProfilesDB.updateServerNotifyProfiles(intNotifyID, intServerID, blnEvtStatusPaused,
                blnEvtStatusError, blnEvtStatusDeleting, blnEvtStatusPaperJam,
                blnEvtStatusNoPaper, blnEvtStatusManualFeed, blnEvtStatusPaperProb,
                blnEvtStatusUseOffline, blnEvtStatusIoActive, blnEvtStatusBusy,
                blnEvtStatusPrinting, blnEvtStatusBinFull, blnEvtStatusUnavail,
                blnEvtStatusWaiting, blnEvtStatusProcessing, blnEvtStatusInitial,
                blnEvtStatusWarming, blnEvtStatusTonerLow, blnEvtStatusNoToner,
                blnEvtStatusPunt, blnEvtStatusIntervention, blnEvtStatusNoMemory,
                blnEvtStatusDoorOpen, blnEvtStatusUnknown, blnEvtStatusPowerSave,
                strEMailAddress, intLangID, strNotifyColumns);
        }

        /// <summary>
        /// Updates a profile in the database
        /// </summary>
        /// <param name="intProfileID"></param>
        /// <param name="strDisplayName"></param>
        /// <param name="intServerID"></param>
        /// <param name="intStatusMask"></param>
        /// <param name="strEMailAddresses"></param>
        /// <param name="LangID"></param>
        /// <param name="strSelectedColumns"></param>
        /// <param name="bOrMask"></param>
        /// <param name="bAutoSubject"></param>
        /// <param name="strSubjectText"></param>
        /// <param name="intCustomNoteType"></param>
        /// <param name="strCustomNote"></param>
        /// <param name="blnDisableProfile"></param>
        /// <param name="strXamColumns"></param>
        /// <param name="intThresholdValue"></param>
        /// <param name="intThresholdUnits"></param>
        /// <param name="boolEmailEnabled"></param>
        /// <param name="boolHelpDeskEnabled"></param>
        /// <param name="intHelpDeskCategoryID"></param>
        /// <param name="intHelpDeskSubCategoryID"></param>
        /// <param name="intHelpDeskSubSubCategoryID"></param>
        /// <returns></returns>
        public bool updateServerNotifyProfiles(int intProfileID, string strDisplayName, 
            int intServerID, long intStatusMask, string strEMailAddresses, string LangID,
            string strSelectedColumns, bool bOrMask, bool bAutoSubject,
            string strSubjectText, int intCustomNoteType, string strCustomNote, 
            bool blnDisableProfile, string strXamColumns, int intThresholdValue, 
            int intThresholdUnits,
            bool boolEmailEnabled, bool boolHelpDeskEnabled,
            int intHelpDeskCategoryID, int intHelpDeskSubCategoryID,
            int intHelpDeskSubSubCategoryID)
        {

            // This is the mask-based update, the counterpart of the mask-based add. It also writes
            // all three help desk category levels.
            return serverNotifyProfilesDB.updateServerNotifyProfiles(intProfileID, strDisplayName, intServerID,
                intStatusMask, strEMailAddresses, LangID, strSelectedColumns,
                bOrMask, bAutoSubject, strSubjectText,
                intCustomNoteType, strCustomNote, blnDisableProfile, strXamColumns,
                intThresholdValue, intThresholdUnits,
                boolEmailEnabled, boolHelpDeskEnabled,
                intHelpDeskCategoryID, intHelpDeskSubCategoryID,
                intHelpDeskSubSubCategoryID);
        }

        /// <summary>
        /// Update profile with no help desk categories
        /// </summary>
        /// <param name="intProfileID"></param>
        /// <param name="strDisplayName"></param>
        /// <param name="intServerID"></param>
        /// <param name="intStatusMask"></param>
        /// <param name="strEMailAddresses"></param>
        /// <param name="LangID"></param>
        /// <param name="strSelectedColumns"></param>
        /// <param name="bOrMask"></param>
        /// <param name="bAutoSubject"></param>
        /// <param name="strSubjectText"></param>
        /// <param name="intCustomNoteType"></param>
        /// <param name="strCustomNote"></param>
        /// <param name="blnDisableProfile"></param>
        /// <param name="strXamColumns"></param>
        /// <param name="intThresholdValue"></param>
        /// <param name="intThresholdUnits"></param>
        /// <param name="boolEmailEnabled"></param>
        /// <param name="boolHelpDeskEnabled"></param>
        /// <returns></returns>
        public bool updateServerNotifyProfilesNoCategories(int intProfileID, string strDisplayName,
            int intServerID, long intStatusMask, string strEMailAddresses, string LangID,
            string strSelectedColumns, bool bOrMask, bool bAutoSubject,
            string strSubjectText, int intCustomNoteType, string strCustomNote,
            bool blnDisableProfile, string strXamColumns, int intThresholdValue,
            int intThresholdUnits,
            bool boolEmailEnabled, bool boolHelpDeskEnabled)
        {

            // Same as the mask-based update but with no category ids passed. Whether existing
            // categories are kept or cleared is decided by the store implementation.
            return serverNotifyProfilesDB.updateServerNotifyProfilesNoCategories(intProfileID, strDisplayName,
                intServerID, intStatusMask,
                strEMailAddresses, LangID, strSelectedColumns, bOrMask,
                bAutoSubject, strSubjectText, intCustomNoteType,
                strCustomNote, blnDisableProfile, strXamColumns, intThresholdValue,
                intThresholdUnits, boolEmailEnabled, boolHelpDeskEnabled);
        }
    }
}
