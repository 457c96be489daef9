namespace Obrefen.Gardetra.WidgetsServerControls
{
    /// <summary>
    /// Defines whether wait should be turned on or off
    /// </summary>
    public enum WaitType
    {
        /// <summary>
        /// Get the value from Application.Wait.Status.
        /// If Application.Wait.Status is null, default to False
        /// </summary>
        Auto,
        /// <summary>
        /// Turn wait on irrespective of any other application setting
        /// </summary>
        On,
        /// <summary>
        /// Turn wait off irrespective of any other application setting
        /// </summary>
        Off
    }

    /// <summary>
    /// Define the method used to block access to the user from the page
    /// when a long running process such a copy or print is being invoked
    /// </summary>
    public enum WaitMethod
    {
        /// <summary>
        /// Disable all controls on the page. 
        /// Equivalent to setting DisableControl property on none of the controls.
        /// Easily the slowest of the three methods because every button in the page is disabled.
        /// </summary>
        DisablePage,
        /// <summary>
        /// Disable only the button on which clicking invokes the copy or print.
        /// JavaScript code is auto-inserted to toggle this.
        /// Equivalent to setting DisableControl property on only the button control.
        /// </summary>
        DisableButton,
        /// <summary>
        /// Rely on server-side check to handle the wait keeping controls enabled at all time.
        /// </summary>
        NoDisable
    }
}
