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
    }
}
