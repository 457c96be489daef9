using System;


namespace CaldaNex.Process
{
    /// <summary>
    /// Cascade handling from Process Manager
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CascadeHandlingToProcessManager(object sender, EventArgs e);
}
