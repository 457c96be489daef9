using System.Windows.Forms;
using System.ServiceProcess;
using System.Security.Principal;
using System.DirectoryServices;
using System.Resources;


namespace BRAVEBEX
{
    /// <summary>
    /// Defines the types of operations that the code can perform.
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// Creates the database.
        /// </summary>
        Create,

        /// <summary>
        /// Upgrades the database.
        /// </summary>
        Upgrade,

        /// <summary>
        /// Checks that the database exists.
        /// </summary>
        CheckExists,

        /// <summary>
        /// Installs the database.
        /// </summary>
        Install,

        /// <summary>
        /// Removes the database.
        /// </summary>
        Remove
    };

    /// <summary>
    /// Defines the database states.
    /// </summary>
    public enum DatabaseStateType
    {
        /// <summary>
        /// The database does not exist.
        /// </summary>
        DoesNotExist,

        /// <summary>
        /// The database exists but it cannot be upgraded.
        /// </summary>
        ExistsNotUpgradeable,

        /// <summary>
        /// The database exists and it can be upgraded.
        /// </summary>
        ExistsUpgradeable
    };
}
