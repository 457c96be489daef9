using static Obrefen.CWW.CWWLib.Utility;

namespace Obrefen.CWW.CWWLib.PasswordPolicy
{
    /// <summary>
    /// Common base that passes the global settings singleton to Base.
    /// </summary>
    public class PWPolicyBase : Base
    {
        public PWPolicyBase() :
            base(GlobalSettings.getInstance())
        {

        }

        /// <summary>
        /// Static shortcut so callers can build DB helpers from GS.Dsn without needing an instance.
        /// </summary>
        protected static GlobalSettings GS
        {
            get
            {
                return GlobalSettings.getInstance();
            }
        }
    }
}
