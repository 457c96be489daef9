namespace DBCreateNT.Business.WIX
{
    using System;
    using System.Data.SqlClient;

    using Obrefen.Installer.Platform.Core;
    using static Obrefen.Installer.Platform.Core.Parameters;
    using Obrefen.Installer.Platform.InfoLogging;

    using DBCreateNT.Business.WIX.CWW;
    using DBCreateNT.Business.Base;
    using DBCreateNT.Interfaces;
    public class Program : ProgramBase<IDBCreateNT, Log>, IProgram<IDBCreateNT, Log>
    {
        public InstallParameters InstallParameters { get; set; }
        private bool overRideLogFile;
        private Database database;

        public Program()
        {
            // Perform setup that is not included in wix
            this.InstallParameters = new InstallParameters();
            this.dbReadParams = new IDBCreateNT();
            this.log = new Log();
        }

        public int RunWix()
        {
            return this.Run();
        }

        public override IDBCreateNT GetRegistryData(IDBCreateNT item)
        {
            // The passed-in item is ignored; values are always read fresh from the saved installer
            // data.
            return IDBCreateNT.ReadAndCreate("", "xdmdatabase");
        }

        public override void InitializeLogger(ref Log item, IDBCreateNT source)
        {
            this.log.EnableLog = true;
            item.EnableLog = true;
            item.LogFileName = this.InstallParameters.LogFileName;

            // The log file name must already be set in InstallParameters before this runs, or the
            // HTML log has no target file.
            this.InstallParameters.Logger = new HTMLLogger(this.InstallParameters.LogFileName);
            this.InstallParameters.Logger.StartLog("DBCreateNT Logging in installer log: " + this.InstallParameters.LogFileName);
            // Code that logs through the shared default logger writes into the same installer log
            // from here on.
            Logging.SetDefaultLogger(this.InstallParameters.Logger);   //Assign the default logger to be the html logger.   
            this.InstallParameters.Logger.Output("DBCreateNT InitializeLogger complete");
        }
        public override string getSqlServerName(IDBCreateNT item)
        {
            return item.SQLServerName;
        }

        public override int? OtherSetupLogic(IDBCreateNT item)
        {
            try
            {
                this.GetPropertyValuesFromRegistry(item);
            }
            catch (ApplicationException aex)
            {
                // Exit code 1 tells the installer that reading the saved values failed; returning
                // null lets setup continue.
                return DBdeltaException.ReturnErrorCode("Failed to read Registry parameters", 1, aex, this.InstallParameters.Logger);
            }
            return null;
        }

        public override void Execute(IDBCreateNT item, SqlConnection conn)
        {
            CwwProgram.Run(this.InstallParameters, conn);
        }

        public override string getConnectionString(IDBCreateNT dbReadParams)
        {
            string baseConnString = "Server={0};language=English;Database=master;";
            // A version that is not empty and not four characters long yields an empty connection
            // string instead of a connection.
            if (!string.IsNullOrEmpty(this.InstallParameters.SqlServerVersion) && this.InstallParameters.SqlServerVersion.Length != 4)
            {
                return string.Empty;
            }
            baseConnString = string.Format(baseConnString, QuoteValue(this.InstallParameters.SqlServerName));

            // Cloud login replaces the whole string, dropping the master database and English
            // language settings used by the other branches.
            if (this.InstallParameters.SqlOnAzure)
            {
                baseConnString = "Server={0};Database={1};UID={2};Pwd={3};Trusted_Connection=False;Encrypt=True;";
                baseConnString = string.Format(baseConnString, QuoteValue(this.InstallParameters.SqlServerName), QuoteValue(this.InstallParameters.DatabaseName), QuoteValue(this.InstallParameters.SqlUser), QuoteValue(this.InstallParameters.SqlCodeWord));
            }else if (this.InstallParameters.UseSqlAuthentication)
            {
                // Replace is used instead of Format, so braces inside the user name or password
                // are not read as format placeholders. Values holding special characters are
                // quoted, so they stay within their own entry.
                baseConnString += "User ID={0};Password={1};".Replace("{0}", QuoteValue(this.InstallParameters.SqlUser)).Replace("{1}", QuoteValue(this.InstallParameters.SqlCodeWord));
            }
            else
            {
                // Windows login uses the installer process's own account.
                baseConnString += "integrated security=sspi;";
            }
            return baseConnString;
        }

        private static string QuoteValue(string value)
        {
            value = value ?? string.Empty;
            if (value.IndexOfAny(new char[] { ';', '=', '\'', '"' }) < 0 && value.Trim() == value)
            {
                return value;
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
        private void GetPropertyValuesFromRegistry(IDBCreateNT PassedFromInstallerParameters)
        {
            this.database = new Database();

            if (PassedFromInstallerParameters == null)
            {
                throw new ApplicationException("Bad registry parameter");
            }
            
            // Like the cloud and upgrade flags, the value is lowercased before comparing with "true".
            this.InstallParameters.UseSqlAuthentication = (this.GetLookupValue(PassedFromInstallerParameters.NameValueList.Find(x => x.Name.Contains("UseSqlAuthentication"))).ToLower() == "true") ? true : false;
            this.InstallParameters.SqlUser = this.GetLookupValue(PassedFromInstallerParameters.NameValueList.Find(x => x.Name.Contains("UID")));
            // Contains matching takes the first entry in list order, so the login lookup with
            // "UID" can also match "UIDPassword" if that entry comes first.
            this.InstallParameters.SqlCodeWord = this.GetLookupValue(PassedFromInstallerParameters.NameValueList.Find(x => x.Name.Contains("UIDPassword")));
            if (!this.overRideLogFile)
            {
                // Kept when the log file was overridden, so that choice is not replaced by the
                // saved value.
                this.InstallParameters.LogFileName = this.GetLookupValue(PassedFromInstallerParameters.NameValueList.Find(x => x.Name.Contains("LOG")));
            }
               
            this.InstallParameters.DatabaseName = PassedFromInstallerParameters.DatabaseName;

            this.InstallParameters.CreateNewDB = PassedFromInstallerParameters.CreateDB;
            this.InstallParameters.SqlServerName = PassedFromInstallerParameters.SQLServerName;
            this.InstallParameters.ProductName = this.GetLookupValue(PassedFromInstallerParameters.NameValueList.Find(x => x.Name.Contains("ProductName")));
            // The cast throws InvalidCastException if the saved values are not a Parameters
            // object; OtherSetupLogic only catches ApplicationException.
            this.InstallParameters.InstallDir = ((Parameters)PassedFromInstallerParameters).InstallDir;
            this.InstallParameters.DBDeltaScriptFile = PassedFromInstallerParameters.DBDeltaScriptFile;
            this.InstallParameters.DBDeltaVersion = PassedFromInstallerParameters.DBDeltaVersion;
            this.InstallParameters.ProductLanguage = PassedFromInstallerParameters.ProductLanguage;
            this.InstallParameters.ProductVersion = PassedFromInstallerParameters.ProductVersion;
            this.InstallParameters.NameValueList = PassedFromInstallerParameters.NameValueList;
            
            this.InstallParameters.CertMgt = this.GetLookupValue(PassedFromInstallerParameters.NameValueList.Find(x => x.Name.Contains("CertMgt")));
            // Always false here; no saved value is read for it.
            this.InstallParameters.IsAndroidEnabled = false;        // Default to false, only true if it is enabled.
            this.InstallParameters.SqlServerVersion = this.GetLookupValue(PassedFromInstallerParameters.NameValueList.Find(x => x.Name.Contains("SQLVERSION")));
            // A missing entry gives an empty string, so the flag becomes false rather than
            // throwing on ToLower.
            this.InstallParameters.SqlOnAzure = (this.GetLookupValue(PassedFromInstallerParameters.NameValueList.Find(x => x.Name.Contains("SQLONAZURE"))).ToLower() == "true") ? true : false;
            this.InstallParameters.AllowAutoUpgrade = (this.GetLookupValue(PassedFromInstallerParameters.NameValueList.Find(x => x.Name.Contains("ALLOW_AUTO_UPGRADE"))).ToLower() == "true") ? true : false;
        }

        private string GetLookupValue(IDBCreateNT.NameValue item)
        {
            // Missing entries give an empty string, so callers can compare or lowercase the result
            // without a null check.
            string itemValue = string.Empty;
            if (item != null)
            {
                itemValue = item.Value;
            }

            return itemValue;
        }
    }
}
