namespace Obrefen.CWW
{
    /// <summary>
    /// Per-printer results by the names the reset printers results page (its GetIcon and skip
    /// count) uses. Names from the web pages; numbers not among the files, so they start at 100,
    /// clear of the resetPrintersTaskPrinterStatus codes the reset task stores in prts_status.
    /// </summary>
    public enum PrinterStatus
    {
        NotConfigured = 100,
        PingFailed,
        NotSupportedOid,
        WrongIP,
        WrongPort,
        NotValidSerialNumber,
        FailedToSetOIDs,
        SnmpCommunicationFailed,
        NoSupportedOIDs,
        NotEnoughResources,
        UnknownError,
        OtherError,
        PCTEnabled,
        PrinterAlreadySet,
        CommunityStringNotSet
    }
}
