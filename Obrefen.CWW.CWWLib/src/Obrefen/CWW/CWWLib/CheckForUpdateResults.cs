// CWWLib's answer of the auto-update check (not among the files), written from AutoUpdate, which fills it
// from the update client's ReturnCheckForUpdate, and SchedDeviceSupportUpdates, which reads it.
namespace Obrefen.CWW.CWWLib
{
    public class CheckForUpdateResults
    {
        public bool DownloadAvailable { get; set; }

        public string DownloadID { get; set; }

        public string ReturnCustomData { get; set; }

        public bool ServerUnavailable { get; set; }
    }
}
