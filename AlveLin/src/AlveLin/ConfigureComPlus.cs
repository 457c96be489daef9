using System;

using COMAdmin;
using System.Windows.Forms;
using AlveLin.Business.WIX;

namespace AlveLin
{
    /// <summary>
    /// Provides the methods for recycling the COM+ dependency.
    /// </summary>
    public class ConfigureComPlus : InstallTask
    {
        // The COM+ dependency name.
        public const string CWW_COMPLUS_APPNAME = "Obrefen CentreWare Web Components";
 
        // The COM+ applications collection.
        private COMAdminCatalogCollection m_applications;

        // Used for logging.
        private static Log log = new Log();

        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="inputParams_">The input parameters containing diagnostic data.
        /// See <see cref="BRAVEBEX.BRAVEBEXParamters"/> for a list of parameters.
        /// </param>
        public ConfigureComPlus(BRAVEBEX.BRAVEBEXParamters inputParams_)
            : base(inputParams_)
        {
        }

        /// <summary>
        /// Executes the code contained in this method.
        /// </summary>
        /// <returns>True if the method is successful.</returns>
        public override bool PerformTask()
        {
            // Install and upgrade only; any exception in the steps below fails the task.
            if (inputParams.operationType == BRAVEBEX.OperationType.Install ||
                inputParams.operationType == BRAVEBEX.OperationType.Upgrade)
            {
                try
                {
                    // Recycling is set before the shutdown, so the new limit applies when the
                    // application next starts.
                    SetComPlusAppRecycle();
                    StopComPlusApp();
                }
                catch (Exception ex)
                {
                    if (inputParams.DisplayException)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    log.WriteLogError("ConfigureComPlus failed with  " + ex.ToString());
                    return false;
                }
            }
            return true; // Success.
        }

        /// <summary>
        /// Checks for the Windows 2003 operating system.
        /// </summary>
        /// <returns>True if the version is new enough.</returns>
        public bool IsWindows2003()
        {
            // Server 2003 is 5.2 and above; Vista is 6.0
            if ((Environment.OSVersion.Version.Major > 5) || ((Environment.OSVersion.Version.Major == 5) && (Environment.OSVersion.Version.Minor >= 2)))
            {
                // Anything from 5.2 upward counts, so later Windows versions also return true.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the lifetime limit, in minutes, after which the COM+ dependency is recycled.
        /// </summary>
        public void SetComPlusAppRecycle()
        {
            COMAdminCatalogObject obrefenComApp = FindApplication(CWW_COMPLUS_APPNAME);
            // Sets the lifetime limit to 10 minutes. If the application is not found,
            // FindApplication returns null and this line throws, which fails the task.
            obrefenComApp.set_Value("RecycleLifetimeLimit", 10);
            // The catalog is saved through the collection FindApplication filled, so
            // FindApplication must run first or m_applications is still null.
            m_applications.SaveChanges();
        }

        /// <summary>
        /// Shuts down the COM+ dependency.
        /// </summary>
        public void StopComPlusApp()
        {
            COMAdminCatalog oAdminCatalog = new COMAdminCatalog();
            // The application is shut down by name; it starts again on next use with the new
            // settings.
            oAdminCatalog.ShutdownApplication(CWW_COMPLUS_APPNAME);
        }

        /// <summary>
        /// Finds the COM+ dependency application.
        /// </summary>
        /// <param name="appName">The name of the application to find.</param>
        /// <returns>If null, the application was not found. Otherwise, the method found
        /// the application.</returns>
        private COMAdminCatalogObject FindApplication(string appName)
        {
            // Default return value is null. If null we did not find the app.
            COMAdminCatalogObject foundApp = null;

            COMAdminCatalog objAdminCat;
            objAdminCat = new COMAdminCatalog();
            m_applications = (COMAdminCatalogCollection)objAdminCat.GetCollection("Applications");
            m_applications.Populate();

            // Find the application by name.
            foreach (COMAdminCatalogObject application in m_applications)
            {
                // Name is the key of an object.
                if (application.get_Value("Name").ToString().ToLower() == appName.ToLower())
                {
                    foundApp = application;
                    break;
                }
            }

            return foundApp;
        }
    }
}
