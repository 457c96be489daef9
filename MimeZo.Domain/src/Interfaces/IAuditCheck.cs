using System.Collections.Generic;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract for listing and deleting audit checks by ID.
    /// </summary>
    public interface IAuditCheck
    {
        IList<Models.AuditCheck> GetAll();
        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="id"></param>
        void Delete(int id);
    }
}
