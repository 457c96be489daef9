using MimeZo.Core;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Web;

namespace MimeZo.Models.Devices
{
    /// <summary>
    /// Links a policy to one device group, together with the credentials used for that group's
    /// devices.
    /// </summary>
    public class PolicyDeviceGroup
    {
        /// <summary>
        /// Gets or sets the policy device group identifier.
        /// </summary>
        /// <value>
        /// The policy device group identifier.
        /// </value>
        public int PolicyDeviceGroupID { get; set; }

        /// <summary>
        /// Gets or sets the policy identifier.
        /// </summary>
        /// <value>
        /// The policy identifier.
        /// </value>
        public int PolicyID { get; set; }

        /// <summary>
        /// Gets or sets the device group.
        /// </summary>
        /// <value>
        /// The device group.
        /// </value>
        [UIHint("DeviceGroupsList")]
        public Group DeviceGroup { get; set; }

        /// <summary>
        /// Gets or sets the type of the credential.
        /// </summary>
        /// <value>
        /// The type of the credential.
        /// </value>
        public int CredentialType { get; set; }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the passcode.
        /// </summary>
        /// <value>
        /// The passcode.
        /// </value>
        public string Passcode { get; set; }
    }
}
