using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface for CertificateAuthority
    /// </summary>
    public interface ICertificateAuthority
    {
        /// <summary>
        /// Get all certificate authorities
        /// </summary>
        /// <returns></returns>
        IList<CertificateAuthority> GetAll();
        /// <summary>
        /// Get certificate authority by id
        /// </summary>
        /// <returns></returns>
        CertificateAuthority GetCAbyID(int CertificateAuthorityID);
        /// <summary>
        /// Save certificateAuthority
        /// </summary>
        /// <param name="objCA"></param>
        int SaveUpdate(CertificateAuthority objCA);
        /// <summary>
        /// Delete CertificateAuthority
        /// </summary>
        void DeleteCertificateAuthority(String Ids, out StringCollection CANameIncluded);
        /// <summary>
        /// IsValidName - checks if the name is valid
        /// </summary>
        /// <param name="tName">string name</param>
        /// <param name="tId">In Id</param>
        /// <returns>true if the name is valid</returns>
        bool IsValidName(string tName, int tId);
    }
}
