using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface for Identity
    /// </summary>
    public interface IIdentity
    {
        /// <summary>
        /// Save Identity
        /// </summary>
        /// <param name="model">Identity</param>
        void Save(MimeZo.Models.Identity model);
    }
}
