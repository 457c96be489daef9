using System.Data.SqlServerCe;

namespace Obrefen.CWW.CWWLib
{
    public class SecurityAssessmentManagementBase : Base
    {
        public SecurityAssessmentManagementBase()
            : base(GlobalSettings.getInstance())
        {
        }

        /// <summary>
        /// Static, so static members in derived managers can read settings without an instance.
        /// </summary>
        protected static GlobalSettings GS
        {
            get { return GlobalSettings.getInstance(); }
        }
    }
}
