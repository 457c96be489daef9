using Obrefen.CWW.CWWLib.DbHelper;

namespace Obrefen.CWW.CWWLib
{
    public enum SuppliesActivationActivity
    {
        /// <summary>
        /// Stored by number, so the order must not change; add new members at the end.
        /// </summary>
        activation,              // database needs to know that activation occurred in this order for random tools
        deactivation,
        refresh,
        deactivationSuccess,
        noMonitoring,
        deactivationAttempted,

        // The same activities under the names the scope sync (InScopeDeviceList) and the PIN
        // activation manager use; they add no stored numbers.
        activate = activation,
        deactivation_success = deactivationSuccess,
        none = noMonitoring,
        PinActivation = activation,
        PinPreDeactivation = deactivation,
        PinActivated = refresh,
        PinDeactivated = deactivationSuccess,
        PostDeactivationTimer = deactivationSuccess
    }
}
