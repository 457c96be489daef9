namespace MimeZo.Services.API.Client.Constants
{
    /// <summary>
    /// The members have explicit values starting at 1, which keeps the stored or transmitted
    /// numbers stable when members are reordered. The value 0 is not defined.
    /// </summary>
    public enum LogSource
    {
        FirmwareVerbose = 1,
        ImportVerbose = 2,
        PasswordPolicyVerbose = 3,
        CertificateVerbose = 4,
        SecurityPolicyVerbose = 5,
        SuppliesVerbose = 6,
        MetersVerbose = 7,
        DRAVerbose = 8,
        RemoteCommandVerbose = 9,
        EIPConfigurationVerbose = 10,
        SedonaInfoVerbose = 11,
        // The sources the core library (CWWLib) logs under.
        CWW = 12,
        Core = 13,
        COMPONENT = 14,
        Schedule = 15,
        ImportManager = 16,
        PrinterUpgrade = 17,
        FIRMWARE_UPGRADE = 18,
        FIRMWARE_UPGRADE_SEND = 19,
        CWWLIBFWUpgradeMASSbot = 20,
        PASSWORD_POLICY = 21,
        MDTRIP = 22,
        OBREFEN_SERVICES_MANAGER = 23,
        CertManager = 24,
        CertificateManagement = 25,
        CertificateManagementService = 26,
        VERBOSE_LOGGING = 27
    }
}
