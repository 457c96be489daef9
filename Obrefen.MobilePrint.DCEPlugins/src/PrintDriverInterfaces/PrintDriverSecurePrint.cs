namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// Tells which passcode rule applies: the ValidCharacters string, or digits only.
    /// </summary>
    public enum PrintDriverSecurePrintEnum
    {
        UseValidCharacters,
        Numeric
    }

    /// <summary>
    /// The Enabled flag, the length limits and the character rules have protected setters, so only
    /// the driver sets them. The caller supplies only Passcode.
    /// </summary>
    public abstract class PrintDriverSecurePrint : System.MarshalByRefObject
    {
        /// <summary>
        /// Enable or disable secure print
        /// </summary>
        public virtual bool Enabled { get; protected set; }

        /// <summary>
        /// Set the secure print passcode
        /// </summary>
        public virtual string Passcode { get; set; }

        /// <summary>
        /// Get the secure print passcode minimum length
        /// </summary>
        public virtual int PasscodeMinimumLength { get; protected set; }

        /// <summary>
        /// Get the secure print passcode maximum length
        /// </summary>
        public virtual int PasscodeMaximumLength { get; protected set; }

        /// <summary>
        /// Get the secure print passcode valid characters enum
        /// </summary>
        public virtual PrintDriverSecurePrintEnum ValidCharactersEnum { get; protected set; }

        /// <summary>
        /// Get the secure print passcode valid characters
        /// </summary>
        public virtual string ValidCharacters { get; protected set; }

        #region MarshalByRefObject implementation
        /// <summary>
        /// Disables LeaseManager for remote objects
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // Null lease, so the proxy never expires between calls.
            return null;
        }
        #endregion
    }
}
