/*
 * Declares CascadeHandlingToDSC, an event-handler signature taking a sender and EventArgs.
 */
using System;


namespace CaldaNex.Process
{
    public delegate void CascadeHandlingToDSC(object sender, EventArgs e);
}
