using System;

namespace Obrefen.CWW
{
    /// <summary>
    /// Handlers set CancelNavigation to ask that the wizard step change be stopped.
    /// </summary>
    public class GettingStartedWizardEventArgs : EventArgs {
        public Boolean CancelNavigation;
    }
}
