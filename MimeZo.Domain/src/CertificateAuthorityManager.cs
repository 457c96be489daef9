using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using MimeZo.Internationalization;

namespace MimeZo.Domain
{
    public class CertificateAuthorityManager : Interfaces.ICertificateAuthority
    {
        Repository.CertificateAuthorityDB _CertificateAuthority;
        public CertificateAuthorityManager()
        {
            _CertificateAuthority = new Repository.CertificateAuthorityDB();
        }

        /// <summary>
        /// Ids is passed through unchanged. The repository reports the names of affected
        /// authorities through CANameIncluded.
        /// </summary>
        public void DeleteCertificateAuthority(string Ids, out StringCollection CANameIncluded)
        {
            _CertificateAuthority.DeleteCertificateAuthority(Ids, out CANameIncluded);
        }

     

        public Boolean IsValidName(string tName, int tId)
        {
            return _CertificateAuthority.IsValidName(tName, tId);
        }

        /// <summary>
        /// Lookups use the current UI language, so the localized text follows the caller's language
        /// setting.
        /// </summary>
        public IList<MimeZo.Models.CertificateAuthority> GetAll()
        {
            return _CertificateAuthority.GetAll(StringLocalizer.getLanguageID());
        }
        public MimeZo.Models.CertificateAuthority GetCAbyID(int CertificateAuthorityID)
        {
            return _CertificateAuthority.GetCAbyID(StringLocalizer.getLanguageID(), CertificateAuthorityID);
        }

        public int SaveUpdate(MimeZo.Models.CertificateAuthority objCA)
        {
            return _CertificateAuthority.SaveUpdate(objCA);
        }
    }
}
