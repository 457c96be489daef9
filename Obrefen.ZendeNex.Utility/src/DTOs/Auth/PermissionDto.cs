using System.Collections.Generic;
using Obrefen.ZendeNex.Utility.DTOs.Common;

namespace Obrefen.ZendeNex.Utility.DTOs.Auth
{
    public class PermissionDto : ResponseDto
    {
        public string Name { get; set; }
        /// <summary>
        /// Names listed here are permissions, and IsSupported tells whether the device has them.
        /// </summary>
        public List<string> Permissions { get; set; }
        /// <summary>
        /// Is supported by the machine
        /// </summary>
        public bool IsSupported { get; set; }
    }
}
