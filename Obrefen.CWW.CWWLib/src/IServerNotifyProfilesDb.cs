using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Alert notification profiles for a server. There are two overload families: one takes a
    /// single status bitmask, the other takes one flag per printer status.
    /// </summary>
    internal interface IServerNotifyProfilesDB
    {
        /// <summary>
        /// intStatusMask is a long bitmask of statuses. bOrMask selects how the bits are combined.
        /// LangID is a string here, but an int in the flag overload.
        /// </summary>
        int addServerNotifyProfiles(string strDisplayName, int intServerID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID);

        /// <summary>
        /// One bool per printer status, in a fixed order that must match the update overload below.
        /// </summary>
        int addServerNotifyProfiles(int intServerID, bool blnEvtStatusPaused, bool blnEvtStatusError, bool blnEvtStatusDeleting, bool blnEvtStatusPaperJam, bool blnEvtStatusNoPaper, bool blnEvtStatusManualFeed, bool blnEvtStatusPaperProb, bool blnEvtStatusUseOffline, bool blnEvtStatusIoActive, bool blnEvtStatusBusy, bool blnEvtStatusPrinting, bool blnEvtStatusBinFull, bool blnEvtStatusUnavail, bool blnEvtStatusWaiting, bool blnEvtStatusProcessing, bool blnEvtStatusInitial, bool blnEvtStatusWarming, bool blnEvtStatusTonerLow, bool blnEvtStatusNoToner, bool blnEvtStatusPunt, bool blnEvtStatusIntervention, bool blnEvtStatusNoMemory, bool blnEvtStatusDoorOpen, bool blnEvtStatusUnknown, bool blnEvtStatusPowerSave, string strEMailAddress, int intLangID, string strNotifyColumns);

        bool anyProfilesActive();

        bool deleteServerNotifyProfile(int intProfileID);

        IDataReader getAllServerNotifyProfilesByServerID(int intServerID);

        IDataReader getServerNotifyProfilesByProfileID(int intProfileID);

        IDataReader getServerNotifyProfilesForPrinterIDQueueID(int intPrinterID, int intQueueID);

        IDataReader spGetServerNotifyProfilesForIPAddress(string strIPAddress, int intQueueID);

        /// <summary>
        /// Keeps the same per-status flag order as the matching add overload.
        /// </summary>
        bool updateServerNotifyProfiles(int intNotifyID, int intServerID, bool blnEvtStatusPaused, bool blnEvtStatusError, bool blnEvtStatusDeleting, bool blnEvtStatusPaperJam, bool blnEvtStatusNoPaper, bool blnEvtStatusManualFeed, bool blnEvtStatusPaperProb, bool blnEvtStatusUseOffline, bool blnEvtStatusIoActive, bool blnEvtStatusBusy, bool blnEvtStatusPrinting, bool blnEvtStatusBinFull, bool blnEvtStatusUnavail, bool blnEvtStatusWaiting, bool blnEvtStatusProcessing, bool blnEvtStatusInitial, bool blnEvtStatusWarming, bool blnEvtStatusTonerLow, bool blnEvtStatusNoToner, bool blnEvtStatusPunt, bool blnEvtStatusIntervention, bool blnEvtStatusNoMemory, bool blnEvtStatusDoorOpen, bool blnEvtStatusUnknown, bool blnEvtStatusPowerSave, string strEMailAddress, int intLangID, string strNotifyColumns);

        bool updateServerNotifyProfiles(int intProfileID, string strDisplayName, int intServerID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID);

        /// <summary>
        /// The same as the mask-based update, but without the three help-desk category IDs.
        /// </summary>
        bool updateServerNotifyProfilesNoCategories(int intProfileID, string strDisplayName, int intServerID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled);
    }
}
