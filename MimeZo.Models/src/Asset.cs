using Obrefen.CWW.CWWLib;
using System;

namespace MimeZo.Models
{
    /// <summary>
    /// Links an asset to its related records by Guid; only printer info and utilisation statistics
    /// are held as objects.
    /// </summary>
    public class Asset
    {
        public Guid AssetID { get; set; }
        public Guid CustomPropertiesID { get; set; }
        public Guid PrinterInfoID { get; set; }
        public Guid UserStatisticID { get; set; }
        public Guid EIPID { get; set; }
        public Guid PrintControlsID { get; set; }
        public Guid ApeosID { get; set; }
        /// <summary>
        /// May be unset even when PrinterInfoID has a value.
        /// </summary>
        public PrinterInfo PrinterInfo { get; set; } 
        public UtilizationStatistics UtilizationStatistics { get; set; }
    }
}
