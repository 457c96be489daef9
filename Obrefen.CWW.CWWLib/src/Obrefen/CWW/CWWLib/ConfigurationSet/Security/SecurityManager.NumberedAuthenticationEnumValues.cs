namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class SecurityManager
    {
        /// <summary>
        /// Tri-state answer for authentication settings; Invalid is -1 so it never matches the
        /// stored values 1 and 2.
        /// </summary>
        public enum AuthenticationEnumValues
        {
            Invalid = -1,
            Yes = 1,
            No = 2
        }
    }
}
