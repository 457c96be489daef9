namespace Obrefen.Workplace.PrintUtil
{
    /// <summary>
    /// Result codes for print operations; None (0) means no error.
    /// </summary>
    public enum PrintUtilStatusCodes
    {
        None = 0,
        InvalidDefinitionFile = 1,
        InvalidMetadataFile = 2,
        PrinterCreationFailed = 3,
        PortMonitorRenameFailed = 4,
        AccessDenied = 5,
        NotSupported = 6,
        PrinterRenameFailed = 7,
        PackageExecutionFailed=8,
        InitFailed=9
    }
}
