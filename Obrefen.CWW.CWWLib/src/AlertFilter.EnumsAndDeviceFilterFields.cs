namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Each enum value is pinned to an explicit number. Renumbering changes any value that has been
    /// persisted or compared as an int.
    /// </summary>
    public enum ADTestResult { NotActiveDirectory = 0, AccessDenied = 1, Verified = 2, Bad = NotActiveDirectory, Good = Verified,
        // the names the Active Directory import page uses: the server is no directory, or refuses the connection
        ERROR = NotActiveDirectory, CONN_ERROR = AccessDenied,
        // the directory answers but is outside this domain (field mapping control; name from the web pages, number not among the files)
        External = 3
 };
    public enum CustomerImportStatus { Unknown = 0, InProgress = 1, Failed = 2, Successful = 3, SuccessfulWithErrors = 4, NoFilesFound = 5,
        // the same states under the names the import schedulers and the user manager use
        Processing = InProgress, Error = Failed, Imported = Successful, Completed = Successful, CompletedWithErrors = SuccessfulWithErrors, NoneFound = NoFilesFound };
    public enum ChargebackPriceType { Mono = 0, Color = 1, Black = Mono };

    /// <summary>
    /// A device filter field and whether it is included.
    /// </summary>
    public struct DeviceFilterFields
    {
        /// <summary>
        /// Public fields on a struct: copies are independent, so changing a copy does not change
        /// the original.
        /// </summary>
        public string fieldName;
        public bool include;
    }
}
