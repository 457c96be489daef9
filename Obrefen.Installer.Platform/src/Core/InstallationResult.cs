using System;
using System.Collections.Generic;
using Obrefen.Installer.Platform.Core.InstallActions;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Indicates the result of an installation experience.
    /// e.g. error, success with reboot required, cancelled/interrupted
    /// </summary>
    public class InstallationResult
    {
        ///<summary>
        /// Indicates the installation result.
        ///</summary>
        public InstallationResultType ResultType
        {
            get { return _ResultType; }
            set
            {
                // The callback fires on every assignment, even when the value does not change.
                _ResultType = value;
                if (ResultTypeUpdateCallbacks != null)
                {
                    ResultTypeUpdateCallbacks(this.ResultType);
                }
            }
        }
        private InstallationResultType _ResultType = InstallationResultType.NotStarted;

        /// <summary>
        /// type of installation result.
        /// </summary>
        public enum InstallationResultType { Error, Interrupted, SuccessRebootRequired, Success, NotStarted }

        ///<summary>
        ///Allows developer to set installation result as a integer.
        ///</summary>
        public int ResultCode = -1;

        ///<summary>
        ///action result callbacks
        ///</summary>
        public Action<InstallationResult.InstallationResultType> ResultTypeUpdateCallbacks;

        Dictionary<Guid, InstallationResult> _ActionResults = new Dictionary<Guid, InstallationResult>();

        ///<summary>
        ///Set action result
        ///</summary>
        public void SetActionResult(IInstallAction action, InstallationResult installationResult, bool required)
        {
            // A later result for the same action Id overwrites the earlier one.
            _ActionResults[action.Id] = installationResult;
            // if this action is required and resulted in a more severe condition 
            // than the previous actions, then upgrade the overall result of the installation
            if (required && ResultType > installationResult.ResultType)
            {
                ResultType = installationResult.ResultType;
            }
        }

        /// <summary>
        /// Get action result
        /// </summary>
        public InstallationResult GetActionResult(IInstallAction action)
        {
            InstallationResult actionResult;
            if(_ActionResults.TryGetValue(action.Id, out actionResult))
            {
                return actionResult;
            }
            return null;
        }

    }
}
