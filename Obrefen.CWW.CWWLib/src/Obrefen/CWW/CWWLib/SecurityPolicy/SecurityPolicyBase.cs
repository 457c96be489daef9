namespace Obrefen.CWW.CWWLib.SecurityPolicy
{
    /// <summary>
    /// Base for security policy classes; binds the instance to the GlobalSettings singleton.
    /// </summary>
    public class SecurityPolicyBase : Base
    {
        /// <summary>
        /// Creates a new instance of the SecurityPolicyBase class.
        /// </summary>
        public SecurityPolicyBase()
            : base(Obrefen.CWW.CWWLib.GlobalSettings.getInstance())
        {
        }

        /// <summary>
        /// Global Settings accessor.
        /// </summary>
        protected static new GlobalSettings GS
        {
            get
            {
                // Hides the inherited GS and returns the current singleton on every read, not the
                // value stored at construction.
                return GlobalSettings.getInstance();
            }
        }
    }
}
