using System.Data;

namespace Obrefen.CWW.CWWLib
{
	#region Interface declarations

	/// <summary>
	///  interface declaration for Directory Notify/Alert Profiles
	/// </summary>
	interface IDirectoryNotifyProfilesDB
	{
		// add a new notify profile record to the database. returns the new profile id
		int addDirectoryNotifyProfiles
		(
			string strDisplayName,
			int intDirectoryID,
			long intStatusMask,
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
			int intHelpDeskSubSubCategoryID
		);

		// a new notify profile record with a list of all the status bits
		int addDirectoryNotifyProfiles
		(
			int intDirectoryID,
			bool blnEvtStatusPaused,
			bool blnEvtStatusError,
			bool blnEvtStatusDeleting,
			bool blnEvtStatusPaperJam,
			bool blnEvtStatusNoPaper,
			bool blnEvtStatusManualFeed,
			bool blnEvtStatusPaperProb,
			bool blnEvtStatusUseOffline,
			bool blnEvtStatusIoActive,
			bool blnEvtStatusBusy,
			bool blnEvtStatusPrinting,
			bool blnEvtStatusBinFull,
			bool blnEvtStatusUnavail,
			bool blnEvtStatusWaiting,
			bool blnEvtStatusProcessing,
			bool blnEvtStatusInitial,
			bool blnEvtStatusWarming,
			bool blnEvtStatusTonerLow,
			bool blnEvtStatusNoToner,
			bool blnEvtStatusPunt,
			bool blnEvtStatusIntervention,
			bool blnEvtStatusNoMemory,
			bool blnEvtStatusDoorOpen,
			bool blnEvtStatusUnknown,
			bool blnEvtStatusPowerSave,
			string strEMailAddress,
			int intLangID,
			string strNotifyColumns
		);

		// method to see if there are any profiles left
		bool anyProfilesActive();

		// deletes a notify profile record.
		bool deleteDirectoryNotifyProfile(int intProfileID);

		// get all profiles for a directory
		IDataReader getAllDirectoryNotifyProfilesByDirectoryID(int intDirectoryID);

		// get profile data for a profile
		IDataReader getDirectoryNotifyProfilesByProfileID(int intProfileID);

		// get profile data for a printer and queue
		IDataReader getDirectoryNotifyProfilesForPrinterIDQueueID(int intPrinterID, int intQueueID);

		// get profile data for a printer IP address and queue
		IDataReader spGetDirectoryNotifyProfilesForIPAddress(string strIPAddress, int intQueueID);


		// updates a profile with a list of all the status bits
		bool updateDirectoryNotifyProfiles
		(
			int intNotifyID,
			int intDirectoryID,
			bool blnEvtStatusPaused,
			bool blnEvtStatusError,
			bool blnEvtStatusDeleting,
			bool blnEvtStatusPaperJam,
			bool blnEvtStatusNoPaper,
			bool blnEvtStatusManualFeed,
			bool blnEvtStatusPaperProb,
			bool blnEvtStatusUseOffline,
			bool blnEvtStatusIoActive,
			bool blnEvtStatusBusy,
			bool blnEvtStatusPrinting,
			bool blnEvtStatusBinFull,
			bool blnEvtStatusUnavail,
			bool blnEvtStatusWaiting,
			bool blnEvtStatusProcessing,
			bool blnEvtStatusInitial,
			bool blnEvtStatusWarming,
			bool blnEvtStatusTonerLow,
			bool blnEvtStatusNoToner,
			bool blnEvtStatusPunt,
			bool blnEvtStatusIntervention,
			bool blnEvtStatusNoMemory,
			bool blnEvtStatusDoorOpen,
			bool blnEvtStatusUnknown,
			bool blnEvtStatusPowerSave,
			string strEMailAddress,
			int intLangID,
			string strNotifyColumns
		);

		// updates full profile
		bool updateDirectoryNotifyProfiles
		(
			int intProfileID,
			string strDisplayName,
			int intDirectoryID,
			long intStatusMask,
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
			int intHelpDeskSubSubCategoryID
		);

		// updates full profile
		bool updateDirectoryNotifyProfilesNoCategories
		(
			int intProfileID,
			string strDisplayName,
			int intDirectoryID,
			long intStatusMask,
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
			bool boolHelpDeskEnabled
		);
	}
	#endregion
}
