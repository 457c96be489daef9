// GENERATED-SKELETON
// SecurityService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class SecurityService
    {
        public SecurityService() { }

        public SecurityService(object p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            throw new NotImplementedException();
        }

        public object AuditLogService { get; set; }

        public object AuthenticationServiceManagerService { get; set; }

        public object AuthenticationServices { get; set; }

        public object AuthenticationSrv802_1Service { get; set; }

        public object CardReaderFirmwareUpdateEnableService { get; set; }

        public object CloneFileEnableService { get; set; }

        public object DevicePasswordService { get; set; }

        public object DigitalCertificateLenService { get; set; }

        public object DigitalCertificateService { get; set; }

        public object DisableInstallwizardDisplayService { get; set; }

        public object DisablePromptToChngDefaultAdminPswdService { get; set; }

        public object EipServiceAccessService { get; set; }

        public object FirmwareUpgradeEnableService { get; set; }

        public object HPFileSystemDefaultService { get; set; }

        public object HPFileSystemJobOverwriteDefaultService { get; set; }

        public object HPPWJobOverwriteService { get; set; }

        public object ImageOverwritePassesService { get; set; }

        public object ImageOverwriteService { get; set; }

        public object LockDownSecurityService { get; set; }

        public object ObrefenSecureAccessService { get; set; }

        public object PasswordMinLenService { get; set; }

        public object PasswordResetPolicyService { get; set; }

        public object Personalizationservice { get; set; }

        public object PrintControlAccessService { get; set; }

        public object PrinterConsoleService { get; set; }

        public object ProximityCardLDAPAuthService { get; set; }

        public object RemoteConsolePanel { get; set; }

        public object SystemTimeOutService { get; set; }

        public object UsbService { get; set; }
    }
}
