using Obrefen.Installer.Platform.Parameters;

namespace BRAVEBEX
{
    /// <summary>
    /// Parameter set handed between the installer processes; it is written and read back through
    /// the registry by the base class, so fields must stay serializable by XmlSerializer.
    /// </summary>
    public class BRAVEBEXParamters : ProcessParams
    {
        public string logFileParamter = "";
        public string retparmid = "";
        public string retparlocation = "";
        public string servername = "";
        public string username = "";
        public string encpassword = "";
        public string installdir = "";
        public string version = "";
        public string lang = "";
        public string AppUserName = "";
        public string AppEncPassword = "";
        public string IWS_WWWPORT = "";
        public bool throwException;
        public bool displayException;
        public bool xdm;
        public OperationType operationType;
        public bool AppNewUser;
        public DatabaseStateType databaseState;

    }
}
