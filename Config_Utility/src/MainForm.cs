namespace Config_Utility
{
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using Config_Utility.Pages;
    using Config_Utility.DataAccess;
    using Config_Utility.Support;
    using Obrefen.GARDETRA.WinFormsControls;
    using Obrefen.CWW.CWWLib;

    /// <summary>
    /// Main property sheet. Its pages depend on whether the database could be read at startup, the
    /// install type and the application name, so the page properties below may return null.
    /// </summary>
    public class MainForm : PropertySheet
    {
        #region init
        private StatusPage m_statusPage;
        private DatabaseServerPage m_databaseServerPage;
        private DatabasesPage m_databasesPage;
        private IISSettingsPage m_iISSettingsPage;
        private AboutPage m_aboutPage;
        private FeatureTogglePage m_FeatureTogglePage;
        private CWWAccount m_cww;

        private XSMSettingsPage m_XSMSettingsPage;

        private FleetOrchesteratorSettingsPage m_fleetOrchesteratorSettingsPage;

        public MainForm()
            : base()
        {
            try
            {
                InitializeComponent();
                bool accessToDatabase = true;
                // Reading the setting throws SqlException when the database cannot be reached.
                // That is reported through accessToDatabase rather than thrown, so the form still
                // opens without a database.
                bool IsCWWPro = GetCWWPro(out accessToDatabase);
                if (accessToDatabase == true)
                {
                    if (IsCWWPro)
                        this.Text = BaseAppContext.GetString("SDE_OBREFEN_DEVICE_MANAGER17");
                    else
                        this.Text = BaseAppContext.GetString("SDE_CENTREWARE_WEB_CONFIGURATION");
                }
                else
                {
                    // Without database access the edition cannot be read, so the application name
                    // alone chooses the title.
                    if(AppContext.ApplicationName == "Obrefen Device Manager")
                        this.Text = BaseAppContext.GetString("SDE_OBREFEN_DEVICE_MANAGER17");
                    else
                        this.Text = BaseAppContext.GetString("SDE_CENTREWARE_WEB_CONFIGURATION");
                }
                m_statusPage = new StatusPage();
                AddPage(m_statusPage);
                
                m_databaseServerPage = new DatabaseServerPage();
                AddPage(m_databaseServerPage);

                m_databasesPage = new DatabasesPage();
                AddPage(m_databasesPage);        
                
                // The web-server page is added only for install types above 1. Otherwise
                // IISSettingsPage stays null.
                if (AppContext.InstallType > 1)
                {
                    m_iISSettingsPage = new IISSettingsPage();
                    AddPage(m_iISSettingsPage);
                }

                if (AppContext.ApplicationName == "Obrefen Device Manager")
                {
                    // With database access, the XSM page appears only for the edition flag, and
                    // the feature toggle page only when that toggle reads as enabled.
                    if (accessToDatabase == true)
                    {
                        if (IsCWWPro)
                        {
                            m_XSMSettingsPage = new XSMSettingsPage();
                            AddPage(m_XSMSettingsPage);
                        }
                        if (GetFeatureToggleStatus(IsCWWPro))
                        {
                            m_FeatureTogglePage = new FeatureTogglePage();
                            AddPage(m_FeatureTogglePage);
                        }
                    }
                    else
                    {
                        // Without database access the XSM page is still added, but its parent is
                        // disabled so its settings cannot be edited.
                        m_XSMSettingsPage = new XSMSettingsPage();
                        AddPage(m_XSMSettingsPage);
                        m_XSMSettingsPage.Parent.Enabled = false;
                    }
                }

                m_fleetOrchesteratorSettingsPage = new FleetOrchesteratorSettingsPage();
                AddPage(m_fleetOrchesteratorSettingsPage);
                
                m_aboutPage = new AboutPage();
                AddPage(m_aboutPage);
                               
                // Pinning minimum and maximum to the current size makes the window non-resizable.
                // This must run after all pages are added.
                MinimumSize = Size;
                MaximumSize = Size;
                m_cww = CWWAccount.getInstance();
                lblFootnote.Text = string.Format(BaseAppContext.GetString("SDE_COPYRIGHT_OBREFEN"), GetCreationYear());
                // Every exception caught below is reported through AppContext.error and not
                // rethrown. The form may then show with only part of its pages and title set.
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", string.Format("This is the CWW_ID: {0}", m_cww.UserName), System.Diagnostics.EventLogEntryType.Information);
            }
            catch (ArgumentNullException exception)
            {
                AppContext.error(exception);
            }
            catch (ArgumentOutOfRangeException exception)
            {
                AppContext.error(exception);
            }
            catch (InvalidEnumArgumentException exception)
            {
                AppContext.error(exception);
            }
            catch (ArgumentException exception)
            {
                AppContext.error(exception);
            }
            catch (System.Security.SecurityException exception)
            {
                AppContext.error(exception);
            }
            catch (FormatException exception)
            {
                AppContext.error(exception);
            }
            catch (PlatformNotSupportedException exception)
            {
                AppContext.error(exception);
            }
            catch (NotSupportedException exception)
            {
                AppContext.error(exception);
            }
            catch (NotImplementedException exception)
            {
                AppContext.error(exception);
            }
            catch (UnauthorizedAccessException exception)
            {
                AppContext.error(exception);
            }
            catch (System.IO.PathTooLongException exception)
            {
                AppContext.error(exception);
            }
            catch (DirectoryNotFoundException exception)
            {
                AppContext.error(exception);
            }
            catch (System.IO.IOException exception)
            {
                AppContext.error(exception);
            }
        }

        /// <summary>
        /// Reports whether one fixed feature toggle is on for the detected edition (1 = edition
        /// flag set, 0 = not). A SqlException is logged and counts as off.
        /// </summary>
        private bool GetFeatureToggleStatus(bool IsCWWPro)
        {
            try
            {
                FeatureToggleDataAccess dsFT = new FeatureToggleDataAccess(AppContext.DeviceDBDSN);
                Guid featureId = Guid.Parse("BDA64C46-BD60-4B91-94BB-17DF75340C85");
                return dsFT.GetFeatureToggleStatus(featureId, IsCWWPro ? 1 : 0);
            }
            catch (SqlException exception)
            {
                //No access to database
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", exception.Message);
            }
            return false;
        }

        /// <summary>
        /// AccessToDB is true only when the setting could be read. On SqlException the result is
        /// false and the failure is logged.
        /// </summary>
        private bool GetCWWPro(out bool AccessToDB)
        {
            bool IsCWWPro = false;
            try{
                IsCWWPro = GlobalSettings.getInstance().CWWPro;
                AccessToDB = true;
            }
            catch (SqlException exception)
            {
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", exception.Message);
                AccessToDB = false;
            }
            return IsCWWPro;
        }


        private string GetCreationYear()
        {
            FileInfo fi= new FileInfo(Assembly.GetExecutingAssembly().Location);
            
            return fi.CreationTime.Year.ToString();
        }
        #endregion init

        #region proprietes

        /// <summary>
        /// Values must match the page names used by the base sheet, because SelectedTab converts
        /// between them by name.
        /// </summary>
        public enum Tab
        {
            StatusPage,
            RunAsAccountPage,
            DatabaseServerPage,
            DatabasesPage,
            IISSettingsPage,
            AboutPage,
            FeatureEnablementPage,
            XSMSettingsPage,
            FeatureToggle,
            FleetOrchesteratorSettingsPage
        }

        public Tab SelectedTab
        {
            get
            {
                // Enum.Parse throws if the selected tab's name is not a member of Tab.
                return (Tab)Enum.Parse(typeof(Tab), base.SelectedTab);
            }

            set
            {
                base.SelectedTab = value.ToString();
            }
        }

        public StatusPage StatusPage
        {
            get
            {
                return m_statusPage;
            }
        }

        public DatabaseServerPage DatabaseServerPage
        {
            get
            {
                return m_databaseServerPage;
            }
        }

        public DatabasesPage DatabasesPage
        {
            get
            {
                return m_databasesPage;
            }
        }

        public IISSettingsPage IISSettingsPage
        {
            get
            {
                return m_iISSettingsPage;
            }
        }

        public AboutPage AboutPage
        {
            get
            {
                return m_aboutPage;
            }
        }

        public FeatureTogglePage FeatureToggle
        {
            get
            {
                return m_FeatureTogglePage;
            }
        }

        public XSMSettingsPage XSMSettingsPage
        {
            get
            {
                return m_XSMSettingsPage;
            }
        }

        public FleetOrchesteratorSettingsPage FleetOrchesteratorSettingsPage
        {
            get
            {
                return m_fleetOrchesteratorSettingsPage;
            }
        }
        #endregion proprietes

        #region Methods

        /// <summary>
        /// When the OK button is clicked, restart the services if they were stopped
        /// </summary>
        public override void onOK()
        {
            // Restart services if services were stopped
            RestartServices oRestartServices = new RestartServices();
            // Services are restarted only if they were found stopped. Other exception types from
            // start() are not caught here.
            if (oRestartServices.servicesStopped)
            {
                try
                {
                    oRestartServices.start();
                }
                catch (ArgumentNullException exception)
                {
                    AppContext.error(exception);
                }
                catch (ArgumentException exception)
                {
                    AppContext.error(exception);
                }
                catch (FormatException exception)
                {
                    AppContext.error(exception);
                }
                catch (TypeInitializationException exception)
                {
                    AppContext.error(exception);
                }
                catch (System.Web.Services.Protocols.SoapException exception)
                {
                    AppContext.error(exception);
                }
            }
        }
#endregion Methods

#region GeneratedCode
        /// <summary>
        /// Disposes the designer container only when disposing is true and the container exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mComponents != null)
                {
                    mComponents.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer.
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            Size = new System.Drawing.Size(740, 415);
            btnCancel.Visible = false;
            btnApply.Visible = false;
            StartPosition = FormStartPosition.CenterScreen;
            lblFootnote.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            lblFootnote.ForeColor= System.Drawing.Color.DarkGray;
            ShowIcon = false;
            btnOK.Location = new System.Drawing.Point(Width / 2 - btnOK.Width / 2, btnOK.Location.Y);
            btnOK.Anchor = AnchorStyles.Bottom;
        }

        private IContainer mComponents;
#endregion GeneratedCode
    }
}
