/*
 * Declares CascadeHandlingToCI, an event-handler signature taking a sender and EventArgs.
 */
using System;


namespace CaldaNex.Process
{
    public delegate void CascadeHandlingToCI(object sender, EventArgs e);
}
