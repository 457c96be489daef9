using System.ServiceProcess;
using System.DirectoryServices;
using BRAVEBEX;

namespace AlveLin
{
    /// <summary>
    /// This serves as an interface for classes that need to perform an installation, upgrade, or uninstall task.
    /// </summary>
    public abstract class InstallTask
    {
        /// <summary>
        /// Set by the constructor; every task reads the operation type and options from it.
        /// </summary>
        protected BRAVEBEXParamters inputParams;
        /// <summary>
        /// Perform the task.
        /// </summary>
        /// <returns>true if success, false is failure.</returns>
        public abstract bool PerformTask();
        public InstallTask(BRAVEBEXParamters inputParams_) {
            inputParams = inputParams_;
       }
    }
    
}
