using System.Collections.Generic;
using MimeZo.Models.Devices;

namespace MimeZo.Domain.Interfaces.Devices
{
    /// <summary>
    /// Contract for reading device groups.
    /// </summary>
    public interface IGroup
    {
        /// <summary>
        /// Returns every group with no filter.
        /// </summary>
        List<Group> GetAll();
    }
}
