using System;

namespace MimeZo.Models
{
    /// <summary>
    /// Uploaded firmware file summary. FileSize is text meant for display.
    /// </summary>
    public class UpgradeFile
    {
        public int FileId { get; set; }
        public string FileName { get; set; }
        public string Model { get; set; }
        public bool ExactModel { get; set; }
        public DateTime DateUploaded { get; set; }
        public string FileSize { get; set; }
        public bool FileQualified { get; set; }
    }
}
