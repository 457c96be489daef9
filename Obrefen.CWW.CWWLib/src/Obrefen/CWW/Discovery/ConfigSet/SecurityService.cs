// SecurityService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class SecurityService
    {
        private readonly Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem _ctorArg2_1;

        private readonly string _ctorArg2_0;

        public SecurityService() { }

        public SecurityService(string p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            _ctorArg2_0 = p0;
            _ctorArg2_1 = p1;
        }

        public Obrefen.CWW.Discovery.ConfigSet.AuditLogService AuditLogService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationServiceManagerService AuthenticationServiceManagerService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationServices AuthenticationServices { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationSrv802_1Service AuthenticationSrv802_1Service { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.CardReaderFirmwareUpdateEnableService CardReaderFirmwareUpdateEnableService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.CloneFileEnableService CloneFileEnableService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DevicePasswordService DevicePasswordService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DigitalCertificateLenService DigitalCertificateLenService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DigitalCertificateService DigitalCertificateService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DisableInstallwizardDisplayService DisableInstallwizardDisplayService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DisablePromptToChngDefaultAdminPswdService DisablePromptToChngDefaultAdminPswdService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EipServiceAccessService EipServiceAccessService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FirmwareUpgradeEnableService FirmwareUpgradeEnableService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.HPFileSystemDefaultService HPFileSystemDefaultService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.HPFileSystemJobOverwriteDefaultService HPFileSystemJobOverwriteDefaultService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.HPPWJobOverwriteService HPPWJobOverwriteService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ImageOverwritePassesService ImageOverwritePassesService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ImageOverwriteService ImageOverwriteService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LockDownSecurityService LockDownSecurityService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ObrefenSecureAccessService ObrefenSecureAccessService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PasswordMinLenService PasswordMinLenService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PasswordResetPolicyService PasswordResetPolicyService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.Personalizationservice Personalizationservice { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrintControlAccessService PrintControlAccessService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterConsoleService PrinterConsoleService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ProximityCardLDAPAuthService ProximityCardLDAPAuthService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RemoteConsolePanel RemoteConsolePanel { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SystemTimeOutService SystemTimeOutService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.UsbService UsbService { get; set; }
    }
}
