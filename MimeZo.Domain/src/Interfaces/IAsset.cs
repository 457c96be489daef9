using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Asset Interface
    /// </summary>
    public interface IAsset
    {
        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model">Asset</param>
        void Save(MimeZo.Models.Asset model);
    }
}
