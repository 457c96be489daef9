using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib
{
  /// <summary>
  /// Forwards each call unchanged to the SQL Server or SQL Server Compact implementation chosen
  /// when the object is built.
  /// </summary>
  public class DirectoryNotifyProfilesDB : BaseDB, IDirectoryNotifyProfilesDB
  {
    private IDirectoryNotifyProfilesDB directoryNotifyProfilesDB = null;

    public DirectoryNotifyProfilesDB(string Dsn)
      : base(Dsn)
    {
      // If the created object does not implement the interface, the "as" cast leaves this null,
      // and every call below throws NullReferenceException.
      directoryNotifyProfilesDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.DirectoryNotifyProfilesDB), typeof(Obrefen.CWW.CWWLib.SqlCe.DirectoryNotifyProfilesDB), null) as IDirectoryNotifyProfilesDB;
    }
    #region IDirectoryNotifyProfilesDB Members

    /// <summary>
    /// intStatusMask is a long, so it can hold status bits beyond 32; bOrMask is passed through and
    /// its meaning is set by the back end.
    /// </summary>
    public int addDirectoryNotifyProfiles(string strDisplayName, int intDirectoryID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID)
    {
      return directoryNotifyProfilesDB.addDirectoryNotifyProfiles(strDisplayName, intDirectoryID, intStatusMask, strEMailAddresses, LangID, strSelectedColumns, bOrMask, bAutoSubject, strSubjectText, intCustomNoteType, strCustomNote, blnDisableProfile, strXamColumns, intThresholdValue, intThresholdUnits, boolEmailEnabled, boolHelpDeskEnabled, intHelpDeskCategoryID, intHelpDeskSubCategoryID, intHelpDeskSubSubCategoryID);
    }

    /// <summary>
    /// This overload takes one flag per printer status event instead of a status mask, and a
    /// numeric language ID where the mask overload takes a string.
    /// </summary>
    public int addDirectoryNotifyProfiles(int intDirectoryID,
      bool blnEvtStatusPaused, bool blnEvtStatusError, bool blnEvtStatusDeleting, bool blnEvtStatusPaperJam, bool blnEvtStatusNoPaper, bool blnEvtStatusManualFeed, bool blnEvtStatusPaperProb, bool blnEvtStatusUseOffline, bool blnEvtStatusIoActive, bool blnEvtStatusBusy, bool blnEvtStatusPrinting, bool blnEvtStatusBinFull, bool blnEvtStatusUnavail, bool blnEvtStatusWaiting, bool blnEvtStatusProcessing, bool blnEvtStatusInitial, bool blnEvtStatusWarming, bool blnEvtStatusTonerLow, bool blnEvtStatusNoToner, bool blnEvtStatusPunt, bool blnEvtStatusIntervention, bool blnEvtStatusNoMemory, bool blnEvtStatusDoorOpen, bool blnEvtStatusUnknown, bool blnEvtStatusPowerSave, 
      string strEMailAddress, int intLangID, string strNotifyColumns)
    {
      return directoryNotifyProfilesDB.addDirectoryNotifyProfiles(intDirectoryID, blnEvtStatusPaused, blnEvtStatusError, blnEvtStatusDeleting, blnEvtStatusPaperJam, blnEvtStatusNoPaper, blnEvtStatusManualFeed, blnEvtStatusPaperProb, blnEvtStatusUseOffline,blnEvtStatusIoActive,blnEvtStatusBusy, blnEvtStatusPrinting,
        blnEvtStatusBinFull, blnEvtStatusUnavail, blnEvtStatusWaiting, blnEvtStatusProcessing, blnEvtStatusInitial, blnEvtStatusWarming, blnEvtStatusTonerLow, blnEvtStatusNoToner, blnEvtStatusPunt,
        blnEvtStatusIntervention, blnEvtStatusNoMemory, blnEvtStatusDoorOpen, blnEvtStatusUnknown, blnEvtStatusPowerSave, strEMailAddress, intLangID, strNotifyColumns);
    }

    public bool anyProfilesActive()
    {
      return directoryNotifyProfilesDB.anyProfilesActive();
    }

    public bool deleteDirectoryNotifyProfile(int intProfileID)
    {
      return directoryNotifyProfilesDB.deleteDirectoryNotifyProfile(intProfileID);
    }

    /// <summary>
    /// The reader comes from the back end, and the caller must close it to release the connection.
    /// </summary>
    public IDataReader getAllDirectoryNotifyProfilesByDirectoryID(int intDirectoryID)
    {
      return directoryNotifyProfilesDB.getAllDirectoryNotifyProfilesByDirectoryID(intDirectoryID);
    }

    public IDataReader getDirectoryNotifyProfilesByProfileID(int intProfileID)
    {
      return directoryNotifyProfilesDB.getDirectoryNotifyProfilesByProfileID(intProfileID);
    }

    public IDataReader getDirectoryNotifyProfilesForPrinterIDQueueID(int intPrinterID, int intQueueID)
    {
      return directoryNotifyProfilesDB.getDirectoryNotifyProfilesForPrinterIDQueueID(intPrinterID, intQueueID);
    }

    /// <summary>
    /// Profiles are looked up by IP address text, so the string must match the stored form exactly.
    /// </summary>
    public IDataReader spGetDirectoryNotifyProfilesForIPAddress(string strIPAddress, int intQueueID)
    {
      return directoryNotifyProfilesDB.spGetDirectoryNotifyProfilesForIPAddress(strIPAddress, intQueueID);
    }

    public bool updateDirectoryNotifyProfiles(int intNotifyID, int intDirectoryID,
      bool blnEvtStatusPaused, bool blnEvtStatusError, bool blnEvtStatusDeleting, bool blnEvtStatusPaperJam, bool blnEvtStatusNoPaper, bool blnEvtStatusManualFeed, bool blnEvtStatusPaperProb, bool blnEvtStatusUseOffline, bool blnEvtStatusIoActive, bool blnEvtStatusBusy, bool blnEvtStatusPrinting, bool blnEvtStatusBinFull, bool blnEvtStatusUnavail, bool blnEvtStatusWaiting, bool blnEvtStatusProcessing, bool blnEvtStatusInitial, bool blnEvtStatusWarming, bool blnEvtStatusTonerLow, bool blnEvtStatusNoToner, bool blnEvtStatusPunt, bool blnEvtStatusIntervention, bool blnEvtStatusNoMemory, bool blnEvtStatusDoorOpen, bool blnEvtStatusUnknown, bool blnEvtStatusPowerSave, 
      string strEMailAddress, int intLangID, string strNotifyColumns)
    {
      return directoryNotifyProfilesDB.updateDirectoryNotifyProfiles(intNotifyID, intDirectoryID, blnEvtStatusPaused, blnEvtStatusError, blnEvtStatusDeleting, blnEvtStatusPaperJam, blnEvtStatusNoPaper, blnEvtStatusManualFeed, blnEvtStatusPaperProb, blnEvtStatusUseOffline, blnEvtStatusIoActive, blnEvtStatusBusy, blnEvtStatusPrinting,
        blnEvtStatusBinFull, blnEvtStatusUnavail, blnEvtStatusWaiting, blnEvtStatusProcessing, blnEvtStatusInitial, blnEvtStatusWarming, blnEvtStatusTonerLow, blnEvtStatusNoToner, blnEvtStatusPunt,
        blnEvtStatusIntervention, blnEvtStatusNoMemory, blnEvtStatusDoorOpen, blnEvtStatusUnknown, blnEvtStatusPowerSave, strEMailAddress, intLangID, strNotifyColumns);
    }

    public bool updateDirectoryNotifyProfiles(int intProfileID, string strDisplayName, int intDirectoryID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID)
    {
      return directoryNotifyProfilesDB.updateDirectoryNotifyProfiles(intProfileID, strDisplayName, intDirectoryID, intStatusMask, strEMailAddresses, LangID, strSelectedColumns, bOrMask, bAutoSubject, strSubjectText, intCustomNoteType, strCustomNote, blnDisableProfile, strXamColumns, intThresholdValue, intThresholdUnits, boolEmailEnabled, boolHelpDeskEnabled, intHelpDeskCategoryID, intHelpDeskSubCategoryID, intHelpDeskSubSubCategoryID);
    }

    /// <summary>
    /// The same as the full update but without the three help desk category IDs, which are left to
    /// the back end to handle.
    /// </summary>
    public bool updateDirectoryNotifyProfilesNoCategories(int intProfileID, string strDisplayName, int intDirectoryID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled)
    {
      return directoryNotifyProfilesDB.updateDirectoryNotifyProfilesNoCategories(intProfileID, strDisplayName, intDirectoryID, intStatusMask, strEMailAddresses, LangID, strSelectedColumns, bOrMask, bAutoSubject, strSubjectText, intCustomNoteType, strCustomNote, blnDisableProfile, strXamColumns, intThresholdValue, intThresholdUnits, boolEmailEnabled, boolHelpDeskEnabled);
    }
    #endregion
  }
}
