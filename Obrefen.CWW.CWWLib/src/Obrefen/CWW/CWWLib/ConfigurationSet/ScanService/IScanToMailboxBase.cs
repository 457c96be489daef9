namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    using System;

    /// <summary>Defines the required members of a scan to mailbox object.</summary>
    public interface IScanToMailboxBase
    {
        /// <summary>Gets or sets the scan to mailbox id.</summary>
        Guid ScanToMailboxID { get; set; }

        /// <summary>Gets or sets the ScanToMailboxEnabled.</summary>
        bool ScanToMailboxEnabled { get; set; }

        /// <summary>Gets or sets the ScanToMailboxValue.</summary>
        bool ScanToMailboxValue { get; set; }

        /// <summary>Gets or sets the delete default public folder files enabled.</summary>
        bool DeleteDefaultPublicFolderFilesEnabled { get; set; }

        /// <summary>Gets or sets the delete default public folder files older than value.</summary>
        int DeleteDefaultPublicFolderFilesOlderThanValue { get; set; }

        /// <summary>Gets or sets the delete default public folder files older than uom.</summary>
        int DeleteDefaultPublicFolderFilesOlderThanUom { get; set; }

        /// <summary>Gets or sets the delete created folder files enabled.</summary>
        bool DeleteCreatedFolderFilesEnabled { get; set; }

        /// <summary>Gets or sets the delete created folder files older than value.</summary>
        int DeleteCreatedFolderFilesOlderThanValue { get; set; }

        /// <summary>Gets or sets the delete created folder files older than uom.</summary>
        int DeleteCreatedFolderFilesOlderThanUom { get; set; }

        /// <summary>Gets or sets the folder files cleanup time enabled.</summary>
        bool FolderFilesCleanupTimeEnabled { get; set; }

        /// <summary>Gets or sets the folder files cleanup time selection.</summary>
        int FolderFilesCleanupTimeSelection { get; set; }

        /// <summary>Gets or sets the folder files cleanup time daily value.</summary>
        DateTime FolderFilesCleanupTimeDailyValue { get; set; }

        /// <summary>Gets or sets the allow scanning to default public folder enabled.</summary>
        bool AllowScanningToDefaultPublicFolderEnabled { get; set; }

        /// <summary>Gets or sets if allow scanning to default public folder value.</summary>
        bool AllowScanningToDefaultPublicFolderValue { get; set; }

        /// <summary>Gets or sets the require per job codeword public folder enabled.</summary>
        bool RequirePerJobCodewordPublicFolderEnabled { get; set; }

        /// <summary>Gets or sets the require per job codeword public folder value.</summary>
        bool RequirePerJobCodewordPublicFolderValue { get; set; }

        /// <summary>Gets or sets the allow additional folder creation enabled.</summary>
        bool AllowAdditionalFolderCreationEnabled { get; set; }

        /// <summary>Gets or sets the allow additional folder creation value.</summary>
        bool AllowAdditionalFolderCreationValue { get; set; }

        /// <summary>Gets or sets the require codeword for folder creation enabled.</summary>
        bool RequireCodewordForFolderCreationEnabled { get; set; }

        /// <summary>Gets or sets the require codeword for folder creation value.</summary>
        bool RequireCodewordForFolderCreationValue { get; set; }

        /// <summary>Gets or sets the codeword prompt for scan to private folder enabled.</summary>
        bool CodewordPromptForScanToPrivateFolderEnabled { get; set; }

        /// <summary>Gets or sets the codeword prompt for scan to private folder value.</summary>
        bool CodewordPromptForScanToPrivateFolderValue { get; set; }

        /// <summary>Gets or sets the job log data file access enabled.</summary>
        bool JobLogDataFileAccessEnabled { get; set; }

        /// <summary>Gets or sets the job log data file access value.</summary>
        bool JobLogDataFileAccessValue { get; set; }

        /// <summary>Gets or sets the view mailboxes scan tab enabled.</summary>
        bool ViewMailboxesScanTabEnabled { get; set; }

        /// <summary>Gets or sets the view mailboxes scan tab value.</summary>
        bool ViewMailboxesScanTabValue { get; set; }

        /// <summary>Gets or sets the minimum codeword length enable.</summary>
        bool MinimumCodewordLengthEnable { get; set; }

        /// <summary>Gets or sets the minimum codeword length value.</summary>
        int MinimumCodewordLengthValue { get; set; }

        /// <summary>Gets or sets the maximum codeword length enable.</summary>
        bool MaximumCodewordLengthEnable { get; set; }

        /// <summary>Gets or sets the maximum codeword length value.</summary>
        int MaximumCodewordLengthValue { get; set; }

        /// <summary>Gets or sets the contain numbers enable.</summary>
        bool ContainNumbersEnable { get; set; }

        /// <summary>Gets or sets the contain numbers value.</summary>
        bool ContainNumbersValue { get; set; }

        /// <summary>Gets or sets the contain non-alpha-numeric enable.</summary>
        bool ContainNonAlphaNumericEnable { get; set; }

        /// <summary>Gets or sets the contain non-alpha-numeric value.</summary>
        bool ContainNonAlphaNumericValue { get; set; }

        /// <summary>Gets or sets the contain uppercase enable.</summary>
        bool ContainUppercaseEnable { get; set; }

        /// <summary>Gets or sets the contain uppercase value.</summary>
        bool ContainUppercaseValue { get; set; }

        /// <summary>Gets or sets the contain lowercase enable.</summary>
        bool ContainLowercaseEnable { get; set; }

        /// <summary>Gets or sets the contain lowercase value.</summary>
        bool ContainLowercaseValue { get; set; }

        /// <summary>Gets or sets the print from mailbox enable.</summary>
        bool PrintFromMailboxEnable { get; set; }

        /// <summary>Gets or sets the print from mailbox value.</summary>
        bool PrintFromMailboxValue { get; set; }
    }
}
