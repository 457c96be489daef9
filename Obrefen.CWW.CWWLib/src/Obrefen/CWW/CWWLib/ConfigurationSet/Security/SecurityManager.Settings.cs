using System;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// The SecurityManager update methods AdminAccess, SystemTimeOut, DiskOverwrite (their SaveToDevice) and
    /// SelfSignedCertificate call, which were not among the files; in the form of USBPortSecurityUpdateDevice:
    /// each enabled setting is put on the device service it is read from in LoadFromDevice, then every service
    /// touched is checked (bCompCheck) or applied once; bConfigset is not used, as in USBPortSecurityUpdateDevice.
    /// </summary>
    public partial class SecurityManager
    {
        /// <summary>
        /// bUserAccessModeOnly (the certificate provisioning run) sends only the admin/user access mode; otherwise
        /// the admin user name and codeword (when given) and the password policies go too.
        /// </summary>
        public static ConfigSetResults AdminAccessUpdateDevice(AdminAccess adminAccess, ref SecurityService securityService, bool bConfigset, bool bCompCheck, bool bUserAccessModeOnly)
        {
            ConfigSetResults results = new ConfigSetResults();
            bool password = false, reset = false, prompt = false, minLength = false;

            if (adminAccess.UserAccessMode >= 0)
            {
                securityService.DevicePasswordService.DevAdminUserAccessMode = adminAccess.UserAccessMode;
                password = true;
            }
            if (!bUserAccessModeOnly)
            {
                if (!String.IsNullOrEmpty(adminAccess.AdminCodeword))
                {
                    if (!String.IsNullOrEmpty(adminAccess.AdminUserName))
                        securityService.DevicePasswordService.UserName = adminAccess.AdminUserName;
                    securityService.DevicePasswordService.Password = adminAccess.AdminCodeword;
                    password = true;
                }
                if (adminAccess.PassResetEnabled)
                {
                    securityService.PasswordResetPolicyService.PasswordResetIsEnabled = adminAccess.PassResetValue;
                    reset = true;
                }
                if (adminAccess.DisablePromptToChangeDefaultAdminEnabled)
                {
                    securityService.DisablePromptToChngDefaultAdminPswdService.DisablePromptToChngDfltAdminPswd = adminAccess.DisablePromptToChangeDefaultAdminValue;
                    prompt = true;
                }
                if (adminAccess.MinPasswordLengthEnabled)
                {
                    securityService.PasswordMinLenService.PasswordMinLength = adminAccess.MinPasswordLengthValue;
                    minLength = true;
                }
            }

            try
            {
                if (password) results.Add(bCompCheck ? securityService.DevicePasswordService.CheckCompliance() : securityService.DevicePasswordService.Apply());
                if (reset) results.Add(bCompCheck ? securityService.PasswordResetPolicyService.CheckCompliance() : securityService.PasswordResetPolicyService.Apply());
                if (prompt) results.Add(bCompCheck ? securityService.DisablePromptToChngDefaultAdminPswdService.CheckCompliance() : securityService.DisablePromptToChngDefaultAdminPswdService.Apply());
                if (minLength) results.Add(bCompCheck ? securityService.PasswordMinLenService.CheckCompliance() : securityService.PasswordMinLenService.Apply());
            }
            catch (ArgumentException argEx)
            {
                ErrorLog.getInstance().logError("SecurityManager.AdminAccessUpdateDevice", argEx);
            }
            catch (NotSupportedException notSup)
            {
                ErrorLog.getInstance().logError("SecurityManager.AdminAccessUpdateDevice", notSup);
            }
            return results;
        }

        /// <summary>The touch timeout goes to the device in seconds (minutes * 60 + seconds), as LoadFromDevice splits it.</summary>
        public static ConfigSetResults SystemTimeOutUpdateDevice(SystemTimeOutBase systemTimeOut, ref SecurityService securityService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults results = new ConfigSetResults();
            SystemTimeOutService service = securityService.SystemTimeOutService;
            bool update = false;

            if (systemTimeOut.WebSystemTimeOutEnabled)
            {
                service.WebSystemTimeOutMinutes = systemTimeOut.WebSystemTimeOutValue;
                update = true;
            }
            if (systemTimeOut.TouchUserTimeOutEnabled)
            {
                service.TouchSystemTimeOutSeconds = systemTimeOut.TouchUserTimeOutValueMinutes * 60 + systemTimeOut.TouchUserTimeOutValueSeconds;
                update = true;
            }
            if (systemTimeOut.WarningScreenEnabled)
            {
                service.TouchSystemWarning = systemTimeOut.WarningScreenValue;
                update = true;
            }
            if (systemTimeOut.AutoResumeEnabled)
            {
                service.AutoResumeEnabled = systemTimeOut.AutoResumeValue;
                update = true;
            }
            if (systemTimeOut.AutoResumeTimeOutEnabled)
            {
                service.AutoResumeTimeOutSeconds = systemTimeOut.AutoResumeTimeOutValueSeconds;
                update = true;
            }

            try
            {
                if (update)
                    results.Add(bCompCheck ? service.CheckCompliance() : service.Apply());
            }
            catch (ArgumentException argEx)
            {
                ErrorLog.getInstance().logError("SecurityManager.SystemTimeOutUpdateDevice", argEx);
            }
            catch (NotSupportedException notSup)
            {
                ErrorLog.getInstance().logError("SecurityManager.SystemTimeOutUpdateDevice", notSup);
            }
            return results;
        }

        /// <summary>
        /// The image overwrite schedule (DiskTimeValue "HH:mm"), the overwrite passes and the file-system erase modes and
        /// job codeword. printerID and skipNonCompliantSettings keep the form of the scored update methods; no disk
        /// overwrite setting has a compliance score, so every enabled setting is sent.
        /// </summary>
        public static ConfigSetResults DiskOverwriteUpdateDevice(DiskOverwrite diskOverwrite, ref SecurityService securityService, bool bConfigset, bool bCompCheck, int printerID = -1, bool? skipNonCompliantSettings = null)
        {
            ConfigSetResults results = new ConfigSetResults();
            ImageOverwriteService image = securityService.ImageOverwriteService;
            bool imageUpdate = false, passes = false, diskErase = false, jobErase = false, jobCodeword = false;

            if (diskOverwrite.FullOverwriteEnableEnabled) { image.FullOverwriteEnable = diskOverwrite.FullOverwriteEnableValue; imageUpdate = true; }
            if (diskOverwrite.StandardOverwriteEnableEnabled) { image.StandardOverwriteEnable = diskOverwrite.StandardOverwriteEnableValue; imageUpdate = true; }
            if (diskOverwrite.ImmediateOverwriteEnableEnabled) { image.ImmediateOverwriteEnable = diskOverwrite.ImmediateOverwriteEnableValue; imageUpdate = true; }
            if (diskOverwrite.FrequencyTypeEnabled) { image.Frequency = diskOverwrite.FrequencyTypeValue; imageUpdate = true; }
            if (diskOverwrite.DiskTimeEnabled && !String.IsNullOrEmpty(diskOverwrite.DiskTimeValue))
            {
                string[] time = diskOverwrite.DiskTimeValue.Split(':');
                image.ScheduledTime = new ScheduledTime { Hour = Convert.ToInt32(time[0]), Minute = time.Length > 1 ? Convert.ToInt32(time[1]) : 0 };
                imageUpdate = true;
            }
            if (diskOverwrite.DayOfWeekEnabled) { image.DayOfWeek = diskOverwrite.DayOfWeekValue; imageUpdate = true; }
            if (diskOverwrite.DayOfMonthEnabled) { image.DayOfMonth = diskOverwrite.DayOfMonthValue; imageUpdate = true; }
            if (diskOverwrite.ConfirmationReportEnabled) { image.ConfirmationReport = diskOverwrite.ConfirmationReportValue; imageUpdate = true; }
            if (diskOverwrite.NonschedJobOverwritePassEnabled) { securityService.ImageOverwritePassesService.ImmediateOverwritePasses = diskOverwrite.NonschedJobOverwritePassValue; passes = true; }
            if (diskOverwrite.SchedJobOverwritePassEnabled) { securityService.ImageOverwritePassesService.JobDataRemovalOverwritePasses = diskOverwrite.SchedJobOverwritePassValue; passes = true; }
            if (diskOverwrite.ImmediateDiskOverWriteEnabled) { securityService.HPFileSystemDefaultService.SecureFileEraseMode = diskOverwrite.ImmediateDiskOverWriteValue; diskErase = true; }
            if (diskOverwrite.ImmediateJobOverWriteEnabled) { securityService.HPFileSystemJobOverwriteDefaultService.SecureFileEraseMode = diskOverwrite.ImmediateJobOverWriteValue; jobErase = true; }
            if (diskOverwrite.JobFileSystemCWIsSet && !String.IsNullOrEmpty(diskOverwrite.JobFileSystemCWValue))
            {
                securityService.HPPWJobOverwriteService.CurrentCW = diskOverwrite.JobFileSystemCWValue;
                jobCodeword = true;
            }

            try
            {
                if (imageUpdate) results.Add(bCompCheck ? image.CheckCompliance() : image.Apply());
                if (passes) results.Add(bCompCheck ? securityService.ImageOverwritePassesService.CheckCompliance() : securityService.ImageOverwritePassesService.Apply());
                if (diskErase) results.Add(bCompCheck ? securityService.HPFileSystemDefaultService.CheckCompliance() : securityService.HPFileSystemDefaultService.Apply());
                if (jobErase) results.Add(bCompCheck ? securityService.HPFileSystemJobOverwriteDefaultService.CheckCompliance() : securityService.HPFileSystemJobOverwriteDefaultService.Apply());
                if (jobCodeword) results.Add(bCompCheck ? securityService.HPPWJobOverwriteService.CheckCompliance() : securityService.HPPWJobOverwriteService.Apply());
            }
            catch (ArgumentException argEx)
            {
                ErrorLog.getInstance().logError("SecurityManager.DiskOverwriteUpdateDevice", argEx);
            }
            catch (NotSupportedException notSup)
            {
                ErrorLog.getInstance().logError("SecurityManager.DiskOverwriteUpdateDevice", notSup);
            }
            return results;
        }
    }
}
