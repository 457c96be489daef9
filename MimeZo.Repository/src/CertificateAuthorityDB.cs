using System.Collections.Generic;
using XU = CaldaNex.Utilities;
using DM = MimeZo;
using XDS = MimeZo.SecurityProvider;
using XDM = MimeZo.Models;
using XRI = MimeZo.Repository.Interfaces;
using System;
using System.Data;
using DM2 = MimeZo;
using MimeZo.Internationalization;
using System.Collections.Specialized;

namespace MimeZo.Repository
{
    public class CertificateAuthorityDB : BaseDB
    {
        private XRI.ICertificateAuthorityDB certificateAuthorityDB;

        public CertificateAuthorityDB()
        {
            certificateAuthorityDB = base.GetDataAccessObject < XRI.ICertificateAuthorityDB>();
        }

        public IList<XDM.CertificateAuthority> GetAll(string languageId)
        {
           
            IList<XDM.CertificateAuthority> certificateAuthority = new List<XDM.CertificateAuthority>();
            IDataReader dr = certificateAuthorityDB.GetAll(languageId);

            while (dr.Read())
            {
                XDM.CertificateAuthority ca = MapToModel(dr);
                // Display text and icon are derived from the mapped flags, so they depend on
                // MapToModel having run first.
                ca.StatusString = GetStatusStringEnum(ca.IsEnabled);
                ca.StatusIcon = GetStatusIcon(ca.IsEnabled);
                ca.ProviderName= GetProviderStringEnum(ca.ProviderID);
                certificateAuthority.Add(ca);
            }
            // The reader is closed only after the loop completes; an exception while mapping
            // leaves it open.
            dr.Close();

            return certificateAuthority;
        }

        public XDM.CertificateAuthority GetCAbyID(string languageId, int CertificateAuthorityID)
        {

            XDM.CertificateAuthority certificateAuthority = new  XDM.CertificateAuthority();
            IDataReader dr = certificateAuthorityDB.GetCAbyID(languageId, CertificateAuthorityID);

            while (dr.Read())
            {
                // Each row overwrites the previous one, so if several rows come back the last
                // wins; with no rows an empty model with default values is returned rather than
                // null.
                certificateAuthority = MapToModel(dr);
                certificateAuthority.StatusString = GetStatusStringEnum(certificateAuthority.IsEnabled);
                certificateAuthority.StatusIcon = GetStatusIcon(certificateAuthority.IsEnabled);
                certificateAuthority.ProviderName = GetProviderStringEnum(certificateAuthority.ProviderID);
            }
            dr.Close();

            return certificateAuthority;
        }

        /// <summary>
        /// The returned integer comes straight from the data access object.
        /// </summary>
        public int SaveUpdate(XDM.CertificateAuthority objCA)
        {
           return certificateAuthorityDB.SaveUpdate(objCA);
        }

        public XDM.CertificateAuthority MapToModel(IDataReader dr)
        {
            XDM.CertificateAuthority certificateAuthority = new XDM.CertificateAuthority();
            string textValue = string.Empty;
            int intValue;
            // Every field is set only when the column is non-null and passes validation; otherwise
            // the model keeps its default, so a bad value is silently skipped rather than raising
            // an error.
            if (dr["CertificateAuthorityID"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out intValue, dr["CertificateAuthorityID"].ToString()))
            {
                certificateAuthority.CertificateAuthorityID = intValue;
            }
            if (dr["Name"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out textValue, dr["Name"].ToString()))
            {
                certificateAuthority.Name =textValue;
            }
            bool booleanValue;
            if (dr["IsDefault"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out booleanValue, dr["IsDefault"].ToString()))
            {
                certificateAuthority.IsDefault = booleanValue;
            }
            if (dr["IsEnabled"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out booleanValue, dr["IsEnabled"].ToString()))
            {
                certificateAuthority.IsEnabled = booleanValue;
            }
            if (dr["ProviderID"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out intValue, dr["ProviderID"].ToString()))
            {
                certificateAuthority.ProviderID = intValue;
                // The provider is kept both as the raw number and as the enum, and both come from
                // the same column so they always agree after mapping.
                certificateAuthority.Provider = (XDM.CertProvider)intValue; 
            }
            if (dr["UserId"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out textValue,dr["UserId"].ToString()))
            {
                certificateAuthority.UserId = textValue;
            }
            if (dr["ServerCW"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out textValue, dr["ServerCW"].ToString()))
            {
                // Both server properties are filled from the one ServerCW column.
                certificateAuthority.ServerCW = textValue;
                certificateAuthority.ServerCCW = textValue;
            }
            if (dr["Description"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out textValue, dr["Description"].ToString()))
            {
                certificateAuthority.Description = textValue;
            }
            if (dr["ServerURL"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out textValue, dr["ServerURL"].ToString()))
            {
                certificateAuthority.ServerURL = textValue;
            }
            if (dr["CertificateAuthorityURL"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out textValue, dr["CertificateAuthorityURL"].ToString()))
            {
                certificateAuthority.CertAuthURL = textValue;
            }
            // The column is spelled GrandType while the property is GrantType; the column name
            // must match the query result exactly.
            if (dr["GrandType"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out textValue, dr["GrandType"].ToString()))
            {
                certificateAuthority.GrantType = textValue;
            }
            if (dr["CustomerURI"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out textValue, dr["CustomerURI"].ToString()))
            {
                certificateAuthority.CustomerURI = textValue;
            }

            return certificateAuthority;
        }

        /// <summary>
        /// Returns the localized yes text for enabled and the no text for disabled.
        /// </summary>
        public static string GetStatusStringEnum(bool status)
        {
            bool activeStatusFlag = true;
            string statusString = StringLocalizer.getString("SDE_YES");
            if (status)
            {
                if (status == activeStatusFlag) 
                    statusString = StringLocalizer.getString("SDE_YES");
            }
            else
            {
                statusString = StringLocalizer.getString("SDE_NO");
            }
            return statusString;
        }

        /// <summary>
        /// Returns the icon key; enabled maps to the success icon and disabled to the warning icon.
        /// </summary>
        public static string GetStatusIcon(bool status)
        {
            bool activeStatusFlag = true;
            string statusIcon = "PolicResult_Success";
            if (status)
            {
                if (status == activeStatusFlag)
                    statusIcon = "PolicResult_Success";
            }
            else
            {
                statusIcon = "PolicResult_Warning";
            }
            return statusIcon;
        }

        /// <summary>
        /// Any provider number outside the listed cases, including unknown values, is shown as the
        /// self-signed text.
        /// </summary>
        public static string GetProviderStringEnum(int providerid)
        {
            string providername = StringLocalizer.getString("SDE_SELF_SIGNED"); 
            switch((XDM.CertProvider)providerid)
            {
                case XDM.CertProvider.SelfSigned:
                    providername = StringLocalizer.getString("SDE_SELF_SIGNED");
                    break;
                case XDM.CertProvider.Venafi:
                    providername = StringLocalizer.getString("SDE_VENAFI");
                    break;
                case XDM.CertProvider.NDES:
                    providername = StringLocalizer.getString("SDE_MS_NDES");
                    break;
                case XDM.CertProvider.MsCertAuth:
                    providername = StringLocalizer.getString("SDE_MS_ADCS");
                    break;
                case XDM.CertProvider.InCommon:
                    providername = StringLocalizer.getString("SDE_INCOMMON_CERTIFICATE_MANAGER");
                    break;
            }
            return providername;
        }
        /// <summary>
        /// Delegates the uniqueness check; tId identifies the record being edited so it can be
        /// excluded from the comparison.
        /// </summary>
        public bool IsValidName(string tName, int tId)
        {
            return certificateAuthorityDB.IsValidName(tName, tId);
        }
        /// <summary>
        /// Deletes only when no certificate policy references any of the given authorities;
        /// otherwise nothing is deleted and the caller receives the names of the blocking policies
        /// in certificateAuthoritiesAssociated, which is never null on return.
        /// </summary>
        public void DeleteCertificateAuthority(string certificateAuthorityIds, out StringCollection certificateAuthoritiesAssociated)
        {
            string certificateAuthorityName = string.Empty;
            certificateAuthoritiesAssociated = new StringCollection();

            // The reader is closed once all rows have been read, before the delete decision.
            IDataReader idr = certificateAuthorityDB.GetIncludedCANames(certificateAuthorityIds);

            while (idr.Read())
            {
                // The column read here is the policy name, so the returned collection lists
                // policies that use the authorities, not the authorities themselves.
                if (idr["certificatePolicyName"] != DBNull.Value && XDS.CommonDB.ValidateDatabaseValue(out certificateAuthorityName, idr["certificatePolicyName"].ToString()))
                {
                    certificateAuthoritiesAssociated.Add(certificateAuthorityName);
                }
            }
            idr.Close();
            // Any single referencing policy blocks the whole batch, so a partial delete never
            // happens.
            if (certificateAuthoritiesAssociated.Count > 0)
                return;

            if (certificateAuthoritiesAssociated.Count <= 0)
            {
                certificateAuthorityDB.DeleteCertificateAuthority(certificateAuthorityIds);
               
            }

        }
    }
}
