using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Linq;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ImportExportSettings;
using Obrefen.DeviceManagement.Data.SQL;
using Obrefen.CWW.XrxDiscoveryConst;
namespace Obrefen.CWW.CWWLib
{
    public class ImportDiscoveryMethod : Import
    {
        global::Obrefen.CWW.Util m_util;
        MethodSettingsDisc m_methodSettingsService;
        public ImportDiscoveryMethod()
        {
            m_util= new global::Obrefen.CWW.Util();
            m_methodSettingsService = new MethodSettingsDisc();
        }

        /// <summary>
        /// Copies each security row tied to the old method's sweep settings onto the matching sweep
        /// setting of the new method. Errors are logged, not rethrown, so the caller carries on
        /// even when no credentials were copied.
        /// </summary>
        public void CopyMethodSettingsSecurity(int methodIdOld, int methodIdNew, XDMObjectsDataContext db)
        {
            //Copy the MethodSettings-Security table for the DSC platform family
            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
            {
                CopyMethodSettingsSecurityXDA(methodIdOld, methodIdNew, db.Connection.ConnectionString);
            }

            //Copy MethodSettingsSecurity
            try
            {
                var methodSettingsSweepSettings = db.MethodSettingsSweepSettings;
                var methodSettingsSecurity = db.MethodSettingsSecurities;

                // The inner join keeps only sweep settings that have a security row; sweep
                // settings without credentials are left out.
                var query = (
                                from y in methodSettingsSweepSettings
                                join c in methodSettingsSecurity on y.PrimKey equals c.MSID
                                where y.MethodPK == methodIdOld
                                select
                                    new
                                    {
                                        y.SweepSettingPK,
                                        c.UserName,
                                        c.ContextName,
                                        c.AuthMode,
                                        c.AccessMethod,
                                        c.AuthKey,
                                        c.PrivacyKey,
                                        c.AuthPassword,
                                        c.PrivacyPassword
                                    }
                                );

                if (query != null)
                {

                    // Deferred query: it runs against the database when enumerated here, so the
                    // source rows are read through the same data context that receives the
                    // inserts.
                    foreach (var s in query.ToList())
                    {
                        // Sweep settings are matched between the methods by SweepSettingPK, so the
                        // new method's sweep settings must already exist before this call; a sweep
                        // setting with no match gets no security row.
                        MethodSettingsSweepSetting sweepsetting = db.MethodSettingsSweepSettings.Where(y => y.MethodPK == methodIdNew && y.SweepSettingPK == s.SweepSettingPK).FirstOrDefault();
                        if (sweepsetting == null)
                        {
                            //skip when the MethodSettingsSweepSetting was not created
                            continue;
                        }

                        //Create new entry into MEthodSettingsSecurity with new MSID
                        MethodSettingsSecurity methodsettingssecurity = new MethodSettingsSecurity();
                        if (methodsettingssecurity != null)
                        {
                            // MSID links the security row to a sweep setting by its PrimKey; here
                            // it is the new method's row, so the copy belongs to the new method
                            // rather than the old one.
                            methodsettingssecurity.MSID = sweepsetting.PrimKey;
                            methodsettingssecurity.UserName = s.UserName;
                            methodsettingssecurity.ContextName = s.ContextName;
                            methodsettingssecurity.AuthMode = s.AuthMode;
                            methodsettingssecurity.AccessMethod = s.AccessMethod;
                            methodsettingssecurity.AuthKey = s.AuthKey;
                            methodsettingssecurity.PrivacyKey = s.PrivacyKey;
                            methodsettingssecurity.AuthPassword = s.AuthPassword;
                            methodsettingssecurity.PrivacyPassword = s.PrivacyPassword;
                            if (db != null && db.MethodSettingsSecurities != null)
                                db.MethodSettingsSecurities.InsertOnSubmit(methodsettingssecurity);
                            else
                                throw new Exception();
                        }
                        else
                            throw new Exception();
                    }

                    //Submit the MethodSettingsSecurity Changes to the DB
                    db.SubmitChanges();
                   
                }
                else
                    throw new Exception();

            }
            catch (ArgumentException argEx)
            {
                ErrorLog.getInstance().logError("Error While Copying discovery Method Settings.", argEx);
            }
            catch (InvalidOperationException invOpEx)
            {
                ErrorLog.getInstance().logError("Error While Copying discovery Method Settings.", invOpEx);
            }
            catch (Exception ex)
            {
                // This catch also takes the bare exceptions thrown above, so every failure ends up
                // in the error log.
                ErrorLog.getInstance().logError("Error While Copying discovery Method Settings.", ex);
            }
        }

        public void CopyMethodSettingsSecurityXDA (int methodIdOld, int methodIdNew, String connectionString)
        {
        }

    }
}
