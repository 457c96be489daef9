namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    using System;

    /// <summary>Defines the required members for a scan template setting object.</summary>
    public interface IScanTemplateBase
    {
        /// <summary>Gets or sets the scan template id.</summary>
        Guid ScanTemplateID { get; set; }

        /// <summary>Gets or sets the name of the template.</summary>
        string TemplateName { get; set; }

        /// <summary>Gets or sets the template owner.</summary>
        string TemplateOwner { get; set; }

        /// <summary>Gets or sets the template comment.</summary>
        string TemplateComment { get; set; }

        /// <summary>Gets or sets the LocalEnabled.</summary>
        bool LocalEnabled { get; set; }

        /// <summary>Gets or sets whether or not to write the local template pool to devices.</summary>
        bool WriteTemplatePoolToDevices { get; set; }

        /// <summary>Gets or sets the suppress job log enabled.</summary>
        bool SuppressJobLogEnabled { get; set; }

        /// <summary>Gets or sets the suppress job log value.</summary>
        bool SuppressJobLogValue { get; set; }

        /// <summary>Gets or sets the confirmation sheet enabled.</summary>
        bool ConfirmationSheetEnabled { get; set; }

        /// <summary>Gets or sets the confirmation sheet value.</summary>
        int ConfirmationSheetValue { get; set; }

        /// <summary>Gets or sets the attachment type enabled.</summary>
        bool AttachmentTypeEnabled { get; set; }

        /// <summary>Gets or sets the attachment type value.</summary>
        int AttachmentTypeValue { get; set; }

        /// <summary>Gets or sets the destination option.</summary>
        int DestinationOption { get; set; }

        /// <summary>Gets or sets the file destination.</summary>
        int FileDestination { get; set; }

        /// <summary>Gets or sets the filing policy.</summary>
        int FilingPolicy { get; set; }

        /// <summary>Gets or sets the scanning default id to determine which ScanningDefaults to apply.</summary>
        Guid ScanningDefaultID { get; set; }

        /// <summary>Gets or sets the template poolID to determine which TemplatePool to apply.</summary>
        Guid TemplatePoolID { get; set; }

        /// <summary>Gets or sets the refresh start time enabled.</summary>
        bool RefreshStartTimeEnabled { get; set; }

        /// <summary>Gets or sets the refresh start time value.</summary>
        bool RefreshStartTimeValue { get; set; }
    }
}
