using System;
using System.ComponentModel.DataAnnotations.Schema;
using Obrefen.CWW.CWWLib;

namespace MimeZo.Models
{
    /// <summary>
    /// A configuration set with ids of each settings section and the owner details copied from its
    /// identity.
    /// </summary>
    public class ConfigurationSet
    {
        /// <summary>
        /// Guid key in the ConfigSetID column; the int ConfigSetID below maps to cs_configsetID, so
        /// the two names differ by column.
        /// </summary>
        [Column("ConfigSetID")]
        public Guid ID { get; set; }
        [Column("IdentityID")]
        public Guid IdentityID { get; set; }
        [Column("AssetID")]
        public Guid AssetID { get; set; }
        [Column("DefaultID")]
        public Guid DefaultID { get; set; }
        [Column("ProtocolID")]
        public Guid ProtocolID { get; set; }
        [Column("ScanServicesID")]
        public Guid ScanServicesID { get; set; }
        [Column("SecurityID")]
        public Guid SecurityID { get; set; }
        [Column("JobAccountingID")]
        public Guid JobAccountingID { get; set; }
        [Column("OtherID")]
        public Guid OtherID { get; set; }
        [Column("cs_configsetID")]
        public int ConfigSetID { get; set; }
        [Column("cs_active")]
        public bool Active { get; set; }
        [Column("cs_types")]
        public int Types { get; set; }
        /// <summary>
        /// Not column-mapped; filled separately when needed.
        /// </summary>
        public Identity Identity { get; set; }
        public Asset Asset { get; set; }
        [Column("cs_Name")]
        public string Name { get; set; }
        [Column("cs_OwnerName")]
        public string Owner { get; set; }
        [Column("cs_OwnerUrl")]
        public string Url { get; set; }
        /// <summary>
        /// Maps to cs_Owner_Email, while Identity uses cs_OwnerEmail; the names are not the same.
        /// </summary>
        [Column("cs_Owner_Email")]
        public string Email { get; set; }
        [Column("cs_OwnerPhone")]
        public string Phone { get; set; }
        [Column("cs_OwnerLocation")]
        public string Location { get; set; }
        /// <summary>
        /// UI selection state only.
        /// </summary>
        public bool IsChecked { get; set; }
        [Column("ConfigsetType")]
        public Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType ConfigsetType { get; set; }
        public bool IsBaseTemplate { get; set; }
        /// <summary>
        /// A new set never starts as a base template.
        /// </summary>
        public ConfigurationSet()
        {
            this.IsBaseTemplate = false;
        }
    }
}
