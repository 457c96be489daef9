using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Data.SqlTypes;
using System.Net;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using Common = Obrefen.CWW.CWWLib.Common;


namespace MimeZo.Repository
{
    public class DeploymentTaskDB : BaseDB
    {
        private IDeploymentTaskDB deploymentTaskDB;
        public List<PrinterDetails> printers = new List<PrinterDetails>();
        public DeploymentTaskDB()
        {
            deploymentTaskDB = GetDataAccessObject<IDeploymentTaskDB>();
        }

        public IList<DeploymentTask> GetAll(string langID)
        {
            IList<DeploymentTask> taskList = new List<DeploymentTask>();
            IDataReader dr = deploymentTaskDB.GetAll(langID);
            while (dr.Read())
            {
                DeploymentTask task = MapToModel(dr);
                // Disabled policies and policies whose CA is disabled both show a warning icon
                // whatever the stored status is. The text on the next line states which of the two
                // cases applies.
                task.StatusIcon = task.Enabled ? (task.isCAEnabled ? GetStatusIcon(Convert.ToInt32(task.Status)) : "PolicResult_Warning") : "PolicResult_Warning";
                task.StatusString = task.Enabled ? (task.isCAEnabled ? GetStatusStringEnum(Convert.ToInt32(task.Status)) : StringLocalizer.getString("SDE_CA_DISABLED")) : StringLocalizer.getString("SDE_DISABLED");
                task.TypeString = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(CertificateType),(int)GetTypeString(task));
                taskList.Add(task);

            }
            dr.Close();

            return taskList;
        }

        /// <summary>
        /// Maps the decoded policy flags to a display category. Every RenewDevice Demo combination
        /// gives DemoRenewal. Client renewals and any unmatched combination stay None. Demo
        /// installs depend only on the two install flags, which GetCerificateDeploymentTypeForGet
        /// fills.
        /// </summary>
        public CertificateType GetTypeString(DeploymentTask objDT)
        {
            CertificateType certificateType = CertificateType.None;

            if (objDT.Type == CertificatePolicyType.Install && objDT.Category == CertificateCategory.Demo && objDT.Configure8021x_install == false && objDT.ConfigureHTTPS_install == false)
            {
                certificateType = CertificateType.DemoInstallation;
            }
            else if (objDT.Type == CertificatePolicyType.Install && objDT.Category == CertificateCategory.Demo && objDT.Configure8021x_install == false && objDT.ConfigureHTTPS_install == true)
            {
                certificateType = CertificateType.Demo_HTTPS;
            }

            else if (objDT.Type == CertificatePolicyType.Install && objDT.Category == CertificateCategory.Demo && objDT.Configure8021x_install == true && objDT.ConfigureHTTPS_install == false)
            {
                certificateType = CertificateType.Demo_802_1x;
            }
            else if (objDT.Type == CertificatePolicyType.Install && objDT.Category == CertificateCategory.Demo && objDT.Configure8021x_install == true && objDT.ConfigureHTTPS_install == true)
            {
                certificateType = CertificateType.Demo_HTTPS_802_1X;
            }


            else if (objDT.Type == CertificatePolicyType.Install && objDT.Category == CertificateCategory.Client)
            {
                certificateType = CertificateType.ClientInstallation;
            }
            else if (objDT.Type == CertificatePolicyType.LoadApp)
            {
                certificateType = CertificateType.IFCSOnGoing;
            }
            else if (objDT.Type == CertificatePolicyType.PowerOnApply)
            {
                certificateType = CertificateType.PowerOnApply;
            }
            else if (objDT.Type == CertificatePolicyType.RenewDevice && objDT.Category == CertificateCategory.Demo && objDT.Configure8021x_install == false && objDT.ConfigureHTTPS_install == false)
            {
                certificateType = CertificateType.DemoRenewal;
            }
            else if (objDT.Type == CertificatePolicyType.RenewDevice && objDT.Category == CertificateCategory.Demo && objDT.Configure8021x_install == false && objDT.ConfigureHTTPS_install == true)
            {
                certificateType = CertificateType.DemoRenewal;
            }

            else if (objDT.Type == CertificatePolicyType.RenewDevice && objDT.Category == CertificateCategory.Demo && objDT.Configure8021x_install == true && objDT.ConfigureHTTPS_install == false)
            {
                certificateType = CertificateType.DemoRenewal;
            }
            else if (objDT.Type == CertificatePolicyType.RenewDevice && objDT.Category == CertificateCategory.Demo && objDT.Configure8021x_install == true && objDT.ConfigureHTTPS_install == true)
            {
                certificateType = CertificateType.DemoRenewal;
            }


            return certificateType;
        }

        public IList<TaskResult> GetCertificateTaskResult(int taskId,int resultTimeID)
        {
            IList<TaskResult> taskResultList = new List<TaskResult>();
            IDataReader idr = deploymentTaskDB.GetCertificateTaskResult(taskId,resultTimeID);
            while (idr.Read())
            {
                
                TaskResult result = MapToModelResult(idr);
                result.PrinterStatusIcon = GetPrinterStatusIcon(Convert.ToInt32(result.PrinterTaskStatus));
                result.PrinterStatusString = GetPrinterStatusStringEnum(Convert.ToInt32(result.PrinterTaskStatus), 0, DateTime.Now);
                result.AuthenticationStatusIcon = GetPrinterStatusIcon(Convert.ToInt32(result.AuthenticationStatus));
                result.AuthenticationStatusString = GetPrinterStatusStringEnum(Convert.ToInt32(result.AuthenticationStatus), 3, result.AuthenticationStatusTime);
                result.RequestStatusIcon = GetPrinterStatusIcon(Convert.ToInt32(result.RequestStatus));
                result.RequestStatusString = GetPrinterStatusStringEnum(Convert.ToInt32(result.RequestStatus),1, result.RequestStatusTime);
                result.DownloadStatusIcon = GetPrinterStatusIcon(Convert.ToInt32(result.DownloadStatus));
                result.DownloadStatusString = GetPrinterStatusStringEnum(Convert.ToInt32(result.DownloadStatus), 2, result.DownloadStatusTime);
                result.InstallStatusIcon = GetPrinterStatusIcon(Convert.ToInt32(result.InstallStatus));
                result.InstallStatusString = GetPrinterStatusStringEnum(Convert.ToInt32(result.InstallStatus), 0, result.InstallStatusTime);
                result.ConfigureStatusIcon = GetPrinterStatusIcon(Convert.ToInt32(result.ConfigureStatus));
                result.ConfigureStatusString = GetPrinterStatusStringEnum(Convert.ToInt32(result.ConfigureStatus), 0, result.ConfigureStatusTime);
                result.Configure8021xStatusIcon = GetPrinterStatusIcon(Convert.ToInt32(result.Configure8021xStatus));
                result.Configure8021xStatusString = GetPrinterStatusStringEnum(Convert.ToInt32(result.Configure8021xStatus), 0, result.Configure8021xStatusTime);
                result.DeleteOlderHTTPSCertificateStatusIcon = GetPrinterStatusIcon(Convert.ToInt32(result.DeleteOlderHTTPSCertificateStatus));
                result.DeleteOlderHTTPSCertificateStatusString = GetPrinterStatusStringEnum(Convert.ToInt32(result.DeleteOlderHTTPSCertificateStatus), 0, result.DeleteOlderHTTPSCertificateStatusTime);
                result.DeleteOlder8021xCertificateStatusIcon = GetPrinterStatusIcon(Convert.ToInt32(result.DeleteOlder8021xCertificateStatus));
                result.DeleteOlder8021xCertificateStatusString = GetPrinterStatusStringEnum(Convert.ToInt32(result.DeleteOlder8021xCertificateStatus), 0, result.DeleteOlder8021xCertificateStatusTime);

                taskResultList.Add(result);
                
            }
            idr.Close();
            return taskResultList;
        }


        public IList<TaskResultStatusAudit> GetCertificateTaskResultForStatusAudit(int taskId, int resultTimeID, string langId)
        {
            IList<TaskResultStatusAudit> taskResultList = new List<TaskResultStatusAudit>();
            IDataReader idr = deploymentTaskDB.GetCertificateTaskResultForStatusAudit(taskId, resultTimeID, langId);
            // The network type is read once per call, and it decides which columns are shown for
            // every row.
            int TaskNetworkType = GetNetworkType(taskId);
            while (idr.Read())
            {
                
                TaskResultStatusAudit result = MapToModelResultStatusAudit(idr);
                // The certificate name is blanked when the feature is not enabled on the device,
                // so only enabled certificates are listed.
                result.HttpsCertificateName = result.HttpsEnabled == 1 ? result.HttpsCertificateName : string.Empty;
                result.E8021xCertificateName = result.E8021xsEnabled == 1 ? result.E8021xCertificateName : string.Empty;
                result.PrinterStatusIcon = GetPrinterStatusIcon(Convert.ToInt32(result.PrinterTaskStatus));
                result.PrinterStatusString = result.PrinterTaskStatus == CertificateDeploymentStatus.Complete ? StringLocalizer.getString("SDE_STATUS_AUDIT_COMPLETED") : StringLocalizer.getString("SDE_STATUS_AUDIT_FAILED");
                // The secured check compares the raw resource key before the key is replaced by
                // its localized text below. Moving the localization lines above this one would
                // make the test always false.
                result.HttpsEnabledStatusIcon = result.HttpsEnabled == 1 && result.HttpsSecuredString == "SDE_SECURED" ? GetPrinterStatusIcon(2) : GetPrinterStatusIcon(14);
                result.E8021xsEnabledStatusIcon = result.E8021xsEnabled == 1 && result.E8021xsSecuredString == "SDE_SECURED" ? GetPrinterStatusIcon(2): GetPrinterStatusIcon(14);
                result.HttpsVisibility = TaskNetworkType == Convert.ToInt32(NetworkType.Wired) || TaskNetworkType == Convert.ToInt32(NetworkType.WiredandWireless) ? "visible" : "hidden";
                result.E8021xVisibility = TaskNetworkType == Convert.ToInt32(NetworkType.Wireless) || TaskNetworkType == Convert.ToInt32(NetworkType.WiredandWireless) ? "visible" : "hidden";
                result.HttpsSecuredString = StringLocalizer.getString(result.HttpsSecuredString);
                result.E8021xsSecuredString = StringLocalizer.getString(result.E8021xsSecuredString);
                taskResultList.Add(result);

            }
            idr.Close();
            return taskResultList;

        }




        public IList<TaskResultStatusAudit> GetCertificateTaskResultForCleanUp(int taskId, int resultTimeID, string langId)
        {
            IList<TaskResultStatusAudit> taskResultList = new List<TaskResultStatusAudit>();
            IDataReader idr = deploymentTaskDB.GetCertificateTaskResultForForCleanUP(taskId, resultTimeID, langId);
            while (idr.Read())
            {
                
                TaskResultStatusAudit result = MapToModelResultCleanUp(idr);
                result.PrinterStatusIcon = GetPrinterStatusIcon(Convert.ToInt32(result.PrinterTaskStatus));
                result.PrinterStatusString = GetPrinterStatusStringEnum(Convert.ToInt32(result.PrinterTaskStatus), 0, DateTime.Now);
                result.FailedStatusString = GetPrinterStatusStringEnum(Convert.ToInt32(result.RequestStatus), 1, DateTime.Now);
                result.SuccessVisibility = result.PrinterTaskStatus == CertificateDeploymentStatus.Complete ? "visible" : "hidden";
                result.FailedVisibility = result.PrinterTaskStatus == CertificateDeploymentStatus.Complete ? "hidden" : "visible";
                taskResultList.Add(result);

            }
            idr.Close();
            return taskResultList;
        }

        public DeploymentTask MapToModel(IDataReader dr)
        {
            DeploymentTask dtTask = new DeploymentTask();
            string strvalue = string.Empty;
            int intvalue = 0;

            if (dr["cdt_id"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["cdt_id"].ToString()))
            {
                dtTask.TaskId = intvalue;
            }
            if (dr["cdt_name"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_name"].ToString()))
            {
                dtTask.TaskName = strvalue;
            }
            if (dr["cdt_status"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["cdt_status"].ToString()))
            {
                dtTask.Status = (DeploymentTaskStatus)intvalue;
            }
            if (dr["cdt_type"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["cdt_type"].ToString()))
            {
                GetCerificateDeploymentTypeForGet(intvalue, dtTask);
            }
            if (dr["cdt_startTime"] != DBNull.Value)
            {
                if (CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_startTime"].ToString()))
                {
                    // The composite format "{0:G}" applied to a string returns it unchanged, so
                    // the text is kept exactly as the reader gave it.
                    dtTask.StartTime = string.Format("{0:G}", strvalue);
                }
            }
            else
            {
                dtTask.StartTime = null;
            }
            if (dr["cdt_endTime"] != DBNull.Value)
            {
                if (CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_endTime"].ToString()))
                {
                    dtTask.EndTime = string.Format("{0:G}", strvalue);
                }
            }
            else
            {
                dtTask.EndTime = null;
            }
            if (dr["deviceCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["deviceCount"].ToString()))
            {
                dtTask.DeviceCount = intvalue;
            }                      
            if (dr["cdt_BindToGroups"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_BindToGroups"].ToString()))
            {
                dtTask.BindPolicyWithGroups = Convert.ToBoolean(strvalue);
            }
            if (dr["cdt_adminUsername"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_adminUsername"].ToString()))
            {
                dtTask.AdminAccess.AdminUserName = strvalue;
            }
            if(dr["cdt_adminCodeword"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_adminCodeword"].ToString()))
            {
                dtTask.AdminAccess.CurrentAdminPW = strvalue;
            }
            if (dr["cdt_userAccessMode"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_userAccessMode"].ToString()))
            {
                // The stored flag is inverted: true in the database means UserAccessMode false.
                dtTask.AdminAccess.UserAccessMode = Convert.ToBoolean(strvalue) ? false : true;
            }
            // policy - provider
            if (dr["cdt_CertificateProvider"] != DBNull.Value && 
                CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_CertificateProvider"].ToString()) && 
                CommonDB.ValidateDatabaseValue(out bool IsDefault, dr["IsDefault"].ToString()) && 
                CommonDB.ValidateDatabaseValue(out intvalue, dr["ProviderID"].ToString()))
            {
                // The caller gets an empty provider text for Client policies. This relies on
                // cdt_type having been decoded above, because that decoding is what set Category.
                bool isRootCertFromFile = (dtTask.Category == CertificateCategory.Client);
                dtTask.CertificateProviderString = GetCertificateAuthorityString(strvalue, IsDefault, intvalue, isRootCertFromFile);
                // Enum.Parse accepts any integer text, so a provider ID with no named member still
                // produces a CertificateProvider value.
                dtTask.CertificateProvider = (CertificateProvider)Enum.Parse(typeof(CertificateProvider), intvalue.ToString());
            }
            if (dr["cdt_CertificateAuthority"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["cdt_CertificateAuthority"].ToString()))
            {
                dtTask.CertificateAuthority = intvalue;
            }
            if(dr["cdt_UseSelfSignedCertificate"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out bool isSelfSigned, dr["cdt_UseSelfSignedCertificate"].ToString()))
            {
                dtTask.UseSelfSignedCertificate = Convert.ToBoolean(isSelfSigned);
            }
            if (dr["CAEnabled"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out bool isCAEnabled, dr["CAEnabled"].ToString()))
            {
                dtTask.isCAEnabled = Convert.ToBoolean(isCAEnabled);
            }

            // email notification
            if (dr["cdt_emailNotificationEnabled"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out bool emailNotificationEnabled, dr["cdt_emailNotificationEnabled"].ToString()))
            {
                dtTask.EmailNotificationEnabled = Convert.ToBoolean(emailNotificationEnabled);
            }
            if (dr["cdt_OnlySendErrorWarning"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out bool onlySendErrorWarning, dr["cdt_OnlySendErrorWarning"].ToString()))
            {
                dtTask.OnlySendErrorWarning = Convert.ToBoolean(onlySendErrorWarning);
            }
            if (dr["cdt_emailAddresses"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_emailAddresses"].ToString()))
            {
                dtTask.EmailAddresses = strvalue;
            }
            if (dr["cdt_automaticSubject"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out bool automaticSubject, dr["cdt_automaticSubject"].ToString()))
            {
                // Inverted mapping: a true automatic-subject flag is stored in the model as 0 and
                // false as 1.
                dtTask.AutomaticSubject = automaticSubject ? 0 : 1;
            }
            if (dr["cdt_customSubject"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_customSubject"].ToString()))
            {
                dtTask.CustomSubject = strvalue;
            }
            if (dr["cdt_customBodyType"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["cdt_customBodyType"].ToString()))
            {
                dtTask.CustomBodyType = intvalue;
            }
            if (dr["cdt_customBodyText"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_customBodyText"].ToString()))
            {
                dtTask.CustomBodyText = strvalue;
            }
            if (dr["cdt_resultAsAttachment"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out bool resultAsAttachment, dr["cdt_resultAsAttachment"].ToString()))
            {
                dtTask.ResultAsAttachment = resultAsAttachment;
            }
            if (dr["cdt_attachmentFormat"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["cdt_attachmentFormat"].ToString()))
            {
                dtTask.AttachmentFormat = (EmailNotificationAttachmentFormat)intvalue;
            }
            if (dr["CleanUpCertType"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["CleanUpCertType"].ToString()))
            {
                dtTask.CertficateToBeDeleted = Convert.ToInt32(intvalue);
            }
            return dtTask;
        }

        public CertificateRequest MapToCertReqModel(IDataReader dr, CertificateProvider certificateProvider)
        {
            CertificateRequest certReq = new CertificateRequest();

            certReq.CertificateProvider = certificateProvider;

            string strValue = string.Empty;

            if (dr["policyDN"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["policyDN"].ToString()))
            {
                certReq.DirectoryName = strValue;
            }
            if (dr["certificateType"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out int intValue, dr["certificateType"].ToString()))
            {
                certReq.CertificateType = intValue;
            }
            if (dr["certificateName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["certificateName"].ToString()))
            {
                certReq.CertificateName = intValue;
            }
            if (dr["organizationalUnit"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["organizationalUnit"].ToString()))
            {
                certReq.OrganizationalUnit = strValue;
            }
            if (dr["organization"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["organization"].ToString()))
            {
                certReq.Organization = strValue;
            }
            if (dr["city"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["city"].ToString()))
            {
                certReq.City = strValue;
            }
            if (dr["state"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["state"].ToString()))
            {
                certReq.StateProvince = strValue;
            }
            if (dr["country"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["country"].ToString()))
            {
                certReq.Country = strValue;
            }
            if (dr["keyBitSize"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["keyBitSize"].ToString()))
            {
                certReq.KeyBitSize = strValue;
            }
            if (dr["subjectAltNames"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["subjectAltNames"].ToString()))
            {
                certReq.SubjectAltNames = strValue;
            }
            if (dr["disableAutoRenewal"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["disableAutoRenewal"].ToString()))
            {
                certReq.DisableAutoRenewal = Convert.ToBoolean(strValue);
            }
            if (dr["AITNumber"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["AITNumber"].ToString()))
            {
                certReq.AITNumber = strValue;
            }
            if (dr["ownerUID"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["ownerUID"].ToString()))
            {
                certReq.OwnerUID = strValue;
            }
            if (dr["ownerDGEmail"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["ownerDGEmail"].ToString()))
            {
                certReq.OwnerDGEmail = strValue;
            }
            if (dr["deploymentEnvironment"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["deploymentEnvironment"].ToString()))
            {
                certReq.DeploymentEnvironment = intValue;
            }
            if (dr["certificateDN"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["certificateDN"].ToString()))
            {
                certReq.CertificateDN = strValue;
            }
            if (dr["certificateFormat"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["certificateFormat"].ToString()))
            {
                certReq.CertificateFormat = intValue;
            }
            if (dr["password"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["password"].ToString()))
            {
                certReq.Password = strValue;
            }
            if (dr["includePvtKey"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["includePvtKey"].ToString()))
            {
                certReq.IncludePrivateKey = Convert.ToBoolean(strValue);
            }
            if (dr["twoLetterCountryCode"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["twoLetterCountryCode"].ToString()))
            {
                certReq.TwoLetterCountryCode = strValue;
            }
            if (dr["localityName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["localityName"].ToString()))
            {
                certReq.LocalityName = strValue;
            }
            if (dr["Email"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["Email"].ToString()))
            {
                certReq.Email = strValue;
            }
            if (dr["isAutoCN"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["isAutoCN"].ToString()))
            {
                certReq.isAutoCN = Convert.ToBoolean(strValue);
            }
            if (dr["isFreindlyName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["isFreindlyName"].ToString()))
            {
                certReq.isFreindlyName = Convert.ToBoolean(strValue);
            }            
            if (dr["CommonName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["CommonName"].ToString()))
            {
                certReq.CommonName = strValue;
            }
            if (dr["cdt_RunTaskEvery"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["cdt_RunTaskEvery"].ToString()))
            {
                certReq.RunInterval = intValue;
            }
            if (dr["cdt_InstallCertIn"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["cdt_InstallCertIn"].ToString()))
            {
                    certReq.InstallCertificateIn = intValue;
            }
            if (dr["cdt_DeviceExpires"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["cdt_DeviceExpires"].ToString()))
            {
                certReq.DaysToExpire = intValue;
            }
            if (dr["IsValidationServerEnabled"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["IsValidationServerEnabled"].ToString()))
            {
                certReq.IsValidationServerEnabled = Convert.ToBoolean(strValue);
            }
            if (dr["ValidationServerUsername"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["ValidationServerUsername"].ToString()))
            {
                certReq.ValidationServerUsername = (ValidationServerUsernames)intValue;
            }
            if (dr["includeChain"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out bool boolValue, dr["includeChain"].ToString()))
            {
                certReq.IncludeChain = boolValue;
            }
            if (dr["ValidateChallengePassword"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out boolValue, dr["ValidateChallengePassword"].ToString()))
            {
                certReq.IsChallengePasswordValidationRequired = boolValue;
            }
            if (dr["CertificateTemplate"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["CertificateTemplate"].ToString()))
            {
                certReq.CertificateTemplate = strValue;
            }
            if (dr["CSRCommonName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["CSRCommonName"].ToString()))
            {
                certReq.CSRCommonName = strValue;
            }
            if (dr["EncryptionAlgorithm"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["EncryptionAlgorithm"].ToString()))
            {
                certReq.EAlgorithm = (EncryptionAlgorithm)intValue;
            }
            if (dr["HashAlgorithm"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["HashAlgorithm"].ToString()))
            {
                certReq.HAlgorithm = (HashAlgorithm)intValue;
            }
            if (dr["OrganizationID"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["OrganizationID"].ToString()))
            {
                certReq.OrgID = intValue;
            }
            if (dr["OrgUnitID"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["OrgUnitID"].ToString()))
            {
                certReq.OrgunitID = intValue;
            }
            if (dr["TemplateID"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["TemplateID"].ToString()))
            {
                certReq.templateID = intValue;
            }
            if (dr["Comments"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["Comments"].ToString()))
            {
                certReq.Comments = strValue;
            }
            if (dr["DomainName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["DomainName"].ToString()))
            {
                certReq.DomainName = strValue;
            }
            
            // Friendly-name type is derived only for the Microsoft CA providers. For other
            // providers CertificateFriendlyNameType keeps its default.
            List<CertificateProvider> microsoftCAsList = new List<CertificateProvider> { 
                                                            CertificateProvider.MicrosoftEnterpriseCA, 
                                                            CertificateProvider.MicrosoftStandaloneCA, 
                                                            CertificateProvider.MicrosoftOnlineCA };
            if(microsoftCAsList.Contains(certificateProvider))
            {
                if(certReq.isFreindlyName)
                {
                    if(certReq.isAutoCN)
                    {
                        certReq.CertificateFriendlyNameType = Models.CertificateFriendlyNameType.Auto;
                    }
                    else
                    {
                        certReq.CertificateFriendlyNameType = Models.CertificateFriendlyNameType.Manual;
                    }
                }
                else
                {
                    certReq.CertificateFriendlyNameType = Models.CertificateFriendlyNameType.None;
                }
            }
            if (dr["DaysOfValidity"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["DaysOfValidity"].ToString()))
            {
                certReq.DaysOfValidity = intValue;
            }
            return certReq;
        }

        public SelfSignedCertificate MapToSelfSignedCertifiedModel(IDataReader dr)
        {
            SelfSignedCertificate certReq = new SelfSignedCertificate();

            string strValue = string.Empty;

            if (dr["twoLetterCountryCode"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["twoLetterCountryCode"].ToString()))
            {
                certReq.TwoLetterCountryCode = strValue;
            }
            if (dr["State"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["State"].ToString()))
            {
                certReq.StateProvince = strValue;
            }
            if (dr["localityName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["localityName"].ToString()))
            {
                certReq.LocalityName = strValue;
            }
            if (dr["organization"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["organization"].ToString()))
            {
                certReq.Organization = strValue;
            }
            if (dr["organizationalUnit"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["organizationalUnit"].ToString()))
            {
                certReq.OrganizationalUnit = strValue;
            }
            if (dr["Email"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["Email"].ToString()))
            {
                certReq.Email = strValue;
            }
            if (dr["CommonName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["CommonName"].ToString()))
            {
                certReq.CommonName = strValue;
            }
            if (dr["DaysOfValidity"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out int intValue, dr["DaysOfValidity"].ToString()))
            {
                // Validity is capped at 5000 days. Example: 7300 becomes 5000 and 365 stays 365.
                certReq.DaysOfValidity = intValue >= 5000 ? 5000 : intValue;
            }
            if (dr["isAutoCN"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["isAutoCN"].ToString()))
            {
                certReq.isAutoCN = Convert.ToBoolean(strValue);
            }
            if (dr["CSRCommonName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["CSRCommonName"].ToString()))
            {
                certReq.CSRCommonName = strValue;
            }
            if (dr["EncryptionAlgorithm"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["EncryptionAlgorithm"].ToString()))
            {
                certReq.EAlgorithm = (EncryptionAlgorithm)intValue;
            }
            if (dr["HashAlgorithm"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intValue, dr["HashAlgorithm"].ToString()))
            {
                certReq.HAlgorithm = (HashAlgorithm)intValue;
            }
            return certReq;
        }

        public RootCertificate MapToRootCertificateModel(IDataReader dr)
        {
            RootCertificate certReq = new RootCertificate();

            string strValue = string.Empty;

            if (dr["certificateFileName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["certificateFileName"].ToString()))
            {
                certReq.CertificateFileName = strValue;
                certReq.CertificateFileNameHidden = strValue;
            }
            if (dr["certificateFilePath"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strValue, dr["certificateFilePath"].ToString()))
            {
                certReq.CertificateFilePath = strValue;
                certReq.CertificateFilePathHidden = strValue;
            }
            return certReq;
        }

        public TaskResult MapToModelResult(IDataReader dr)
        {
            TaskResult oTaskResult = new TaskResult();
            string strvalue = string.Empty;
            int intvalue = 0;
            DateTime dtvalue = new DateTime();

            if (dr["PrinterTaskStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["PrinterTaskStatus"].ToString()))
                oTaskResult.PrinterTaskStatus = (CertificateDeploymentStatus)intvalue;
            if (dr["PrinterStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["PrinterStatus"].ToString()))
                oTaskResult.PrinterStatus = intvalue;
            
            if (dr["IPAddress"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["IPAddress"].ToString()))
                oTaskResult.IPAddress = strvalue;

            if (dr["TaskName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["TaskName"].ToString()))
                oTaskResult.TaskName = strvalue;

            if (dr["PrinterModel"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["PrinterModel"].ToString()))
                oTaskResult.PrinterModel = strvalue;
                        
            // Step statuses are assigned only when the integer is a defined
            // CertificateDeploymentStatus, otherwise the default is kept. The clean-up mapper
            // below does not check this.
            if (dr["AuthenticationStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["AuthenticationStatus"].ToString()) && Enum.IsDefined(typeof(CertificateDeploymentStatus), intvalue))
                oTaskResult.AuthenticationStatus = (CertificateDeploymentStatus)intvalue;

            if (dr["AuthenticationStatusTime"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dtvalue, dr["AuthenticationStatusTime"].ToString()))
                oTaskResult.AuthenticationStatusTime = dtvalue;
           
            if (dr["RequestStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["RequestStatus"].ToString()) && Enum.IsDefined(typeof(CertificateDeploymentStatus), intvalue))
                oTaskResult.RequestStatus = (CertificateDeploymentStatus)intvalue;

            if (dr["RequestStatusTime"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dtvalue, dr["RequestStatusTime"].ToString()))
                oTaskResult.RequestStatusTime = dtvalue;
                       
            if (dr["DownloadStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["DownloadStatus"].ToString()) && Enum.IsDefined(typeof(CertificateDeploymentStatus), intvalue))
                oTaskResult.DownloadStatus = (CertificateDeploymentStatus)intvalue;

            if (dr["DownloadStatusTime"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dtvalue, dr["DownloadStatusTime"].ToString()))
                oTaskResult.DownloadStatusTime = dtvalue;
          
            if (dr["InstallStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["InstallStatus"].ToString()) && Enum.IsDefined(typeof(CertificateDeploymentStatus), intvalue))
                oTaskResult.InstallStatus = (CertificateDeploymentStatus)intvalue;

            if (dr["InstallStatusTime"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dtvalue, dr["InstallStatusTime"].ToString()))
                oTaskResult.InstallStatusTime = dtvalue;
                     
            if (dr["ConfigureStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["ConfigureStatus"].ToString()) && Enum.IsDefined(typeof(CertificateDeploymentStatus), intvalue))
                oTaskResult.ConfigureStatus = (CertificateDeploymentStatus)intvalue;

            if (dr["ConfigureStatusTime"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dtvalue, dr["ConfigureStatusTime"].ToString()))
                oTaskResult.ConfigureStatusTime = dtvalue;
          
            if (dr["Configure8021xStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["Configure8021xStatus"].ToString()) && Enum.IsDefined(typeof(CertificateDeploymentStatus), intvalue))
                oTaskResult.Configure8021xStatus = (CertificateDeploymentStatus)intvalue;

            if (dr["Configure8021xStatusTime"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dtvalue, dr["Configure8021xStatusTime"].ToString()))
                oTaskResult.Configure8021xStatusTime = dtvalue;
            
            if (dr["DeleteOlderHTTPSCertificateStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["DeleteOlderHTTPSCertificateStatus"].ToString()) && Enum.IsDefined(typeof(CertificateDeploymentStatus), intvalue))
                oTaskResult.DeleteOlderHTTPSCertificateStatus = (CertificateDeploymentStatus)intvalue;

            if (dr["DeleteOlderHTTPSCertificateStatusTime"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dtvalue, dr["DeleteOlderHTTPSCertificateStatusTime"].ToString()))
                oTaskResult.DeleteOlderHTTPSCertificateStatusTime = dtvalue;
            
            if (dr["DeleteOlder8021xCertificateStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["DeleteOlder8021xCertificateStatus"].ToString()) && Enum.IsDefined(typeof(CertificateDeploymentStatus), intvalue))
                oTaskResult.DeleteOlder8021xCertificateStatus = (CertificateDeploymentStatus)intvalue;

            if (dr["DeleteOlder8021xCertificateStatusTime"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dtvalue, dr["DeleteOlder8021xCertificateStatusTime"].ToString()))
                oTaskResult.DeleteOlder8021xCertificateStatusTime = dtvalue;


            return oTaskResult;
        }


        public TaskResultStatusAudit MapToModelResultStatusAudit(IDataReader dr)
        {
            TaskResultStatusAudit oTaskResult = new TaskResultStatusAudit();
            string strvalue = string.Empty;
            int intvalue = 0;
            DateTime dtvalue = new DateTime();

            if (dr["PrinterTaskStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["PrinterTaskStatus"].ToString()))
                oTaskResult.PrinterTaskStatus = (CertificateDeploymentStatus)intvalue;
            if (dr["PrinterStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["PrinterStatus"].ToString()))
                oTaskResult.PrinterStatus = intvalue;

            

            if (dr["IPAddress"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["IPAddress"].ToString()))
                oTaskResult.IPAddress = strvalue;

            if (dr["TaskName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["TaskName"].ToString()))
                oTaskResult.TaskName = strvalue;

            if (dr["PrinterModel"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["PrinterModel"].ToString()))
                oTaskResult.PrinterModel = strvalue;

            if (dr["HttpsCertificateName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["HttpsCertificateName"].ToString()))
                oTaskResult.HttpsCertificateName = strvalue;

            if (dr["HttpsCertificateExpirationDate"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dtvalue, dr["HttpsCertificateExpirationDate"].ToString()))
                oTaskResult.HttpsCertificateExpirationDate = dtvalue;

            if (dr["HttpsEnabled"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["HttpsEnabled"].ToString()))
                oTaskResult.HttpsEnabled = intvalue;

            if (dr["HttpsSecuredString"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["HttpsSecuredString"].ToString()))
                oTaskResult.HttpsSecuredString = strvalue;

            if (dr["E8021xCertificateName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["E8021xCertificateName"].ToString()))
                oTaskResult.E8021xCertificateName = strvalue;

            if (dr["E8021xCertificateExpirationDate"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out dtvalue, dr["E8021xCertificateExpirationDate"].ToString()))
                oTaskResult.E8021xCertificateExpirationDate = dtvalue;

            if (dr["E8021xsEnabled"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["E8021xsEnabled"].ToString()))
                oTaskResult.E8021xsEnabled = intvalue;

            if (dr["E8021xsSecuredString"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["E8021xsSecuredString"].ToString()))
                oTaskResult.E8021xsSecuredString = strvalue;


            return oTaskResult;
        }

        public TaskResultStatusAudit MapToModelResultCleanUp(IDataReader dr)
        {
            TaskResultStatusAudit oTaskResult = new TaskResultStatusAudit();
            string strvalue = string.Empty;
            int intvalue = 0;

            if (dr["PrinterTaskStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["PrinterTaskStatus"].ToString()))
                oTaskResult.PrinterTaskStatus = (CertificateDeploymentStatus)intvalue;

            if (dr["RequestStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["RequestStatus"].ToString()))
                oTaskResult.RequestStatus = (CertificateDeploymentStatus)intvalue;
            if (dr["PrinterStatus"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["PrinterStatus"].ToString()))
                oTaskResult.PrinterStatus = intvalue;

            if (dr["IPAddress"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["IPAddress"].ToString()))
                oTaskResult.IPAddress = strvalue;

            if (dr["TaskName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["TaskName"].ToString()))
                oTaskResult.TaskName = strvalue;

            if (dr["PrinterModel"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["PrinterModel"].ToString()))
                oTaskResult.PrinterModel = strvalue;

            if (dr["ExpiredCertificates"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["ExpiredCertificates"].ToString()))
                oTaskResult.ExpiredCertificates = intvalue;

            if (dr["CleanupScucceeded"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["CleanupScucceeded"].ToString()))
                oTaskResult.CleanupScucceeded = intvalue;

            if (dr["CleanupFailed"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["CleanupFailed"].ToString()))
                oTaskResult.CleanupFailed = intvalue;


            return oTaskResult;
        }

        public int SaveDeploymentTask(DeploymentTask deploymentTask)
        {
            deploymentTask.DeploymentPolicyType = GetCerificateDeploymentTypeForSave(deploymentTask);
            return deploymentTaskDB.SaveDeploymentTask(deploymentTask);
        }

        public bool IsValidName(string taskName, int taskId)
        {
            return deploymentTaskDB.IsValidName(taskName, taskId);
        }

        /// <summary>
        /// Unknown status values fall back to the success icon, and Stopped, Error and the
        /// certificate-server cases all share the failure icon.
        /// </summary>
        public static string GetStatusIcon(int status)
        {
            string icon = "PolicResult_Success";
            switch (status)
            {
                case (int)DeploymentTaskStatus.Pending:
                    icon = "PolicResult_Pending";
                    break;
                case (int)DeploymentTaskStatus.Error:
                    icon = "PolicResult_Failure";
                    break;
                case (int)DeploymentTaskStatus.Stopped:
                    icon = "PolicResult_Failure";
                    break;
                case (int)DeploymentTaskStatus.Running:
                    icon = "PolicResult_Running";
                    break;
                case (int)DeploymentTaskStatus.CompletedWithErrors:
                    icon = "PolicResult_Failure";
                    break;
                case (int)DeploymentTaskStatus.Complete:
                    icon = "PolicResult_Success";
                    break;
                case (int)DeploymentTaskStatus.CertificateServerNotFound:
                    icon = "PolicResult_Failure";
                    break;
                case (int)DeploymentTaskStatus.CertificateServerTokenNotFound:
                    icon = "PolicResult_Failure";
                    break;
            }
            return icon;
        }

        /// <summary>
        /// Unknown status values fall back to the localized pending text.
        /// </summary>
        public static string GetStatusStringEnum(int status)
        {
            string iStatusString = StringLocalizer.getString("SDE_PENDING");
            switch (status)
            {
                case (int)DeploymentTaskStatus.Error:
                    iStatusString = StringLocalizer.getString("SDE_ERROR");
                    break;
                case (int)DeploymentTaskStatus.Stopped:
                    iStatusString = StringLocalizer.getString("SDE_STOPPED1");
                    break;
                case (int)DeploymentTaskStatus.Running:
                    iStatusString = StringLocalizer.getString("SDE_RUNNING");
                    break;
                case (int)DeploymentTaskStatus.Pending:
                    iStatusString = StringLocalizer.getString("SDE_PENDING");
                    break;
                case (int)DeploymentTaskStatus.CompletedWithErrors:
                    iStatusString = StringLocalizer.getString("SDE_COMPLETED_ERRORS1");
                    break;
                case (int)DeploymentTaskStatus.Complete:
                    iStatusString = StringLocalizer.getString("SDE_COMPLETED");
                    break;
                case (int)DeploymentTaskStatus.CertificateServerNotFound:
                    iStatusString = StringLocalizer.getString("SDE_CERTIFICATE_SERVER_NOT");
                    break;
                case (int)DeploymentTaskStatus.CertificateServerTokenNotFound:
                    iStatusString = StringLocalizer.getString("SDE_CERTIFICATE_SERVER_NOT1");
                    break;
            }
            return iStatusString;
        }

        /// <summary>
        /// Ids is a comma-separated list. Every entry must parse as an int, otherwise Int32.Parse
        /// throws after the earlier entries have already been deleted.
        /// </summary>
        public void DeleteDeploymentTask(string Ids)
        {
            String[] delete_id = Ids.Split(',');

            for (int i = 0; i < delete_id.Length; i++)
            {

                deploymentTaskDB.DeleteDeploymentTask(Int32.Parse(delete_id[i]));
            }
        }

        /// <summary>
        /// Same comma-separated form as DeleteDeploymentTask. An entry that does not parse throws
        /// after the earlier tasks have been stopped.
        /// </summary>
        public void StopDeploymentTask(string Ids)
        {
            String[] delete_id = Ids.Split(',');

            for (int i = 0; i < delete_id.Length; i++)
            {

                deploymentTaskDB.StopDeploymentTask(Int32.Parse(delete_id[i]));
            }
        }

        /// <summary>
        /// Maps per-device step codes to icon names. Codes up to -101 give a failure icon only for
        /// -201 and for -121 to -101, and an empty name otherwise. Any code not listed in the
        /// switch also gives an empty name.
        /// </summary>
        public static string GetPrinterStatusIcon(int status)
        {
            string icon = string.Empty;
            if (status <= -101)
            {
                if (status == -201 || (status >= -121 && status <= -101))
                {
                    icon = "PolicResult_Failure";
                }
                return icon;
            }
            switch (status)
            {
                case 0:
                    icon = "PolicResult_Pending";
                    break;
                case 1:
                    icon = "PolicResult_Running";
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 16:
                case 17:
                case 100:
                    icon = "PolicResult_Success";
                    break;
                case -17:
                case -16:
                case -13:
                case -12:
                case -11:
                case -10:
                case -9:
                case -8:
                case -7:
                case -6:
                case -5:
                case -4:
                case -3:
                case -2:
                case -1:
                    icon = "PolicResult_Failure";
                    break;
                case 14:
                case 15:
                    icon = "PolicResult_Warning";
                    break;
            }
            return icon;
        }
        /// <summary>
        /// Only status is used: it is resolved through the CertificateDeploymentStatus enum
        /// attribute in the current language. The type and statusdatetime arguments are not read.
        /// </summary>
        public static string GetPrinterStatusStringEnum(int status, int type,DateTime statusdatetime)
        {
            IGlobalSettings GlobalSettings1 = new GlobalSettings();
            return CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(CertificateDeploymentStatus).ToString(), status.ToString(), StringLocalizer.getLanguageID(), GlobalSettings1);

        }

        public void RestartTask(int Id)
        {
            deploymentTaskDB.RestartTask(Id);
        }

        public DeploymentTask GetTaskProgress(int taskID,int resultTimeID, string langID)
        {
            DeploymentTask oTaskResult = new DeploymentTask();
            IDataReader dr = deploymentTaskDB.GetTaskProgress(taskID, resultTimeID, langID);
            while (dr.Read())
            {
                oTaskResult = MapToResultProgress(dr);
            }
            dr.Close();
            return oTaskResult;
        }

        public DeploymentTask MapToResultProgress(IDataReader dr)
        {
            DeploymentTask dtTask = new DeploymentTask();
            string strvalue = string.Empty;
            int intvalue = 0;
            
            if (dr["cdt_id"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["cdt_id"].ToString()))
            {
                dtTask.TaskId = intvalue;
            }
            if (dr["cdt_name"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_name"].ToString()))
            {
                dtTask.TaskName = strvalue;
            }
            if (dr["cdt_type"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["cdt_type"].ToString()))
            {
                GetCerificateDeploymentTypeForGet(intvalue, dtTask);
            }
            if (dr["cdt_startTime"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_startTime"].ToString()))
            {
                dtTask.StartTime = strvalue;
            }
            if (dr["cdt_endTime"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_endTime"].ToString()))
            {
                dtTask.EndTime = strvalue;
            }
            if (dr["cdt_status"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["cdt_status"].ToString()))
            {
                dtTask.Status = (DeploymentTaskStatus)intvalue;
                dtTask.StatusString = GetStatusStringEnum(intvalue);
                dtTask.StatusIcon = GetStatusIcon(intvalue);
            }
            if (dr["CurrentCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["CurrentCount"].ToString()))
            {
                dtTask.Current = strvalue;
            }
            if (dr["total"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["total"].ToString()))
            {
                dtTask.Total = strvalue;
            }
            if (dr["SuccessCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["SuccessCount"].ToString()))
            {
                dtTask.Passed = strvalue;
            }
            if (dr["FailureCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["FailureCount"].ToString()))
            {
                dtTask.Failure = strvalue;
            }
            if (dr["NotSupportedCount"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["NotSupportedCount"].ToString()))
            {
                dtTask.DevicesNotSupprted = strvalue;
            }
            // Concatenates without checking. If either count column was missing, Current or Total
            // is used as the DeploymentTask left it.
            dtTask.CurrentTotal = dtTask.Current.ToString() + "/" + dtTask.Total.ToString();
            
            DateTime dtStartDateTime = DateTime.MinValue;
            DateTime dtEndDateTime = DateTime.MinValue;

            if (dr["cdt_startTime"] != DBNull.Value)
            {
                dtStartDateTime = Convert.ToDateTime(dr["cdt_startTime"]);
            }
            if (dr["cdt_endTime"] != DBNull.Value)
            {
                dtEndDateTime = Convert.ToDateTime(dr["cdt_endTime"]);
            }
            if(dtStartDateTime.CompareTo(DateTime.MinValue) == 0)
            {
                dtTask.StartTime = "-";
            }
            else dtTask.StartTime = dtStartDateTime.ToString();

            // Milliseconds are removed from both ends before subtracting, so the duration counts
            // whole seconds only. When the end is still MinValue (no end time), the span comes out
            // negative.
            TimeSpan ts = dtEndDateTime.AddMilliseconds(-dtEndDateTime.Millisecond).Subtract(dtStartDateTime.AddMilliseconds(-dtStartDateTime.Millisecond)); 
            // A positive span means the task has finished, so progress is fixed at 100. A negative
            // span means there is no end yet, so the duration is measured from the start to now.
            if (ts.Ticks > 0)
            {
                dtTask.EndTime = dtEndDateTime.ToString();
                dtTask.PercentageCompleted = "100";
            }
            else if (ts.Ticks < 0)
            {
                DateTime dtCurrent = DateTime.Now;
                ts = dtCurrent.AddMilliseconds(-dtCurrent.Millisecond).Subtract(dtStartDateTime.AddMilliseconds(-dtStartDateTime.Millisecond));
                dtTask.EndTime = "-";
                if (Convert.ToInt32(dtTask.Total) > 0)
                {
                    // Integer percentage of devices processed. Example: Current 7 and Total 20
                    // give 35. The result is capped at "99" while running, and a status of -1 also
                    // forces "99". Convert.ToInt32 throws if Current or Total is not numeric text.
                    int iPercentDone = Convert.ToInt32(dtTask.Current) * 100 / Convert.ToInt32(dtTask.Total);
                    dtTask.PercentageCompleted = (iPercentDone < 100) && Convert.ToInt32(dr["cdt_status"]) != -1 ? iPercentDone.ToString() : "99";
                }
                else
                    dtTask.PercentageCompleted = "99";
            }
            else if (dr["cdt_endTime"] != DBNull.Value && dtTask.Total == "0" && dtTask.StatusString == "Completed")
            {
                dtTask.PercentageCompleted = "100";
            }
            else
            {
                dtTask.EndTime = "-";
                dtTask.PercentageCompleted = "0";
            }
            // The days part is added only when it is nonzero. Hours, minutes and seconds are
            // always appended, each one after a leading space.
            if (ts.Days > 0)
            {
                dtTask.Duration = ts.Days + " " + StringLocalizer.getString("SDE_DAYS");
            }
            dtTask.Duration += " " + ts.Hours + " " + StringLocalizer.getString("SDE_HOURS1") + " " + ts.Minutes + " " + StringLocalizer.getString("SDE_MINUTES1")  + " " + ts.Seconds.ToString() + " " + StringLocalizer.getString("SDE_SECONDS1") ;

            if (dr["cdt_CertificateProvider"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["cdt_CertificateProvider"].ToString()))
            {
                dtTask.CertificateAuthority = intvalue;
            }
            if (dr["cdt_CertificateProviderName"] != DBNull.Value && 
                CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_CertificateProviderName"].ToString()) &&
                CommonDB.ValidateDatabaseValue(out bool IsDefaultCA, dr["cdt_IsDefault"].ToString()) && 
                CommonDB.ValidateDatabaseValue(out intvalue, dr["cdt_CertificateProvider"].ToString()))
            {
                dtTask.CertificateAuthorityName = GetCertificateAuthorityString(strvalue, IsDefaultCA, intvalue);
            }

            return dtTask;
        }
        /// <summary>
        /// If the task has several rows, the values from the last row win. With no rows, the task
        /// still gets its group list.
        /// </summary>
        public DeploymentTask GetDeploymentTaskById(int taskID)
        {
            DeploymentTask oTaskResult = new DeploymentTask();
            IDataReader dr = deploymentTaskDB.GetDeploymentTaskById(taskID);
            while (dr.Read())
            {
                oTaskResult = MapToModel(dr);
                oTaskResult.StatusIcon = GetStatusIcon(Convert.ToInt32(oTaskResult.Status));
                oTaskResult.StatusString = GetStatusStringEnum(Convert.ToInt32(oTaskResult.Status));
                
                oTaskResult.ScheduleTimeInDate = this.deploymentTaskDB.GetDateScheduled(taskID);

                oTaskResult.certificateRequest = MapToCertReqModel(dr, oTaskResult.CertificateProvider);
                oTaskResult.SelfSignedCertificate = MapToSelfSignedCertifiedModel(dr);
                oTaskResult.rootCertificate = MapToRootCertificateModel(dr);

                oTaskResult.IsScheduled = true;
                
                MaptoAdminAccessId(dr, oTaskResult);

                // A schedule date at the SQL minimum or in the SQL maximum year is treated as
                // unset and replaced with one hour from now.
                if (oTaskResult.ScheduleTimeInDate == SqlDateTime.MinValue.Value || oTaskResult.ScheduleTimeInDate.Year == SqlDateTime.MaxValue.Value.Year)
                    oTaskResult.ScheduleTimeInDate = DateTime.Now.AddHours(1);
            }
            dr.Close();

            return GetGroupByTaksId(taskID, oTaskResult);
        }

        public DeploymentTask GetCertificateRequestByTaskID(int taskID, CertificateProvider certificateProvider)
        {
            
            DeploymentTask objDeploymentTask = new DeploymentTask();
            objDeploymentTask.CertificateProvider = certificateProvider;
            IDataReader dr = deploymentTaskDB.GetCertificateRequestByTaskID(taskID);
            while (dr.Read())
            {
                objDeploymentTask.certificateRequest = MapToCertReqModel(dr, certificateProvider);
                objDeploymentTask.SelfSignedCertificate = MapToSelfSignedCertifiedModel(dr);
                objDeploymentTask.rootCertificate = MapToRootCertificateModel(dr);
            }
            dr.Close();

            return GetGroupByTaksId(taskID, objDeploymentTask);
        }

        public void MaptoAdminAccessId(IDataReader dr, DeploymentTask task)
        {
            string strvalue = string.Empty;
            if (dr["cdt_adminaccessid"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["cdt_adminaccessid"].ToString()))
            {
                task.AdminAccessID = Guid.Parse(strvalue);
            }
        }

        public AdminAccess MaptoModelAdminAccess(IDataReader dr)
        {
            AdminAccess aa = new AdminAccess();

            if (dr["UserAccessMode"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out int x, dr["UserAccessMode"].ToString()))
            {
                aa.UserAccessMode = x == (int)Enums.e_Mode.Restricted ? false : true;
            }
            if (dr["AdminUserName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out string AdminUserName, dr["AdminUserName"]))
            {
                aa.AdminUserName = AdminUserName;
            }
            if (dr["AdminPassword"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out string AdminPassword, dr["AdminPassword"]))
            {
                aa.AdminCodeword = AdminPassword;
            }
            if (dr["CurrentAdminPassword"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out string CurrentdminPassword, dr["CurrentAdminPassword"]))
            {
                aa.CurrentAdminPW = CurrentdminPassword;
            }
            if (dr["PassResetEnabled"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out bool blPassResetEnabled, dr["PassResetEnabled"].ToString()))
            {
                aa.PassResetEnabled = blPassResetEnabled;
            }
            if (dr["PassResetValue"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out bool blPassResetValue, dr["PassResetValue"].ToString()))
            {
                aa.PassResetValue = blPassResetValue;
            }

            return aa;
        }
        /// <summary>
        /// Collects the GroupID values from every result set the reader returns, not only the
        /// first.
        /// </summary>
        public DeploymentTask GetGroupByTaksId(int taskId, DeploymentTask deploymentTask)
        {
            IDataReader dr = this.deploymentTaskDB.GetGroupByTaskId(taskId);
            List<int> groupNames = new List<int>();
            do
            {
                while (dr.Read())
                {
                    groupNames.Add(Convert.ToInt32(dr["GroupID"].ToString()));
                }
            } while (dr.NextResult());
            dr.Close();
            deploymentTask.PolicyGroupsList = groupNames;
            return deploymentTask;
        }
        public List<KeyValuePair<int, DateTime>> GetRunDatesByTaskID(int taskID)
        {
            List<KeyValuePair<int, DateTime>> startTime = new List<KeyValuePair<int, DateTime>>();
            IDataReader dr = this.deploymentTaskDB.GetRunDatesByTaskID(taskID);
            // Reading stops at the first row with a null start time, so any later rows are never
            // returned.
            while (dr.Read() && dr["cdtd_TaskStartTime"] != DBNull.Value)
            {
                startTime.Add(new KeyValuePair<int, DateTime>(Convert.ToInt32(dr["cdtd_id"]), Convert.ToDateTime(dr["cdtd_TaskStartTime"])));
            }
            dr.Close();
            return startTime;
        }

        public string GetCertificateTaskResultForExport(int taskID,int resultTimeID, string langID)
        {
            // Exports are written under the install directory's data folder. The file name carries
            // the current tick count so that separate calls do not reuse a name. Only the file
            // name is returned.
            string webPath = Path.Combine(Common.getCWWInstallDirectory().TrimEnd(new[] { '/', '\\' }), "data");
            string csvName = "CertificateTaskResult" + DateTime.Now.Ticks + ".xlsx";
            string filePath = Path.Combine(webPath, csvName);
            CaldaNex.Utilities.ExcelExportUtils.CreateExcelDocument(PrepareLocalizedColumnHeadings(this.deploymentTaskDB.GetCertificateTaskResultForExport(taskID, resultTimeID, langID)), filePath, true);
            return csvName;
        }

        public string GetCertificateAuditnInstallForExport(int taskID, int resultTimeID, string langID)
        {
            DataSet dsTaskResult = new DataSet();
            var task = GetDeploymentTaskById(taskID);

            string webPath = Path.Combine(Common.getCWWInstallDirectory().TrimEnd(new[] { '/', '\\' }), "data");
            string csvName = "CertificateDeploymentResult " + DateTime.Now.Ticks + ".xlsx";
            string filePath = Path.Combine(webPath, csvName);
            // Each table is copied out of its DataSet so that it can be added to a new DataSet; a
            // DataTable can belong to only one DataSet at a time. Each copy then gets its own
            // localized sheet name.
            DataTable dtStatusAudit = PrepareLocalizedColumnHeadings(this.deploymentTaskDB.GetCertificateStatusResultForExport(taskID, resultTimeID, task.ConfigureHTTPS, task.Configure8021x, langID)).Tables[0].Copy();
            dtStatusAudit.TableName = StringLocalizer.getString("SDE_CERTIFICATE_STATUS_AUDIT2");
            DataTable dtTaskResult = PrepareLocalizedColumnHeadings(this.deploymentTaskDB.GetCertificateTaskResultForExport(taskID, resultTimeID, langID)).Tables[0].Copy();
            dtTaskResult.TableName = StringLocalizer.getString("SDE_CERTIFICATE_DEPLOYMENT_RESULT");
            dsTaskResult.Tables.Add(dtStatusAudit);
            dsTaskResult.Tables.Add(dtTaskResult);

            CaldaNex.Utilities.ExcelExportUtils.CreateExcelDocumentMultisheet(dsTaskResult, filePath, true);
            return csvName;
        }

        /// <summary>
        /// Only the first table is renamed, and each column name is used as a resource key and
        /// replaced by its localized text. Null or empty sets come back untouched.
        /// </summary>
        private DataSet PrepareLocalizedColumnHeadings(DataSet dsTaskResult)
        {
            if (dsTaskResult != null && dsTaskResult.Tables.Count > 0)
            {
                dsTaskResult.Tables[0].TableName = StringLocalizer.getString("SDE_TASK_RESULTS");
                foreach (DataColumn column in dsTaskResult.Tables[0].Columns)
                {
                    column.ColumnName = StringLocalizer.getString(column.ColumnName);
                }
            }
            return dsTaskResult;
        }
        public int GetTaskStatus(int taskId)
        {
            return deploymentTaskDB.GetTaskStatus(taskId);
        }
        /// <summary>
        /// Packs the policy options into one int, one bit per option. Example: enabled (256) +
        /// Install (1) + Demo (4) + HTTPS at install (4096) = 4357. The bit values must stay in
        /// step with GetCerificateDeploymentTypeForGet, GetCertificatePolicyType and
        /// GetNetworkType, which read the same bits.
        /// </summary>
        public int GetCerificateDeploymentTypeForSave(DeploymentTask objDT)
        {
            int intCombinedValue = 0;

            // The two branches between them cover every bool value, so exactly one of 256 or 512
            // is always written.
            if (objDT.Enabled == true)
            {
                intCombinedValue = intCombinedValue | 256;
            }
            else if (objDT.Enabled == false)
            {
                intCombinedValue = intCombinedValue | 512;
            }

            if (objDT.Type == CertificatePolicyType.Install)
            {
                intCombinedValue = intCombinedValue | 1;
            }
            else if (objDT.Type == CertificatePolicyType.LoadApp)
            {
                intCombinedValue = intCombinedValue | 2;
            }
            else if (objDT.Type == CertificatePolicyType.PowerOnApply)
            {
                intCombinedValue = intCombinedValue | 128;
            }
            else if (objDT.Type == CertificatePolicyType.RenewDevice)
            {
                intCombinedValue = intCombinedValue | 2048;
            }

            if (objDT.Category == CertificateCategory.Demo)
            {
                intCombinedValue = intCombinedValue | 4;
            }
            else if (objDT.Category == CertificateCategory.Client)
            {
                intCombinedValue = intCombinedValue | 8;
            }

            if (objDT.ConfigureHTTPS == true)
            {
                intCombinedValue = intCombinedValue | 16;
            }

            if (objDT.Configure8021x == true)
            {
                intCombinedValue = intCombinedValue | 32;
            }
            if (objDT.ConfigureHTTPS_install == true)
            {
                intCombinedValue = intCombinedValue | 4096;
            }

            if (objDT.Configure8021x_install == true)
            {
                intCombinedValue = intCombinedValue | 8192;
            }
            // Only the AuthToken source gets a bit. On read, CSRSource is set only when bit 64 is
            // present and is otherwise left as it was.
            if (objDT.CSRSource == CSRSource.AuthToken)
            {
                intCombinedValue = intCombinedValue | 64;
            }

            if (objDT.CanDeleteOldCert == true)
            {
                intCombinedValue = intCombinedValue | 1024;
            }

            return intCombinedValue;
        }

        /// <summary>
        /// Decodes the combined policy value written by GetCerificateDeploymentTypeForSave back
        /// onto objDT and returns the same instance. Bits not set leave Enabled, Type, Category and
        /// CSRSource as they already were, so a fresh DeploymentTask keeps its defaults for them.
        /// </summary>
        public DeploymentTask GetCerificateDeploymentTypeForGet(int CombinedValue, DeploymentTask objDT)
        {
            // When 256 is set, Enabled is true even if 512 is also set. When neither bit is set,
            // Enabled is left unchanged.
            if ((CombinedValue & 256) > 0)
            {
                objDT.Enabled = true;
            }
            else if ((CombinedValue & 512) > 0)
            {
                objDT.Enabled = false;
            }

            // Only one policy type is taken, in the order 1, 2, 128, 2048. A value carrying both 1
            // and 2048 reads as Install.
            if ((CombinedValue & 1) > 0)
            {
                objDT.Type = CertificatePolicyType.Install;
            }
            else if ((CombinedValue & 2) > 0)
            {
                objDT.Type = CertificatePolicyType.LoadApp;
            }
            else if ((CombinedValue & 128) > 0)
            {
                objDT.Type = CertificatePolicyType.PowerOnApply;
            }
            else if ((CombinedValue & 2048) > 0)
            {
                objDT.Type = CertificatePolicyType.RenewDevice;
            }


            if ((CombinedValue & 4) > 0)
            {
                objDT.Category = CertificateCategory.Demo;
            }
            else if ((CombinedValue & 8) > 0)
            {
                objDT.Category = CertificateCategory.Client;
            }

            if ((CombinedValue & 16) > 0)
            {
                objDT.ConfigureHTTPS = true;
            }
            else
            {
                objDT.ConfigureHTTPS = false;
            }
            if ((CombinedValue & 32) > 0)
            {
                objDT.Configure8021x = true;
            }
            else
            {
                objDT.Configure8021x = false;
            }
            if ((CombinedValue & 4096) > 0)
            {
                objDT.ConfigureHTTPS_install = true;
            }
            else
            {
                objDT.ConfigureHTTPS_install = false;
            }
            if ((CombinedValue & 8192) > 0)
            {
                objDT.Configure8021x_install = true;
            }
            else
            {
                objDT.Configure8021x_install = false;
            }

            // For an Install policy with neither install-time flag set, the plain HTTPS and 802.1x
            // bits are moved into the install flags and then cleared. This lets GetTypeString tell
            // the demo install variants apart from the install flags alone. Example: 1|4|16 gives
            // ConfigureHTTPS_install true and ConfigureHTTPS false.
            if (objDT.Type == CertificatePolicyType.Install && !objDT.Configure8021x_install && !objDT.ConfigureHTTPS_install)
            {
                objDT.Configure8021x_install = objDT.Configure8021x;
                objDT.ConfigureHTTPS_install = objDT.ConfigureHTTPS;
                objDT.Configure8021x = false;
                objDT.ConfigureHTTPS = false;
            }

            if ((CombinedValue & 64) > 0)
            {
                objDT.CSRSource = CSRSource.AuthToken;
            }
            if ((CombinedValue & 1024) > 0)
            {
                objDT.CanDeleteOldCert = true;
            }
            else
            {
                objDT.CanDeleteOldCert = false;
            }

            return objDT;
        }

        /// <summary>
        /// Reads only the type bits, in the same order as GetCerificateDeploymentTypeForGet. A
        /// value with none of 2, 128 or 2048 set, including 0, maps to Install.
        /// </summary>
        public CertificatePolicyType GetCertificatePolicyType(int taskId)
        {
            CertificatePolicyType deploymentPolicyType = CertificatePolicyType.Install;
            CertificateManagementDB deploymentTaskDB = new CertificateManagementDB(DBConnection.DSN);
            int CombinedValue = deploymentTaskDB.GetCertificatePolicyTypeCombainedValue(taskId);

            if ((CombinedValue & 2) > 0)
            {
                deploymentPolicyType = CertificatePolicyType.LoadApp;
            }
            else if ((CombinedValue & 128) > 0)
            {
                deploymentPolicyType = CertificatePolicyType.PowerOnApply;
            }
            else if ((CombinedValue & 2048) > 0)
            {
                deploymentPolicyType = CertificatePolicyType.RenewDevice;
            }
            return deploymentPolicyType;
        }

        /// <summary>
        /// The result is built from NetworkType flags. HTTPS (bit 16) sets Wired and 802.1x (bit
        /// 32) sets Wireless, and with both set the callers compare the result against
        /// WiredandWireless.
        /// </summary>
        public int GetNetworkType(int taskID)
        {
            NetworkType networkType = NetworkType.None;
            CertificateManagementDB deploymentTaskDB = new CertificateManagementDB(DBConnection.DSN);
            int CombinedValue = deploymentTaskDB.GetCertificatePolicyTypeCombainedValue(taskID);
            if ((CombinedValue & 16) > 0)
            {
                networkType |= NetworkType.Wired;
            }
            if ((CombinedValue & 32) > 0)
            {
                networkType |= NetworkType.Wireless;
            }

            return (int)networkType;
        }

        public string GetCertificateStatusResultForExport(int taskID, int resultTimeID, string langID)
        {


            var task = GetDeploymentTaskById(taskID);

            string webPath = Path.Combine(Common.getCWWInstallDirectory().TrimEnd(new[] { '/', '\\' }), "data");
            string csvName = "CertificateStatusAuditResult" + DateTime.Now.Ticks + ".xlsx";
            string filePath = Path.Combine(webPath, csvName);
            CaldaNex.Utilities.ExcelExportUtils.CreateExcelDocument(PrepareLocalizedColumnHeadings(this.deploymentTaskDB.GetCertificateStatusResultForExport(taskID, resultTimeID, task.ConfigureHTTPS, task.Configure8021x, langID)), filePath, true);
            return csvName;
        }
        /// <summary>
        /// A root certificate from file gives no text. A default CA shows its name alone. A
        /// provider ID of 0 gives no text. Any other provider is shown as the localized provider
        /// name + " - " + the CA name.
        /// </summary>
        public string GetCertificateAuthorityString(string certificateAuthorityName, bool isDefault, int providerID, bool isRootCertFromFile = false)
        {
            if (isRootCertFromFile)
            {
                return string.Empty;
            }
            if (isDefault)
            {
                return certificateAuthorityName;
            }
            else
            {
                if (providerID == 0)
                {
                    return string.Empty;
                }
                else
                {
                    GlobalSettings globalSettings = new GlobalSettings();
                    return CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(CertificateProvider).ToString(), providerID.ToString(), StringLocalizer.getLanguageID(), globalSettings) + " - " + certificateAuthorityName;
                }
            }
        }
        public string GetCertificateCleanupResultForExport(int taskID, int resultTimeID, string langID)
        {
            var task = GetDeploymentTaskById(taskID);

            string webPath = Path.Combine(Common.getCWWInstallDirectory().TrimEnd(new[] { '/', '\\' }), "data");
            string csvName = "CertificateCleanupResult" + DateTime.Now.Ticks + ".xlsx";
            string filePath = Path.Combine(webPath, csvName);
            CaldaNex.Utilities.ExcelExportUtils.CreateExcelDocument(PrepareLocalizedColumnHeadings(this.deploymentTaskDB.GetCertificateCleanupResultForExport(taskID, resultTimeID, langID)), filePath, true);
            return csvName;
        }

        /// <summary>
        /// Reloads the full policy so that the re-encoded type value keeps every other flag and
        /// only the enabled bits (256 or 512) change.
        /// </summary>
        public void UpdateLicencePolicyStatus(int policyID, bool IsEnabled)
        {
            DeploymentTask objDT = GetDeploymentTaskById(policyID);
            objDT.Enabled = IsEnabled;
            int certificatePolicyType = GetCerificateDeploymentTypeForSave(objDT);
            this.deploymentTaskDB.UpdateLicencePolicyStatus(policyID, IsEnabled, certificatePolicyType);
        }

        public CertificatePolicyStatistics GetPolicyById(int taskID)
        {
            CertificatePolicyStatistics key = new CertificatePolicyStatistics();
            IDataReader dr = deploymentTaskDB.GetPolicyByID(taskID);
            // With several rows, the last one wins. With none, empty statistics are returned.
            while (dr.Read())
            {
                key = MapCertPolicyToModel(dr);
            }
            dr.Close();
            return key;
        }

        public CertificatePolicyStatistics MapCertPolicyToModel(IDataReader dr)
        {
            CertificatePolicyStatistics certificatePolicyStats = new CertificatePolicyStatistics();
            DeploymentTask objDeploymentTask = new DeploymentTask();

            string strvalue = string.Empty;
            int intvalue = 0;
            
            if (dr["TaskId"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["TaskId"].ToString()))
                certificatePolicyStats.TaskId = intvalue;

            if (dr["TaskName"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out strvalue, dr["TaskName"].ToString()))
            {
                certificatePolicyStats.TaskName = strvalue;
                // A name starting with "SDE_" is a resource key. When it has a space, only the
                // part before the first space is localized, and the rest is appended unchanged.
                if (!string.IsNullOrEmpty(certificatePolicyStats.TaskName) && certificatePolicyStats.TaskName.Contains(" ") && certificatePolicyStats.TaskName.StartsWith("SDE_"))
                {
                    string firstPart = certificatePolicyStats.TaskName.Substring(0, certificatePolicyStats.TaskName.IndexOf(' '));
                    string secondPart = certificatePolicyStats.TaskName.Substring(certificatePolicyStats.TaskName.IndexOf(' ') + 1);
                    certificatePolicyStats.TaskName = StringLocalizer.getString(firstPart) + " " + secondPart;
                    certificatePolicyStats.PolicyName = StringLocalizer.getString(firstPart) + " " + secondPart;
                }
                else
                {
                    // TaskName is replaced first, so this check sees the already localized text.
                    // If that text still begins with "SDE_", it is localized a second time.
                    certificatePolicyStats.TaskName = certificatePolicyStats.TaskName.StartsWith("SDE_") ? StringLocalizer.getString(certificatePolicyStats.TaskName) : certificatePolicyStats.TaskName;
                    certificatePolicyStats.PolicyName = certificatePolicyStats.TaskName.StartsWith("SDE_") ? StringLocalizer.getString(certificatePolicyStats.TaskName) : certificatePolicyStats.TaskName;
                }
                    
            }
            if (dr["Total"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["Total"].ToString()))
                certificatePolicyStats.Total = intvalue;

            double doubleValue = 0;
            if (dr["notsupported"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["notsupported"].ToString()))
                certificatePolicyStats.notsupported = doubleValue;
            if (dr["AttentionNeeded"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["AttentionNeeded"].ToString()))
                certificatePolicyStats.AttentionNeeded = doubleValue;
            if (dr["Secured"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["Secured"].ToString()))
                certificatePolicyStats.Secured = doubleValue;

            if (dr["notsupportedPercentage"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["notsupportedPercentage"].ToString()))
                certificatePolicyStats.notsupportedPercentage = doubleValue;
            if (dr["AttentionNeededPercentage"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["AttentionNeededPercentage"].ToString()))
                certificatePolicyStats.AttentionNeededPercentage = doubleValue;
            if (dr["SecuredPercentage"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out doubleValue, dr["SecuredPercentage"].ToString()))
                certificatePolicyStats.SecuredPercentage = doubleValue;

            if (dr["PolicyType"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out intvalue, dr["PolicyType"].ToString()))
            {
                GetCerificateDeploymentTypeForGet(intvalue, objDeploymentTask);
                certificatePolicyStats.CertPolicyType = objDeploymentTask.Type;
                certificatePolicyStats.PolicyTypeString = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(CertificateType), (int)GetTypeString(objDeploymentTask));
                certificatePolicyStats.PolicyType = (int)objDeploymentTask.Type;
                certificatePolicyStats.HttpsConfiguredEnabled = objDeploymentTask.ConfigureHTTPS;
                certificatePolicyStats.ConfiguredEnabled8021x = objDeploymentTask.Configure8021x;
            }
            DateTime datetimeValue;
            if (dr["LastRun"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out datetimeValue, dr["LastRun"].ToString()))
                certificatePolicyStats.LastRunDate = string.Format("{0:G}", datetimeValue);
            
            return certificatePolicyStats;
        }
    }
}
