using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace MimeZo.Models
{
    /// <summary>
    /// Uploaded or downloaded firmware file entry, with the posted files bound from the upload
    /// form.
    /// </summary>
    public class FileRepository
    {
        [Key]
        public int FileID { get; set; }
        public DateTime FileUploadedDate { get; set; }
        /// <summary>
        /// Server's local UTC offset in milliseconds, read at call time. For UTC-5 it is -18000000.
        /// </summary>
        public int UtcOffset
        {
            get
            {
                return (int)(TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalMilliseconds);
            }
            set { }
        }
        public int ManufacturerId { get; set; }
        public string ManufacturerName { get; set; }
        public string PrinterModel { get; set; }
        public string PrinterModelContains { get; set; }
        public string NICardModel { get; set; }
        public bool IsExactModel { get; set; }
        /// <summary>
        /// When set to true models will be not be limited to models selected in account dashboard and 
        /// it will be available globally
        /// </summary>
        public bool IsQualified { get; set; }
        public string FileName { get; set; }
        public string FileSize { get; set; }
        public string FilePath { get; set; }
        public string AttachedFileName { get; set; }
        public string Description { get; set; }
        public int UpgradeMethod { get; set; }
        public string UpgradeSite { get; set; }

        public HttpPostedFileBase FirmwareFile { get; set; }
        public HttpPostedFileBase AttachmentFile { get; set; }

        public bool IsChecked { get; set; }
        /// <summary>
        /// Last segment after the final backslash. "D:\repo\abc" gives "abc". A path with no
        /// backslash is returned whole, because LastIndexOf returns -1.
        /// </summary>
        public string FileSubDirectory
        {
            
            get
            {
                if (string.IsNullOrEmpty(FilePath))
                    return string.Empty;
                else
                    return FilePath.Substring(FilePath.LastIndexOf(@"\") + 1);
            }
        }

        public string ContentId { get; set; }
        public int FileType { get; set; }
        public string FileVersion { get; set; }
        public DateTime? FileDownLoadedDate { get; set; }


    }
}
