namespace Obrefen.MobilePrint.DCEPlugins
{
    /// <summary>
    /// All plugin types must inherit from this interface
    /// </summary>
    public interface IPluginBase
    {
        /// <summary>
        /// Set the logger that the plugin can use to write information back into the DCE log for tracking and 
        /// diagnostic purposes.
        /// </summary>
        /// <param name="logger"></param>
        void SetLogger(ILoggingInterface logger);

        /// <summary>
        /// Returns the interface version of this plugin. Valid values 1.0.0
        /// </summary>
        /// <returns>semantic version number</returns>
        string InterfaceVersion();

        /// <summary>
        /// Called when the host wants to dispose Unmanaged resources
        /// CROSS-DOMAIN CODE -
        /// This method probably won't actually be called (and isn’t required to be called—
        /// It’s just was we Marshalls the task of disposing unmanaged resources. 
        /// It they should be disposed, then there should be some other trigger to dispose them,
        /// like Impersonator must/should be disposed when Receiver is disposed
        /// Remember - The CLR does not handle disposing Unmanaged Resources.
        /// THis is just the contractual signal that Unmanaged resources COULD be disposed.
        /// </summary>
        void UnloadUnmanaged();

        /// <summary>
        /// Called to set the current language pack in the DCE. If the plugin has a language pack,
        /// they should override this method to perform any language translations.
        /// </summary>
        /// <param name="language">New language code to use for language pack.</param>
        void SetLanguage(string language);
    }
}
