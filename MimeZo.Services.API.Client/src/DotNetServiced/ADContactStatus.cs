namespace MimeZo.Services.API.Client.DotNetServiced
{
    /// <summary>
    /// Values start at 1, so a default zero is not OK and means no status was set.
    /// </summary>
    public enum ADContactStatus
    {
        OK = 1,
        CommError = 2,
        AccessDenied = 3,
        Success = OK,
        CanNotFindActiveDirectoryPartner = 4,
        InvalidArgument = 5
    }
}
