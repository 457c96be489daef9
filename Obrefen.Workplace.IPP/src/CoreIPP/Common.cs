using Obrefen.Workplace.IPP.Interfaces;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    ///  This is a little trick used to speed up the switch format for the Operations.  This is a core table of all the IPP operations
    ///  defined in "IPP/1.1: Encoding and Transport" (RFC 2910).
    /// </summary>
    public enum Operation
    {
        // IPP/1.1: Encoding and Transport (RFC 2910) - Core Required operations 
        PrintJob = 0x02,
        // Print-URI - not used - requires access to where the URI is
        PrintUri = 0x03,
        ValidateJob = 0x04,
        CreateJob = 0x05,
        SendDocument = 0x06,
        // Send-URI - not used - requires access to where the URI is
        SendUri = 0x07,
        CancelJob = 0x08,
        GetJobAttributes = 0x09,
        GetJobs = 0x0a,
        GetPrinterAttributes = 0x0b,
        HoldJob = 0x0c,
        ReleaseJob = 0x0d,
        RestartJob = 0x0e,
        PauseJob = 0x10,
        ResumeJob = 0x11,
        PurgeJobs = 0x12,     // v1.0 was Purge-Jobs - 1.1 is Purge-Printer
        CancelMyJobs = 0x39,
        CloseJob = 0x3b,
        IdentifyPrinter = 0x3c,
        CUPSGetPrinters = 0x4002,
    }

    /// <summary>
    ///  These are the simplified job states.  Matches jobStateTypeCode in 4.3.7.1 - JobState in  "IPP/1.1: Encoding and Transport" (RFC 2910).
    /// </summary>
    internal static class JobStateCode
    {
        public const short Pending = 3;
        public const short PendingHeld = 4;
        public const short Processing = 5;
        public const short ProcessingStopped = 6;
        public const short Canceled = 7;
        public const short Aborted = 8;
        public const short Completed = 9;
    }

    /// <summary>
    ///  StatusCode.
    /// </summary>
    internal enum StatusCode
    {
        OK = 0x0000,
        OK_IgnoredSubAttributes = 0x0001,
        OK_ConfictingAttributes = 0x0002,
        ClientErrorBadRequest = 0x0400,
        ClientErrorForbidden = 0x0401,
        ClientErrorNotAuthenticated = 0x0402,
        ClientErrorNotAuthorized = 0x0403,
        ClientErrorNotPosssible = 0x0404,
        ClientErrorTimeout = 0x0405,
        ClientErrorNotFound = 0x0406,
        ClientErrorGone = 0x0407,
        ClientErrorReqEntityTooLarge = 0x0408,
        ClientErrorDocumentFormatNotSupported = 0x040A,
        ClientErrorAttrValuesNotSupported = 0x040B,
        ServerErrorInternalError = 0x0500, // generic server error code for an internal error
        ServerErrorOperationNotSupported = 0x0501,
        ServerErrorServiceUnavailable = 0x0502,
        ServerErrorVersionNotSupported = 0x0503,
        ServerErrorDeviceError = 0x0504,
        ServerErrorTemporaryError = 0x0505,
        ServerErrorNotAcceptingJobs = 0x0506,
        ServerErrorBusy = 0x0507,
        ServerErrorJobCanceled = 0x0508,
        ServerErrorMultipleDocumentJobsNotSupported  = 0x0509,
    }

    internal enum AttributeDelimiter
    {
        OperationAttributesTag = 0x01,
        JobAttributesTag = 0x02,
        EndOfAttributesTag = 0x03,
        PrinterAttributesTag = 0x04,
        UnsupportedAttributesTag = 0x05,
    }

    /// <summary>
    ///  These are defined in section 3.5.2 of "IPP/1.1: Encoding and Transport" (RFC 2910).
    /// </summary>
    public enum AttributeType
    {
        UnsupportedTag = 0x10,
        Integer = 0x21,
        Boolean = 0x22,
        Enum = 0x23,
        OctetString = 0x30,
        DateTime = 0x31,
        Resolution = 0x32,
        IntegerRange = 0x33,
        Collection = 0x34,
        TextWithLanguage = 0x35,
        NameWithLanguage = 0x36,
        EndCollection = 0x37,
        TextWithoutLanguage = 0x41,
        NameWithoutLanguage = 0x42,
        Keyword = 0x44,
        Uri = 0x45,
        UriScheme = 0x46,
        Charset = 0x47,
        NaturalLanguage = 0x48,
        MimeMediaType = 0x49,
        NewCollectionMember = 0x4A,
        // Names the attribute builders use for the same tags.
        UnknownAttributeType = OctetString,
        BEGIN_COLLECTION = Collection,
        END_COLLECTION = EndCollection,
        MemberAttrName = NewCollectionMember
    }
}
