using System;
using System.Data;
namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Server notification profile storage for this edition; every member throws, so no profile is
	/// stored or looked up through this class.
	/// </summary>
	internal class ServerNotifyProfilesDB: BaseDB, IServerNotifyProfilesDB
	{
        public ServerNotifyProfilesDB(string Dsn)
			:base(Dsn)
		{
			
		}

		#region IServerNotifyProfilesDB Members

		/// <summary>
		/// Mask-based overload that carries threshold and help desk categories; it throws like the
		/// rest.
		/// </summary>
		public int addServerNotifyProfiles(string strDisplayName, int intServerID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, Int32 intThresholdValue, Int32 intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, Int32 intHelpDeskCategoryID, Int32 intHelpDeskSubCategoryID, Int32 intHelpDeskSubSubCategoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Overload with one flag per printer status event; it is stubbed as well, so neither form
		/// of profile can be added.
		/// </summary>
		public int addServerNotifyProfiles(int intServerID, bool blnEvtStatusPaused, bool blnEvtStatusError, bool blnEvtStatusDeleting, bool blnEvtStatusPaperJam, bool blnEvtStatusNoPaper, bool blnEvtStatusManualFeed, bool blnEvtStatusPaperProb, bool blnEvtStatusUseOffline, bool blnEvtStatusIoActive, bool blnEvtStatusBusy, bool blnEvtStatusPrinting, bool blnEvtStatusBinFull, bool blnEvtStatusUnavail, bool blnEvtStatusWaiting, bool blnEvtStatusProcessing, bool blnEvtStatusInitial, bool blnEvtStatusWarming, bool blnEvtStatusTonerLow, bool blnEvtStatusNoToner, bool blnEvtStatusPunt, bool blnEvtStatusIntervention, bool blnEvtStatusNoMemory, bool blnEvtStatusDoorOpen, bool blnEvtStatusUnknown, bool blnEvtStatusPowerSave, string strEMailAddress, int intLangID, string strNotifyColumns)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Throws rather than returning false, so a caller that asks whether to send notifications
		/// gets an exception, not a quiet "none active".
		/// </summary>
		public bool anyProfilesActive()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool deleteServerNotifyProfile(int intProfileID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getAllServerNotifyProfilesByServerID(int intServerID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        public IDataReader getServerNotifyProfilesByProfileID(int intProfileID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        public IDataReader getServerNotifyProfilesForPrinterIDQueueID(int intPrinterID, int intQueueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        /// <summary>
        /// Looks up profiles by IP address and queue instead of printer ID; stubbed like the other
        /// lookups.
        /// </summary>
        public IDataReader spGetServerNotifyProfilesForIPAddress(string strIPAddress, int intQueueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateServerNotifyProfiles(int intNotifyID, int intServerID, bool blnEvtStatusPaused, bool blnEvtStatusError, bool blnEvtStatusDeleting, bool blnEvtStatusPaperJam, bool blnEvtStatusNoPaper, bool blnEvtStatusManualFeed, bool blnEvtStatusPaperProb, bool blnEvtStatusUseOffline, bool blnEvtStatusIoActive, bool blnEvtStatusBusy, bool blnEvtStatusPrinting, bool blnEvtStatusBinFull, bool blnEvtStatusUnavail, bool blnEvtStatusWaiting, bool blnEvtStatusProcessing, bool blnEvtStatusInitial, bool blnEvtStatusWarming, bool blnEvtStatusTonerLow, bool blnEvtStatusNoToner, bool blnEvtStatusPunt, bool blnEvtStatusIntervention, bool blnEvtStatusNoMemory, bool blnEvtStatusDoorOpen, bool blnEvtStatusUnknown, bool blnEvtStatusPowerSave, string strEMailAddress, int intLangID, string strNotifyColumns)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateServerNotifyProfiles(int intProfileID, string strDisplayName, int intServerID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, Int32 intThresholdValue, Int32 intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, Int32 intHelpDeskCategoryID, Int32 intHelpDeskSubCategoryID, Int32 intHelpDeskSubSubCategoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Same as the mask-based update without the three help desk category IDs; it throws as
		/// well.
		/// </summary>
		public bool updateServerNotifyProfilesNoCategories(int intProfileID, string strDisplayName, int intServerID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, Int32 intThresholdValue, Int32 intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
