using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Obrefen.CWW.CWWLib;

namespace MimeZo.Models
{
    /// <summary>
    /// Identity settings of a configuration set; Column names map properties to table columns,
    /// mostly with the cs_ prefix.
    /// </summary>
    public class Identity
    {
        [Column("IsEnabled")]
        public bool IsEnabled { get; set; }

        [Column("IdentityID")]
        public Guid IdentityID { get; set; }

        [Column("cs_Name")]
        public string Name { get; set; }

        [Column("cs_OwnerName")]
        public string OwnerName { get; set; }

        [Column("cs_OwnerUrl")]
        public string OwnerUrl { get; set; }

        /// <summary>
        /// Validation applies only when MVC or validator runs, not on plain assignment.
        /// </summary>
        [Column("cs_OwnerEmail")]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        public string OwnerEmail { get; set; }

        [Column("cs_OwnerLocation")]
        public string OwnerLocation { get; set; }

        [Column("cs_OwnerPhone")]
        public string OwnerPhone { get; set; }

        [Column("cs_Comment")]
        public string OwnerComment { get; set; }

        /// <summary>
        /// Creation date kept as a string, so sorting and comparing are textual.
        /// </summary>
        [Column("CreateDate")]
        public string CreatedDate { get; set; }

        [Column("ConfigsetID")]
        public Guid ConfigsetID { get; set; }

        [Column("ConfigsetType")]
        public Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType ConfigsetType { get; set; }

    }
   
}
