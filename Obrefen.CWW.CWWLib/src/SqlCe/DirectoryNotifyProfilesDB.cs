using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Summary DirectoryNotifyProfilesDB for CWWLibSQLCE.
    /// </summary>
    class DirectoryNotifyProfilesDB : BaseDB, IDirectoryNotifyProfilesDB
    {

        public DirectoryNotifyProfilesDB(string Dsn) : base(Dsn)
		{
		}

		#region IDirectoryNotifyProfilesDB Members

		public int addDirectoryNotifyProfiles(string strDisplayName, int intDirectoryID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int addDirectoryNotifyProfiles(int intDirectoryID, bool blnEvtStatusPaused, bool blnEvtStatusError, bool blnEvtStatusDeleting, bool blnEvtStatusPaperJam, bool blnEvtStatusNoPaper, bool blnEvtStatusManualFeed, bool blnEvtStatusPaperProb, bool blnEvtStatusUseOffline, bool blnEvtStatusIoActive, bool blnEvtStatusBusy, bool blnEvtStatusPrinting, bool blnEvtStatusBinFull, bool blnEvtStatusUnavail, bool blnEvtStatusWaiting, bool blnEvtStatusProcessing, bool blnEvtStatusInitial, bool blnEvtStatusWarming, bool blnEvtStatusTonerLow, bool blnEvtStatusNoToner, bool blnEvtStatusPunt, bool blnEvtStatusIntervention, bool blnEvtStatusNoMemory, bool blnEvtStatusDoorOpen, bool blnEvtStatusUnknown, bool blnEvtStatusPowerSave, string strEMailAddress, int intLangID, string strNotifyColumns)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool anyProfilesActive()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool deleteDirectoryNotifyProfile(int intProfileID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getAllDirectoryNotifyProfilesByDirectoryID(int intDirectoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDirectoryNotifyProfilesByProfileID(int intProfileID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader getDirectoryNotifyProfilesForPrinterIDQueueID(int intPrinterID, int intQueueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader spGetDirectoryNotifyProfilesForIPAddress(string strIPAddress, int intQueueID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateDirectoryNotifyProfiles(int intNotifyID, int intDirectoryID, bool blnEvtStatusPaused, bool blnEvtStatusError, bool blnEvtStatusDeleting, bool blnEvtStatusPaperJam, bool blnEvtStatusNoPaper, bool blnEvtStatusManualFeed, bool blnEvtStatusPaperProb, bool blnEvtStatusUseOffline, bool blnEvtStatusIoActive, bool blnEvtStatusBusy, bool blnEvtStatusPrinting, bool blnEvtStatusBinFull, bool blnEvtStatusUnavail, bool blnEvtStatusWaiting, bool blnEvtStatusProcessing, bool blnEvtStatusInitial, bool blnEvtStatusWarming, bool blnEvtStatusTonerLow, bool blnEvtStatusNoToner, bool blnEvtStatusPunt, bool blnEvtStatusIntervention, bool blnEvtStatusNoMemory, bool blnEvtStatusDoorOpen, bool blnEvtStatusUnknown, bool blnEvtStatusPowerSave, string strEMailAddress, int intLangID, string strNotifyColumns)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateDirectoryNotifyProfiles(int intProfileID, string strDisplayName, int intDirectoryID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool updateDirectoryNotifyProfilesNoCategories(int intProfileID, string strDisplayName, int intDirectoryID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
