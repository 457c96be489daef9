namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// The values a file share (FileShare: repository, validation server, template pool, fax
    /// server, distribution destination) keeps for its protocol, login credentials and overwrite
    /// policy, as the file share control of the web application lists and stores them. The
    /// protocols take the repository protocol numbers (RepositoryProtocol: FTP 0 to HTTPS 4) and
    /// go on from there; the other lists count from 0 in the order the control shows them.
    /// </summary>
    public enum FileShareProtocols
    {
        FTP = 0,
        NetWare = 1,
        SMB = 2,
        HTTP = 3,
        HTTPS = 4,
        SFTP = 5,
        SMTP = 6
    }

    public enum FileShareLoginCredentials
    {
        Authenticateduser = 0,
        UserLogin = 1,
        SystemLogin = 2,
        NONE = 3
    }

    public enum FileShareLoginCredentialsSource
    {
        NONE = 0,
        DEVICE = 1
    }

    public enum FileShareOverwritePolicies
    {
        Overwrite = 0,
        Append = 1,
        NewDoNotOverwrite = 2,
        AutoGenerate = 3
    }

    /// <summary>The well-known port each file share protocol defaults to.</summary>
    public enum HTTP_Ports
    {
        HTTP = 80,
        HTTPS = 443
    }

    public enum SMB_Ports
    {
        SMB = 139
    }

    public enum FTP_Ports
    {
        FTP = 21
    }

    public enum SFTP_Ports
    {
        SFTP = 22
    }
}
