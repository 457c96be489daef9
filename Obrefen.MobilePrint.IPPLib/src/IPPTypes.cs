namespace Obrefen.MobilePrint.IPPLib
{
    /// <summary>
    /// Error entries go to the error log, everything else to the info log.
    /// </summary>
    public enum LoggingCategory
    {
        Information,
        Error
    }

    /// <summary>
    /// Operation ids of the requests this library sends (RFC 8011).
    /// </summary>
    public enum Operation
    {
        PrintJob = 0x0002
    }

    /// <summary>
    /// Group delimiter tags (RFC 8010 3.5.1).
    /// </summary>
    public enum DelimiterTags : byte
    {
        OperationAttribute = 0x01,
        JobAttribute = 0x02,
        EndOfAttributes = 0x03
    }

    /// <summary>
    /// Value tags written by the attribute builders (RFC 8010 3.5.2); INT_32 is the enum tag.
    /// </summary>
    public enum DataTag : byte
    {
        INTEGER_32 = 0x21,
        BOOLEAN = 0x22,
        INT_32 = 0x23,
        RANGE_OF_INTEGER = 0x33,
        NAME_WITHOUT_LANGUAGE = 0x42,
        URI = 0x45,
        CHARSET = 0x47,
        NATURAL_LANGUAGE = 0x48,
        MIME_MEDIA_TYPE = 0x49
    }
}
