using System;
using System.Linq;

namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// Entities that represent a  Firmware/NIC file found on the CWM server.
    /// </summary>
    public class FileRepository
    {
        // Maps to DB.
        public Int32 FileID { get; set; }  // The Unique ID associated with the file.
        public DateTime FileUploadedDate { get; set; } // Date the file was Uploaded to the system.
        /// <summary>
        /// Always worked out from the server's current local offset in milliseconds, e.g. UTC+5:30
        /// gives 19800000; the setter does nothing so binding or deserializing won't fail.
        /// </summary>
        public Int32 UtcOffset
        {
            get { return (Int32)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalMilliseconds; }
            set { }
        } 
        public Int32 ManufacturerId { get; set; } // ID of Manufacturer associated with file.
        public String ManufacturerName { get; set; }
        // printer model of firmware and attached nic card (if applicable).
        public String PrinterModel { get; set; }
        public String PrinterModelContains { get; set; }
        public String NICardModel { get; set; }  // NIC card model associated to nic firmware package
        public Boolean IsExactModel { get; set; }   // Is NIC exact to the printer.
        public Boolean IsQualified  { get; set; }  // Is the file fit for upgrade.

        public String FileName      { get; set; }  // file name.
        public String FileSize      { get; set; }   // Size of file.
        public String FilePath      { get; set; }  // Server side path of file after uploaded.
        public String AttachedFileName { get; set; } // Client side path of file before uploaded. 
        public String Description   { get; set; }  // user give description for this file.

        public Int32 UpgradeMethod { get; set; } // "Bootable" or "d" method
        public String UpgradeSite { get; set; }  // "h" method only.

        public bool IsChecked { get; set; }  // is checked for deletion.
        public String FileSubDirectory  
        {
            // Derrived from last dorectory name of FilePath.
            get {
                if (String.IsNullOrEmpty(FilePath))
                    return String.Empty;
                else
            return FilePath.Substring(FilePath.LastIndexOf("\\") + 1);
        } }
        public String ContentId { get; set; }  // Content ID associated with the file.
        public Int32 FileType { get; set; }   // Type of file i.e. Embedded or NIC
        public String FileVersion { get; set; }  // file version.
        
        /// <summary>
        /// Null until the file has been downloaded.
        /// </summary>
        public DateTime? FileDownLoadedDate { get; set; }
        
    }
}
