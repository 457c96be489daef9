using System.Web;

namespace Obrefen.CWW.CWWLib
{
    public class SecurityBulletinManagementBase : Base
    {
        #region Constructors

        public SecurityBulletinManagementBase() : base(GlobalSettings.getInstance())
        {
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Always returns the single shared settings instance rather than holding its own copy.
        /// </summary>
        protected static GlobalSettings GS
        {
            get
            {
                return GlobalSettings.getInstance();
            }
        }
        #endregion 
    }
}
