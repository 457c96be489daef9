using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core;
using System.Reflection;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.InfoLogging.LogFileLoaders;
using System.IO;
using InstallerResources;
using InstallerResources.PlatformExtensions;
using System.Diagnostics;
using Obrefen.Installer.Platform.Core.InstallActions;
using Obrefen.Installer.Platform.Core.Security;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;
using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.Core.StringResolver;
using Obrefen.Installer.Platform.Parameters.PropertyBank;
using Obrefen.Installer.Platform.Parameters.SerializableTypes;
using Obrefen.Installer.Platform.Core.UI.Installer.RunExistingUser;
using Obrefen.Installer.Platform.Core.UI.Installer.InstallWelcome;
using Obrefen.Installer.Platform.Core.UI.Installer.Eula;
using Obrefen.Installer.Platform.Core.UI.Installer.SqlServerSelect;
using Obrefen.Installer.Platform.Core.UI.Installer.SqlServerDatabase;
using Obrefen.Installer.Platform.Core.UI.Installer.WebSite;
using Obrefen.Installer.Platform.Core.UI.Installer.InstallDirectory;
using Obrefen.Installer.Platform.Core.UI.Installer.ChooseRunAccount;
using Obrefen.Installer.Platform.Core.UI.Installer.ReadyToInstall;
using Obrefen.Installer.Platform.Core.UI.Installer.InstallProgress;
using Obrefen.Installer.Platform.Core.UI.Installer.InstallationResult;
using Obrefen.Installer.Platform.Core.UI.Installer.RunNewUser;

namespace Controller
{
    static class Program
    {
        //Configure a common logger
        public static ILogger Log;
        //Locale-based language resource strings
        public static StringResources LocalStrings;
        
        //Control positioning helper
        public static IWin32Window ProcessParentWindow;

        /// <summary>
        /// Used both as the silent default and as the initial text on the database page.
        /// </summary>
        public const string NewDatabaseDefaultName = "MimeZo";

        public enum ExitCode
        {
            /// <summary>
            /// 1602, 1603 and 1626 follow the Windows Installer codes for user exit, fatal failure
            /// and function not executed, so callers can read them as such.
            /// </summary>
            Success = 0,
            SkipRemainingActions = 259,
            UserExit = 1602,
            Failure = 1603,
            NotExecuted = 1626,
            SuccessNoContinue = 10250
        }


        #region main function
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            const string UpgradeCode = "{9EA45A3F-9341-4D1B-8A40-A1CAB3AF68C5}";
            string PropertiesFile = DictionaryToFile.GetDefaultDictionaryFile(
                    Build.GetBuildProperty("XIP_ProductName"), UpgradeCode + ".prp");

            bool boolBootstrapped = Environment.CommandLine.Contains("/bootstrapped");
            bool boolPrereqCheck = Environment.CommandLine.Contains("/prereqcheck");

            InstallationResult results = new InstallationResult();

            try
            {
                //Retrieve command line arguments
                Dictionary<string, string> CommandLine = Obrefen.Installer.Platform.Core.CommandLine.Parse(Environment.CommandLine);

                //Get and setup the logger
                try
                {
                    //Check to see if we were called with a log file to append to
                    if (boolBootstrapped && boolPrereqCheck)
                    {
                        Log = new RawEntryLogger(
                            CommandLine.ContainsKey("LOG") ?
                                CommandLine["LOG"] :
                                Path.Combine(Logging.GetObrefenInstallLogFolder(),
                                string.Format("Obrefen_{0}_{1}_Prereq.txt",
                                    Build.GetBuildProperty("XIP_ProductShortName"),
                                    Build.GetBuildProperty("XIP_ProductVersion"))));
                    }
                    else
                    {
                        Log = new HTMLLogger(
                            Path.Combine(Logging.GetObrefenInstallLogFolder(),
                            string.Format("Obrefen_{0}_{1}.html",
                                Build.GetBuildProperty("XIP_ProductShortName"),
                                Build.GetBuildProperty("XIP_ProductVersion"))));
                        //Initialize the output with the product name
                        ((HTMLLogger)Log).StartLog(Build.GetBuildProperty("XIP_ProductName") + " Installer Logging");

                        //Support self-logging bootstrappers
                        if (CommandLine.ContainsKey("LOG"))
                        {
                            //Grab the logs from the passed in location and dump it into the parent log,
                            //then delete the old file that was passed in; a failed merge keeps it
                            if (((HTMLLogger)Log).LoadLogFile(new RawEntryLogFileLoader(CommandLine["LOG"])))
                                File.Delete(CommandLine["LOG"]);
                        }
                    }
                    Logging.SetDefaultLogger(Log);
                }
                catch { }

                //Output the wizard start header
                Log.OutputHeader("[Controller Start]");

                //Attempt to determine parent window handle
                System.Diagnostics.Process parent = Obrefen.Installer.Platform.Core.ProcessHelper.GetParentProcess();
                // The parent's window is used as owner only in a bootstrapped prereq check;
                // otherwise dialogs have no owner window.
                if (null != parent)
                {
                    if (boolBootstrapped)
                    {
                        //Get the parent window handle
                        if (boolPrereqCheck)
                        {
                            ProcessParentWindow = new Obrefen.Installer.Platform.Core.UI.Win32WindowWrapper(parent.MainWindowHandle);
                        }
                    }
                }
                string SetupEXEDir = null != parent ? System.IO.Path.GetDirectoryName(parent.MainModule.FileName) : string.Empty;
                //Create a temporary directory



                string tempDirectory = System.IO.Path.Combine(
                    System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());

                System.IO.Directory.CreateDirectory(tempDirectory);

                // XIP_LanguageCodes is a comma-separated list of ids, so "1033,1036" gives [1033,
                // 1036]. A non-numeric entry throws and ends in the outer catch.
                List<int> Cultures = new List<string>(Build.GetBuildProperty("XIP_LanguageCodes").Split(',')).Select(x => Convert.ToInt32(x)).ToList();

                // A culture given on the command line wins; otherwise the thread culture is used.
                // Either one is then mapped to a supported language, falling back to
                // XIP_DefaultLanguage.
                int LCID = Obrefen.Installer.Platform.Core.CommandLine.GetLCIDFromCommandLine(Environment.CommandLine) ?? System.Threading.Thread.CurrentThread.CurrentCulture.LCID;

                LCID = Obrefen.Installer.Platform.Core.Cultures.GetSimilarSupportedLanguage(LCID, Convert.ToInt32(Build.GetBuildProperty("XIP_DefaultLanguage")), Cultures);


                bool SilentInstall = IsSilentInstall(CommandLine);

                bool boolVerboseLogging = CommandLine.ContainsKey("verboselogging") ? Convert.ToBoolean(CommandLine["verboselogging"]) : false;


                if (boolVerboseLogging) Log.OutputImportant("VerboseLogging = true");


                //Build the default installation path
                string DefaultInstallDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Obrefen", Build.GetBuildProperty("XIP_ProductName").Replace("®", ""));

                //Pull back the culture resources
                LocalStrings = new StringResources(StringResources.GetCulturePrefix(LCID));

                //List of install actions to take
                List<IInstallAction> InstallActions = new List<IInstallAction>();

                //Run prereqs
                Log.OutputHeader("[Prerequisites Start]");
                System.Threading.Mutex NewCtlrMutex = null;


                //Check to see if another installer is running
                if (!Obrefen.Installer.Platform.Core.Prerequisites.Standard.RequireInstallerNotRunning(
                        Build.GetBuildProperty("XIP_ProductShortName"),
                        out NewCtlrMutex,
                        true,
                        ProcessParentWindow))
                {
                    // Exit ends the process, so the code after a failed check never runs.
                    Exit((int)ExitCode.Failure);
                }

                //Run prereqs
                if (Prerequisites.Run(SilentInstall, Build.GetBuildProperty("XIP_ProductName"), UpgradeCode) != 0)
                {
                    Log.OutputError("[Controller]Prerequisites failed, exiting installation");
                    Exit((int)ExitCode.Failure);
                }


                List<string> Versions = new List<string>();


                // Fills Versions with the installed versions found for this upgrade code and
                // returns how the current build compares to them.
                ProductTests.UpgradeType iType = ProductTests.DetermineUpgradeType(UpgradeCode, Build.GetBuildProperty("XIP_ProductVersion"), ref Versions);

                //Exit the application early if we were called from a bootstrapper
                if (boolBootstrapped && boolPrereqCheck || !boolBootstrapped)
                {
                    //Show a standard inapplicable message if necessary
                    //But always do this on non-upgrades
                    if (!ProductTests.ShowDefaultUpgradeDialogs(iType,
                        Build.GetBuildProperty("XIP_ProductName"),
                        ProcessParentWindow))
                    {
                        Log.OutputError("Not continuing: installstate: " + iType.ToString());
                        Exit((int)ExitCode.Failure);
                    }
                }
                else if (iType == ProductTests.UpgradeType.Downgrade ||
                    iType == ProductTests.UpgradeType.Samegrade ||
                    iType == ProductTests.UpgradeType.Undetermined)
                {
                    Log.OutputError("Not continuing: installstate: " + iType.ToString());
                    ProductTests.ShowDefaultUpgradeDialogs(iType,
                        Build.GetBuildProperty("XIP_ProductName"),
                        ProcessParentWindow);
                    Exit((int)ExitCode.Failure);
                }

                //Exit the application if we were called from the bootstrapper, just wanted the prereq list
                //No upgrades were detected if we got to this point
                if (boolPrereqCheck) Exit((int)ExitCode.Success);



                //Output all of the command line values parsed into a key/value pair
                Log.OutputImportant("Parsed command line values:");
                foreach (string key in CommandLine.Keys)
                {
                    //Don't print out passwords!
                    if (key.ToLowerInvariant().Contains("pass") || CommandLine[key].ToLowerInvariant().Contains("pass"))
                    {
                        Log.OutputImportant(key + " = " + "HIDDEN VALUE");
                    }
                    else
                    {
                        Log.OutputImportant(key + " = " + CommandLine[key]);
                    }
                }

                // The earlier inputs are read before anything is written, so the rollback actions
                // can put them back.
                XmlParametersDictionary PreviousInputs = DictionaryToFile.Get(PropertiesFile, true);

                //Keep the user interface parameters together, and write it to a file
                XmlParametersDictionary UiInputs = new XmlParametersDictionary();
                UiInputs.SetParameter("LCID", LCID);
                UiInputs.SetParameter("DBDELTA", Build.GetBuildProperty("XIP_DBDeltaVersion"));
                UiInputs.SetParameter("DatabaseName", string.Empty);
                UiInputs.SetParameter("SelectedDBVersion", string.Empty);
                UiInputs.SetParameter("CreateNewDB", true);
                UiInputs.SetParameter("UseSQLAuthentication", false);
                UiInputs.SetParameter("SqlOnAzure", false);
                UiInputs.SetParameter("SqlUser", string.Empty);
                UiInputs.SetParameter("SqlPassword", string.Empty);
                UiInputs.SetParameter("ComUsername", string.Empty);
                UiInputs.SetParameter("ComPassword", string.Empty);
                UiInputs.SetParameter("CreateNewUser", false);
                UiInputs.SetParameter("WebSiteName", string.Empty);
                UiInputs.SetParameter("UpgradeCode", UpgradeCode);
                //store if sql server is used for selecting 'top 200' from database for preuprade
                UiInputs.SetParameter("SqlServer", false);
                UiInputs.SetParameter("SilentInstall", false);
                // CertMgt keeps the trimmed command-line value, or an empty string when it is not
                // given.
                UiInputs.SetParameter("CertMgt", CommandLine.ContainsKey("CertMgt") ? CommandLine["CertMgt"].Trim() : string.Empty);
                // Defaults to true; only the check below can set it to false.
                UiInputs.SetParameter("BYPASS_COM", true);

                UiInputs.SetParameter("ManifestedOsVersion", Environment.OSVersion.Version.ToString());
                Log.Output(string.Format("Manifested Operating System version number: {0}", UiInputs["ManifestedOsVersion"]));
                //check to see if the BYPASS_COM flag is set, if so create uiinput with that flag
                try
                {
                    if (!DisableSettingComponentIdentity(CommandLine))
                    {
                        Log.OutputImportant("Setting 'BYPASS_COM' to false");
                        UiInputs.SetParameter("BYPASS_COM", false);
                    }


                }
                catch
                {
                    //no op
                }
                string DatabaseName = string.Empty;
                string SelectedDBVersion = string.Empty;
                string CreateNewDB = string.Empty;
                string ComUsername = string.Empty;
                string ComPassword = string.Empty;
                string CreateNewUser = string.Empty;
                if (SilentInstall)
                {



                    Log.OutputImportant("Silent Installation detected, run validations");
                    UiInputs.SetParameter("SilentInstall", true);
                    UiInputs["SilentInstall"] = true;
                    bool silentValidationsFailed = false;
                    // The silent path always installs without verbose MSI logging, whatever
                    // verboselogging was set to.
                    boolVerboseLogging = false;
                    Log.OutputImportant("setting VerboseLogging = false");

                    string Sql_Server = string.Empty;
                    bool boolSqlServerValid = false;

                    string InstallDir = string.Empty;
                    string WebSite = string.Empty;

                    //RUN ACCOUNT DISCOVERY
                    if (!Convert.ToBoolean(UiInputs["BYPASS_COM"]))
                    {
                        // An existing account is used only when NEWCOMUSER is present and false; a
                        // missing NEWCOMUSER, or a value of true, creates the run-as account.
                        if (CommandLine.ContainsKey("NEWCOMUSER") && !(Convert.ToBoolean(CommandLine["NEWCOMUSER"].Trim())))
                        {
                            CreateNewUser = CommandLine["NEWCOMUSER"].Trim();
                            UiInputs.SetParameter("CreateNewUser", Convert.ToBoolean(CommandLine["NEWCOMUSER"].Trim()));

                            if (!Convert.ToBoolean(CreateNewUser))//NEWCOMUSER = false , get existing user information
                            { 

                                // All three EXISTING* values are required; each missing one is
                                // logged on its own before validation is marked failed, so one run
                                // reports every gap.
                                if (!(CommandLine.ContainsKey("EXISTINGUSER") && CommandLine.ContainsKey("EXISTINGPASSWORD") && CommandLine.ContainsKey("EXISTINGUSERDOMAIN")))
                                {
                                    if (!CommandLine.ContainsKey("EXISTINGUSER"))
                                    {
                                        Log.OutputError("Using an existing user, but 'EXISTINGUSER' was not provided");
                                    }
                                    if (!CommandLine.ContainsKey("EXISTINGPASSWORD"))
                                    {
                                        Log.OutputError("Using an existing user, but 'EXISTINGPASSWORD' was not provided");
                                    }
                                    if (!CommandLine.ContainsKey("EXISTINGUSERDOMAIN"))
                                    {
                                        Log.OutputError("Using an existing user, but 'EXISTINGUSERDOMAIN' was not provided");
                                    }
                                    silentValidationsFailed = true;
                                }
                                else//use existing user account
                                {
                                    Log.Output("Passed in value for EXISTINGUSERDOMAIN: " + CommandLine["EXISTINGUSERDOMAIN"]);
                                    UiInputs["CreateNewUser"] = false;
                                    CreateNewUser = "false";
                                    UiInputs["ComUsername"] = CommandLine["EXISTINGUSER"].Trim();
                                    ComUsername = CommandLine["EXISTINGUSER"].Trim();
                                    // UiInputs keeps only the encrypted password because it is
                                    // written to the properties file; the plain copy in
                                    // ComPassword is kept for the admin check below.
                                    UiInputs["ComPassword"] = Crypt2.encryptString(CommandLine["EXISTINGPASSWORD"].Trim());
                                    ComPassword = CommandLine["EXISTINGPASSWORD"].Trim();
                                    UiInputs["ComUserDomain"] = CommandLine["EXISTINGUSERDOMAIN"].Trim();

                                    string Domain = CommandLine["EXISTINGUSERDOMAIN"].Trim();
                                    // RoleTest.exe is unpacked from the embedded resource into the
                                    // per-run temp folder; FileMode.Create overwrites any copy
                                    // left by an earlier check.
                                    string path = Path.Combine(tempDirectory, "RoleTest.exe");
                                    using (Stream input = Assembly.GetEntryAssembly().GetManifestResourceStream("Controller.RoleTest.RoleTest.exe"))
                                    using (Stream output = new FileStream(path, FileMode.Create))
                                        input.CopyTo(output);
                                    // The supplied account must pass the admin check before
                                    // installation can go ahead.
                                    if (!SSPIHelper.isAdmin(ComUsername, Domain, ComPassword, path))
                                    {
                                        silentValidationsFailed = true;
                                    }
                                }
                            }
                        }
                        else//NEWCOMUSER = TRUE, CREATE NEW USER
                        {
                            Log.OutputImportant("NEWCOMUSER not provided or was passed in with a value of true. ");
                            Log.OutputImportant("COM+ User will be created");
                            UiInputs["CreateNewUser"] = true;
                            CreateNewUser = "true";
                            if (!CommandLine.ContainsKey("NEWUSERPASSWORD"))
                            {
                                Log.OutputError("A 'NEWUSERPASSWORD' has not been provided");
                                silentValidationsFailed = true;
                            }
                            else
                            {
                                UiInputs["ComUsername"] = "CWW Run As Account";
                                ComUsername = "CWW Run As Account";
                                UiInputs["ComPassword"] = Crypt2.encryptString(CommandLine["NEWUSERPASSWORD"].Trim());
                                ComPassword = CommandLine["NEWUSERPASSWORD"].Trim();
                                Log.OutputImportant("COMUSERNAME: " + ComUsername);
                                Log.OutputImportant("Validate new user");
                                // A result of -1 from ValidateNewUser is treated as a rejected
                                // account or password.
                                if (Accounts.ValidateNewUser(ComUsername, ComPassword) == -1)
                                {
                                    silentValidationsFailed = true;
                                }
                            }
                        }
                    }


                    else //bypass_com = TRUE, COM+ IS BYPASSED, DO NOT SET COMUSERNAME AND PASSWORD 
                    {
                        Log.OutputImportant("Bypassing all COM actions");

                    }
                    //GET SQLSERVER INFO
                    if (CommandLine.ContainsKey("SQLSERVER"))
                    {
                        Sql_Server = CommandLine["SQLSERVER"].Trim();
                        UiInputs["SqlServer"] = CommandLine["SQLSERVER"].Trim(); ;
                    }
                    Log.OutputImportant("SqlServer: " + Sql_Server);

                    SQLTests SqlTests = new SQLTests(Sql_Server);
                    //IF SQLUSER AND SQLPASSWORD PROVIDED, THEN USE SQL AUTH
                    if (CommandLine.ContainsKey("SQLUSER") && CommandLine.ContainsKey("SQLPASSWORD"))
                    {
                        Log.Output("Sql user and password provided on the command line, using sql authentication");
                        UiInputs.SetParameter("UseSQLAuthentication", true);
                        UiInputs.SetParameter("SqlUser", CommandLine["SQLUSER"].Trim());
                        UiInputs.SetParameter("SqlPassword", Crypt2.encryptString(CommandLine["SQLPASSWORD"].Trim()));
                    }
                    else
                    {
                        Log.Output("Sql user and or sql  password NOT provided on the command line, using nt authentication");

                    }


                    SqlServerInfo _SqlServerInfo;
                    if (Convert.ToBoolean(UiInputs["UseSQLAuthentication"]))
                    {
                        Log.Output("Using sql authentication for sql test connection");
                        _SqlServerInfo = new SqlServerInfo(
                                 UiInputs["SqlServer"].ToString(),
                                 UiInputs["SqlUser"].ToString(),
                                 Crypt2.decryptString(UiInputs["SqlPassword"].ToString()));


                    }
                    else
                    {
                        Log.Output("Using nt authentication for sql test connection");
                        _SqlServerInfo = new SqlServerInfo(UiInputs["SqlServer"].ToString());
                    }
                    // An empty SqlServer value, for example when SQLSERVER was not given, is
                    // reported as missing rather than tested.
                    if (!string.IsNullOrEmpty(UiInputs["SqlServer"].ToString()))
                    {

                        if (!SqlServerTests.TestServer(_SqlServerInfo, ProductConstants.SupportedSqlServerVersions, false, true, true, true))
                        {
                            Log.OutputError("Provided SQL Server does not meet test criteria");
                            silentValidationsFailed = true;
                        }
                        else
                        {
                            Log.Output("Valid SQL Server provided");
                            UiInputs["SqlServerValid"] = true;
                            boolSqlServerValid = true;

                        }
                    }
                    else
                    {
                        Log.OutputError("'SQLSERVER' not provided on the command line");
                        silentValidationsFailed = true;

                    }


                    // CREATENEWDB and DBNAME are only looked at after the server passed its tests;
                    // a failed or missing server leaves the database choice unset.
                    if (boolSqlServerValid && CommandLine.ContainsKey("CREATENEWDB"))
                    {
                        UiInputs["CreateNewDB"] = CommandLine["CREATENEWDB"];
                        Log.Output("CREATENEWDB: " + UiInputs["CreateNewDB"]);

                        // Convert.ToBoolean accepts only "true" or "false", ignoring case; any
                        // other text throws and ends in the outer catch.
                        if (Convert.ToBoolean(CommandLine["CREATENEWDB"].Trim()))
                        {
                            Log.Output("Creating a new database path taken");
                            if (!CommandLine.ContainsKey("DBNAME"))
                            {
                                Log.Output("No 'DBNAME' provided, using MimeZo  as the new database name.");
                                UiInputs["DatabaseName"] = NewDatabaseDefaultName;
                                DatabaseName = NewDatabaseDefaultName;

                            }
                            else
                            {
                                UiInputs["DatabaseName"] = CommandLine["DBNAME"].Trim();
                                DatabaseName = CommandLine["DBNAME"].Trim();
                                Log.Output("DBNAME : " + DatabaseName);
                                Log.OutputError("Length of DatabaseName: " + DatabaseName.Length);
                            }

                            if (!SqlTests.TestDatabaseSelection(
                                    DatabaseName.Trim(),
                                    false, false,
                                     SilentInstall, SelectedDatabase.UpgradeType.na, false))
                            {
                                Log.OutputError("TestDatabaseSelection failed");
                                silentValidationsFailed = true;
                            }
                        }
                        else
                        {
                            //Database must be present
                            if (!CommandLine.ContainsKey("DBNAME"))
                            {
                                Log.OutputError("Upgrade scenario and no 'DBNAME' provided");
                                silentValidationsFailed = true;
                            }
                            else
                            {
                                UiInputs["DatabaseName"] = CommandLine["DBNAME"].Trim();
                                DatabaseName = CommandLine["DBNAME"].Trim();
                                Log.OutputImportant("DatabaseName: " + DatabaseName);
                                Log.OutputImportant("DatabaseName length: " + DatabaseName.Length);
                                Log.Output("Use an existing database path taken using database: " + DatabaseName);

                                // The upgradeable list is read over the connection built from
                                // Sql_Server; SQLUSER and SQLPASSWORD are passed when SQL
                                // authentication is used.
                                UpgradeableDBs valid_Dbs = Convert.ToBoolean(UiInputs["UseSQLAuthentication"])
                                    ? DBVersionDetect.GetValidDatabases(Sql_Server, "SELECT gs_value FROM dbo.globalSettings WHERE gs_name = 'gs_version'", Build.GetBuildProperty("XIP_DBDeltaVersion"), CommandLine["SQLUSER"].Trim(), CommandLine["SQLPASSWORD"].Trim())
                                    : DBVersionDetect.GetValidDatabases(Sql_Server, "SELECT gs_value FROM dbo.globalSettings WHERE gs_name = 'gs_version'", Build.GetBuildProperty("XIP_DBDeltaVersion"));

                                //check to see if DBNAME is in the upgradeable database list

                                if (Array.IndexOf(valid_Dbs.ValidDatabaseNames, DatabaseName.Trim()) >= 0)
                                {
                                    Log.Output("Database found in array: " + DatabaseName);
                                    Version existingDbVesrion = new Version(valid_Dbs.GetDatabaseVersion(DatabaseName));

                                    // The build's database delta version must be strictly greater
                                    // than the existing one. With a delta of 5.2, a database at
                                    // 5.1 passes but one at 5.2 is rejected.
                                    if (new Version(Build.GetBuildProperty("XIP_DBDeltaVersion")) > existingDbVesrion)
                                    {
                                        Log.Output("Database version checks out, valid database provided");
                                        UiInputs["SelectedDBVersion"] = existingDbVesrion.ToString();
                                        SelectedDBVersion = existingDbVesrion.ToString();
                                    }
                                    else
                                    {
                                        Log.OutputError("Database version does not meet criteria");
                                        silentValidationsFailed = true;

                                    }



                                }
                                else
                                {
                                    Log.OutputError(DatabaseName + " is not a valid database");
                                    silentValidationsFailed = true;
                                }

                            }

                        }
                    }
                    else if (boolSqlServerValid)
                    {

                        UiInputs["CreateNewDB"] = true;
                        UiInputs["DatabaseName"] = NewDatabaseDefaultName;
                        CreateNewDB = "true";
                        DatabaseName = NewDatabaseDefaultName;
                        Log.Output("'CREATENEWDB' was not passed. Defaulting to creating a new database ");
                        Log.Output("Use MimeZo as the new database name ");

                    }
                    if (CommandLine.ContainsKey("DBNAME"))
                    {
                        Log.Output("Passed in DBNAME: " + CommandLine["DBNAME"]);
                    }

                    if (CommandLine.ContainsKey("WEBSITE"))
                    {
                        Log.Output("WEBSITE: " + CommandLine["WEBSITE"]);
                        WebSite = CommandLine["WEBSITE"].Trim();
                        UiInputs["WebSiteName"] = CommandLine["WEBSITE"].Trim();

                        // The named site must be in the list of running IIS sites; a stopped or
                        // unknown site fails validation.
                        if (!IIS.GetRunningSites().Contains(WebSite))
                        {
                            Log.OutputError("The provided website was not found or is not running");
                            silentValidationsFailed = true;
                        }
                        else
                        {
                            Log.Output("WebSite: " + WebSite + " is valid");
                        }

                    }
                    else
                    {
                        Log.Output("WEBSITE not passed in, find one");
                        // GetBestDefaultSite is called twice; UiInputs and WebSite both take the
                        // values it returns.
                        WebSite = IIS.GetBestDefaultSite();
                        UiInputs["WebSiteName"] = IIS.GetBestDefaultSite();

                        if (String.IsNullOrEmpty(WebSite))
                        {
                            Log.OutputError("No running websites found");
                            silentValidationsFailed = true;

                        }
                        else
                        {
                            Log.Output("Using WebSite: " + WebSite);

                            if (!IIS.GetRunningSites().Contains(WebSite))
                            {
                                Log.OutputError("The detected website was not found or is not running");
                                silentValidationsFailed = true;
                            }
                        }
                    }

                    if (CommandLine.ContainsKey("INSTALLDIR"))
                    {
                        UiInputs["Installdir"] = CommandLine["INSTALLDIR"].Trim();
                        InstallDir = CommandLine["INSTALLDIR"].Trim();


                        // Makes sure the folder ends with a separator, so "C:\Apps\Tool" becomes
                        // "C:\Apps\Tool\". The default folder below is given the same ending.
                        if (!InstallDir.EndsWith(@"\"))
                        {
                            UiInputs["Installdir"] = UiInputs["Installdir"] + Path.DirectorySeparatorChar.ToString();
                            InstallDir = InstallDir + Path.DirectorySeparatorChar;
                        }
                        Log.Output("Use passed in installdir: " + InstallDir);
                    }
                    else
                    {
                        UiInputs["Installdir"] = DefaultInstallDir + Path.DirectorySeparatorChar;
                        InstallDir = DefaultInstallDir + Path.DirectorySeparatorChar;
                        Log.Output("Use calculated installdir: " + InstallDir);
                    }

                    //check that we have enough space
                    if (!DirectoryChecks.CheckHardDiskDrive(InstallDir, 100000000, SilentInstall))
                    {
                        Log.OutputError("Directory Checks failed, exit installation");
                        silentValidationsFailed = true;
                    }


                    // Every silent check runs before this point, so all problems are logged in one
                    // pass; any failure ends the run with code 1602 before any install action is
                    // queued.
                    if (silentValidationsFailed)
                    {
                        Log.OutputError("Silent validations failed, exiting with error code 1602");
                        Exit((int)ExitCode.UserExit);
                    }
                    // Writes the collected inputs to the properties file. On rollback the previous
                    // file contents are written back, or the file is deleted when none existed
                    // before.
                    InstallActions.Add(new LambdaInstallAction("Putting down UI inputs ", (action) =>
                    {
                        Log.OutputImportant("Putting down UI Inputs...");
                        UiInputs.ToLog(Log);
                        DictionaryToFile.Write(PropertiesFile, UiInputs, true);
                        return new InstallationResult
                        {
                            ResultCode = 0,
                            ResultType = InstallationResult.InstallationResultType.Success
                        };
                    }, //Rollback
                    (action) =>
                    {
                        if (PreviousInputs != null) DictionaryToFile.Write(PropertiesFile, PreviousInputs, true);
                        else File.Delete(PropertiesFile);
                    }, true, 2));
                    Log.OutputImportant("Value of boolean before action " + boolVerboseLogging);


                    // Verbose MSI logging is always off on this path, because boolVerboseLogging
                    // was reset to false above.
                    MSIInstallAction ActionProductInstall =
                    MSIInstallAction.FromResource(
                    () =>
                    {
                        return Assembly.GetEntryAssembly().GetManifestResourceStream("Controller.MSIx86.msi");
                    }, "", Build.GetBuildProperty("XIP_ProductName"),
                    true, 20, 60, boolVerboseLogging, true, true);
                    // For example: INSTALLDIR="C:\Apps\Tool\" LOG="<html log path>" UC="<upgrade
                    // code>" CULTUREID="1033". Each value is wrapped in double quotes, so paths
                    // with spaces stay as one argument.
                    ActionProductInstall.MSICommandLine = " INSTALLDIR=\"" + InstallDir + "\"" + " LOG=\"" + Log.GetParameters()["LogFile"] + "\"" + " UC=\"" + UpgradeCode + "\"" + " CULTUREID=\"" + LCID.ToString() + "\"";

                    InstallActions.Add(ActionProductInstall);
                    // Actions run in the order they were added: the inputs file first, then the
                    // MSI.
                    InstallActionsCore.RunInstallActions(InstallActions, ref results);

                }
                else
                {
                    UiInputs.SetParameter("SilentInstall", false);
                    UiInputs["SilentInstall"] = false;
                    //Log startup values
                    Log.OutputImportant("Main Variables:");
                    Log.Output("CommandLine: " + Environment.CommandLine);
                    Log.Output("ParsedCLID: " + LCID);
                    Log.Output("SETUPEXEDIR: " + SetupEXEDir);
                    Log.Output("Interactive used installation");


                    //Load up the readme resources
                    Dictionary<int, Tuple<Assembly, string>> mapReadmes = new Dictionary<int, Tuple<Assembly, string>>(); ;
                    // Each supported culture id maps to an embedded readme named by that id, for
                    // example "Controller.1033.ReadMe.txt".
                    foreach (int cultureId in Cultures)
                    {
                        mapReadmes[cultureId] = new Tuple<Assembly, string>(
                            Assembly.GetCallingAssembly(),
                            string.Format("Controller.{0}.ReadMe.txt", cultureId));
                    }

                    //Set up a dictionary defined property bag
                    DictionaryPropertyBank<string, string> bankBuildconfigsubstitutes =
                        new DictionaryPropertyBank<string, string>(new Dictionary<string, string>()
                            {{"ProductName", Build.GetBuildProperty("XIP_ProductName")},
                             {"ProductVersion", Build.GetBuildProperty("XIP_ProductVersion")}});
                    //Pass the property bank into a string resolver
                    //This gets around having to prefix product name, product version, and other IPSC default strings
                    TranslationAndPropertyBankStringResolver resolverBuildConfig =
                        new TranslationAndPropertyBankStringResolver(Obrefen.Installer.Platform.Core.Cultures.CultureCodeToInstallerCulture(LCID), bankBuildconfigsubstitutes);

                    //Set up the string resolving collection
                    UIManager.ApplicationUIStringResolver = new MultiStringResolver()
                {
                    LocalStrings,
                    resolverBuildConfig
                };


                    UIManager.ApplicationUICultureInfo = new System.Globalization.CultureInfo(LCID);
                    UIManager.ApplicationUIContext = new WindowsFormsSynchronizationContext();
                    Obrefen.Installer.Platform.Core.Cultures.UseFrenchInternational = false;

                    #region page definitions
                    //Configure a pages for the wizard
                    Wizard wiz = new Wizard();
                    wiz.UIColorStyle = UIColorStyleResources.GetColorStyle(Build.GetBuildProperty("XIP_DefaultUIColorStyle"));
                    wiz.StartPosition = FormStartPosition.CenterScreen;
                    wiz.SetReadmeResources(mapReadmes);

                    List<Obrefen.Installer.Platform.Core.UI.Installer.Base.WizardPageBase> Pages = new List<Obrefen.Installer.Platform.Core.UI.Installer.Base.WizardPageBase>();

                    //Define the UI pages
                    InstallWelcomeControl iUI_InstallWelcome = new InstallWelcomeControl();
                    EulaControl iUI_EulaControl = new EulaControl();

                    ChooseRunAccountControl ChooseRunAccount = new ChooseRunAccountControl();
                    RunNewUserControl RunNewUser = new RunNewUserControl();
                    RunNewUser.RunAsAccountName = "CWW Run As Account";
                    RunExistingUserControl RunExistingUser = new RunExistingUserControl();
                    // Copies out RoleTest.exe and runs the admin check on the entered account. The
                    // result of the check is not used to stop moving forward.
                    RunExistingUser.OnMoveForward += () =>
                    {
                        Log.Output("RunExistingUser.OnMoveForward");
                        string path = Path.Combine(tempDirectory, "RoleTest.exe");
                        using (Stream input = Assembly.GetEntryAssembly().GetManifestResourceStream("Controller.RoleTest.RoleTest.exe"))
                        using (Stream output = new FileStream(path, FileMode.Create))
                            input.CopyTo(output);
                        SSPIHelper.isAdmin(RunExistingUser.RunAsAccountName, RunExistingUser.RunAsDomain, Crypt2.decryptString(RunExistingUser.EncryptedRunAsAccountPassword), path);

                    };


                    SqlServerDatabaseControl sqlServerDBControl = new SqlServerDatabaseControl();

                    sqlServerDBControl.tBNewDatabaseName.Text = Controller.Program.NewDatabaseDefaultName;


                    SqlServerSelectControl sqlServerSelectControl = new SqlServerSelectControl(SqlServerSelectControl.SQLAuthenticationTypes.MixedMode);
                    sqlServerSelectControl.SqlVersionsSupported = InstallerResources.ProductConstants.SupportedSqlServerVersions;


                    sqlServerSelectControl.BypassSpVersionInMessageBox = true;
                    // When the page moves forward, the database page receives the chosen server
                    // and its upgradeable databases, using the SQL login when SQL authentication
                    // was chosen.
                    sqlServerSelectControl.OnMoveForward += () =>
                    {
                        sqlServerDBControl.SqlServerInfo = sqlServerSelectControl.SqlInfoObject;
                        if (sqlServerSelectControl.SQLAuthenticationChosen == false)
                        {
                            Log.Output("Use NT Auth for getting valid databases");

                            sqlServerDBControl.UpgradeableDBs = DBVersionDetect.GetValidDatabases(sqlServerSelectControl.Sql_Server, "SELECT gs_value FROM dbo.globalSettings WHERE gs_name = 'gs_version'", Build.GetBuildProperty("XIP_DBDeltaVersion"));
                        }
                        else
                        {
                            Log.Output("Use Sql Auth for getting valid databases");

                            sqlServerDBControl.UpgradeableDBs = DBVersionDetect.GetValidDatabases(sqlServerSelectControl.Sql_Server, "SELECT gs_value FROM dbo.globalSettings WHERE gs_name = 'gs_version'", Build.GetBuildProperty("XIP_DBDeltaVersion"),
                            sqlServerSelectControl.SQLUserName, sqlServerSelectControl.SQLUserPassword);
                        }
                        sqlServerDBControl.DBDeltaVersion = Build.GetBuildProperty("XIP_DBDeltaVersion");

                        // SQL credentials are copied into UiInputs only when the SQL
                        // authentication option is checked, and the password is stored encrypted.
                        if (sqlServerSelectControl.rbSqlAuthentication.Checked)
                        {
                            UiInputs["UseSQLAuthentication"] = true;
                            UiInputs["SqlUser"] = sqlServerSelectControl.SQLUserName;
                            UiInputs["SqlPassword"] = Crypt2.encryptString(sqlServerSelectControl.SQLUserPassword);
                        }

                    };

                    WebSiteControl websiteControl = new WebSiteControl();
                    websiteControl.VirtualDirectoryName = "ObrefenCentreWareWeb";


                    InstallDirectoryControl installDirectory = new InstallDirectoryControl();
                    installDirectory.INSTALLDIR = DefaultInstallDir;
                    installDirectory.ShowSpaceRequired = false;


                    ReadyToInstallControl readyInstallation = new ReadyToInstallControl();
                    InstallProgressControl progressMain = new InstallProgressControl();
                    InstallationResultControl resultMain = new InstallationResultControl();
                    #endregion

                    #region page initializations

                    Dictionary<int, Tuple<Assembly, string>> mapEulas = new Dictionary<int, Tuple<Assembly, string>>();
                    foreach (int cultureId in Cultures)
                    {
                        mapEulas[cultureId] = new Tuple<Assembly, string>(
                            Assembly.GetCallingAssembly(),
                            string.Format("Controller.{0}.EULA.rtf", cultureId));
                    }
                    ////Pass IDs to mapping function to get the EULAs
                    iUI_EulaControl.SetEulaResources(mapEulas);

                    //action which puts down UI values into dictionary
                    InstallActions.Add(new LambdaInstallAction("Putting down UI inputs ", (action) =>
                    {
                        Log.OutputImportant("Putting down UI Inputs...");
                        UiInputs.ToLog(Log);
                        DictionaryToFile.Write(PropertiesFile, UiInputs, true);
                        return new InstallationResult
                        {
                            ResultCode = 0,
                            ResultType = InstallationResult.InstallationResultType.Success
                        };
                    }, //Rollback
                    (action) =>
                    {
                        if (PreviousInputs != null) DictionaryToFile.Write(PropertiesFile, PreviousInputs, true);
                        else File.Delete(PropertiesFile);
                    }, true, 2));

                    //msi action - add to install action for install progress
                    MSIInstallAction ActionProductInstall = MSIInstallAction.FromResource(
                    delegate ()
                    {
                        return Assembly.GetEntryAssembly().GetManifestResourceStream("Controller.MSIx86.msi");
                    }, "", Build.GetBuildProperty("XIP_ProductName"),
                    true, 20, 60, boolVerboseLogging, true, true);


                    {
                        // Runs when the progress page is activated, so it reads the values the
                        // earlier pages end up with and fills UiInputs and the MSI command line
                        // from them.
                        Action UpdateAssignWizardValues = delegate ()
                    {
                        if (sqlServerDBControl.CreateNewDatabase)
                        {
                            UiInputs["DatabaseName"] = sqlServerDBControl.NewDatabaseName;
                            UiInputs["SelectedDBVersion"] = string.Empty;
                            UiInputs["CreateNewDB"] = true;
                            CreateNewDB = "True";
                            SelectedDBVersion = string.Empty;
                            DatabaseName = sqlServerDBControl.NewDatabaseName;

                        }
                        else
                        {
                            UiInputs["DatabaseName"] = sqlServerDBControl.SelectedDatabaseName;
                            UiInputs["SelectedDBVersion"] = sqlServerDBControl.SelectedDatabaseVersion;
                            UiInputs["CreateNewDB"] = false;
                            CreateNewDB = "False";
                            SelectedDBVersion = sqlServerDBControl.SelectedDatabaseVersion;
                            DatabaseName = sqlServerDBControl.SelectedDatabaseName;

                        }

                        if (!Convert.ToBoolean(UiInputs["BYPASS_COM"]))
                        {//gather information about running account information
                            if (ChooseRunAccount.CreateNewUser)
                            {
                                ComUsername = RunNewUser.RunAsAccountName;
                            }
                            else
                            {
                                // Existing accounts are stored as DOMAIN\name, for example
                                // CORP\svcuser; a new account keeps its bare name.
                                ComUsername = RunExistingUser.RunAsDomain + @"\" + RunExistingUser.RunAsAccountName;
                            }
                            ComPassword = ChooseRunAccount.CreateNewUser ? RunNewUser.EncryptedPassword : RunExistingUser.EncryptedRunAsAccountPassword;
                            UiInputs["CreateNewUser"] = ChooseRunAccount.CreateNewUser;
                            CreateNewUser = System.Convert.ToString((ChooseRunAccount.CreateNewUser));
                        }
                        else
                        {
                            Log.OutputImportant("Bypassing setting Com user and Password");
                        }

                        //End gather information

                        //Pass install dir to msi install action
                        ActionProductInstall.MSICommandLine = " INSTALLDIR=\"" + installDirectory.INSTALLDIR + "\"" + " LOG=\"" + Log.GetParameters()["LogFile"] + "\"" + " UC=\"" + UpgradeCode +
                        "\"" + " CULTUREID=\"" + LCID.ToString() + "\"";                        //Assign up the UI properties to actions

                        if (!Convert.ToBoolean(UiInputs["BYPASS_COM"]))
                        {//gather information about running account information
                            if (ChooseRunAccount.CreateNewUser)
                            {
                                UiInputs["ComUsername"] = RunNewUser.RunAsAccountName;
                            }
                            else
                            {
                                UiInputs["ComUsername"] = RunExistingUser.RunAsDomain + @"\" + RunExistingUser.RunAsAccountName;
                            }
                            UiInputs["ComPassword"] = ChooseRunAccount.CreateNewUser ? RunNewUser.EncryptedPassword : RunExistingUser.EncryptedRunAsAccountPassword;
                            UiInputs["CreateNewUser"] = ChooseRunAccount.CreateNewUser;
                        }
                        else
                        {
                            Log.OutputImportant("Bypassing setting Com user and Password");
                        }
                        UiInputs["SqlServer"] = sqlServerSelectControl.Sql_Server;
                        UiInputs["WebSiteName"] = websiteControl.WebSite;
                        UiInputs["SqlOnAzure"] = sqlServerSelectControl.SqlIsAzureService;

                    };

                        InstallActions.Add(ActionProductInstall);

                        //Assign up the InstallProgress properties
                        progressMain.OnActivated += UpdateAssignWizardValues;
                        // The progress page runs the same action list, inputs file first and then
                        // the MSI, and reports into the shared results object that Exit reads at
                        // the end.
                        progressMain.SetInstallActions(InstallActions);
                        progressMain.SetInstallationResult(results);
                        progressMain.ShowDetailsButton = false;
                        progressMain.ShowDetails = false;
                        progressMain.ShowRemainingTime = false;

                        resultMain.SetInstallationResultWatch(results);
                        resultMain.ShowPostActionCheckbox = false;

                        #endregion

                        #region page adding

                        //Add pages into the viewing collection for the wizard
                        Pages.Add(iUI_InstallWelcome);
                        Pages.Add(iUI_EulaControl);


                        //check to see if start screens are supposed to be bypassed, do not agregate these controls if they are
                        if (!Convert.ToBoolean(UiInputs["BYPASS_COM"]))
                        {
                            Log.Output("Adding screens, because bypasscom is false in UiInputs");
                            Pages.Add(ChooseRunAccount);
                            Pages.Add(RunNewUser);
                            Pages.Add(RunExistingUser);
                        }


                        Pages.Add(sqlServerSelectControl);
                        Pages.Add(sqlServerDBControl);
                        Pages.Add(websiteControl);
                        Pages.Add(installDirectory);
                        Pages.Add(readyInstallation);
                        Pages.Add(progressMain);
                        Pages.Add(resultMain);
                        wiz.SetPages(Pages);
                        //Output the wizard start header
                        Log.OutputHeader("[Wizard Start]");

                        //Run it!
                        wiz.ShowDialog();
                        #endregion
                    }

                }


            }
            catch (System.Exception ex)
            {
                Log.OutputError("[Program.cs] ERROR: " + ex.Message);
                results.ResultCode = (int)ExitCode.Failure;
            }
            //A catch all exit procedure
            Exit(results.ResultCode);
        }
        #endregion
        /// <summary>
        /// Merges the MSI log, when present, into the HTML log and flushes it, then ends the
        /// process with the given code. The call never returns.
        /// </summary>
        public static void Exit(int exitCode)
        {
            if (Log is HTMLLogger)
            {
                HTMLLogger HTMLLog = ((HTMLLogger)Log);
                try
                {
                    //Try to load up an MSI log if necessary - failure is not an option
                    string msiLogName = HTMLLog.logFile.Replace(".html", "_MsiLog.txt");
                    msiLogName = msiLogName.Replace(Build.GetBuildProperty("XIP_ProductName"), Build.GetBuildProperty("XIP_ProductShortName"));
                    Log.Output("msiLogName: " + msiLogName);
                    HTMLLog.LoadLogFile(new MSILogFileLoader(msiLogName));
                    File.Delete(msiLogName);
                }
                catch { }

                //Unload the total output of the logger into the output html file
                HTMLLog.LoadDumpLog();
            }

            //Tell the outer caller the exit codes so that they will detect shit hit the fan if needed
            Environment.ExitCode = exitCode;
            // Environment.Exit ends the process at once; code placed after a call to Exit does not
            // run.
            Environment.Exit(exitCode);
        }



        /// <summary>
        /// Returns false only when BYPASS_COM is present and equals "true", ignoring case and
        /// surrounding spaces; absence, any other value or an exception while reading it all give
        /// true. Main sets UiInputs["BYPASS_COM"] to false whenever this returns false.
        /// </summary>
        public static bool DisableSettingComponentIdentity(Dictionary<string, string> cmdLine)
        {
            try
            {
                if (cmdLine.ContainsKey("BYPASS_COM"))
                {
                    if (String.Compare("TrUE", cmdLine["BYPASS_COM"].Trim(), true) == 0)
                    {
                        Log.OutputImportant("BYPASS_COM is true on the command line, setting to false. ");
                        return false;
                    }
                }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Decides between the unattended path and the wizard from the parsed S switch; a missing S
        /// always means interactive.
        /// </summary>
        public static bool IsSilentInstall(Dictionary<string, string> CommandLine)
        {
            if (CommandLine.ContainsKey("S"))//is this a silent install? /S will be passed from the bootstrapper
            {
                // Only a value equal to "true", ignoring case, counts as silent; any other value
                // for S, including an empty one, leads to the interactive wizard.
                if (String.Compare(CommandLine["S"], "true", true) != 0)
                {
                    return false;
                }

                return true;
            }

            return false;
        }



    }
}
