using System.Collections.Generic;
using MimeZo.Models;
using MimeZo.Models.Devices;
using Obrefen.GARDETRA.XDM.Utils;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface for HPU
    /// This interface will provids all neccessary method for HPU interface
    /// </summary>
    public interface IShowPasswords
    {
        /// <summary>
        /// Get Password for Already configured Printers.
        /// </summary>
        /// <returns>Mix of Devices Parameter</returns>
        IList<Printer> GetPrinters(List<int> groups);

        /// <summary>
        /// Save the new password for selected Printer.
        /// </summary>
        /// <param name="newPW">New Password for Selected Printer.</param>
        /// <param name="userName">User who did the action.</param>
        /// <param name="remoteAddress">Users IP address.</param>
        /// <param name="selectedPrinters">Selected Printers.</param>
        int SavePWforSelectedPrinters(string newPW, string userName, string remoteAddress, List<int> selectedPrinters);
    }
}
