using MimeZo.Models;
using System;
using System.Data;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for CertificateAuthorityDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.CertificateAuthorityDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface ICertificateAuthorityDB
    {
        IDataReader GetCAbyID(string languageId,int CertificateAuthorityID);
        int SaveUpdate(CertificateAuthority objCA);
        bool DeleteCertificateAuthority(string certificateAuthorityIds);
        IDataReader GetIncludedCANames(string certificateAuthorityIds);
        bool IsValidName(string tName, int tId);
        IDataReader GetAll(string languageId);
    }
}
