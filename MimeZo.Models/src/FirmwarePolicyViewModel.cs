using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace MimeZo.Models
{
    /// <summary>
    /// The constructor fills every collection except PolicyAuditCheckList, which stays null until
    /// it is assigned.
    /// </summary>
    public class FirmwarePolicyViewModel
    {
        public FirmwarePolicyViewModel()
        {
            FirmwarePolicy = new FirmwarePolicy();
            PolicyFileList = new List<MultiHopFiles>();
            PolicyGroupsList = new List<int>();
            Printers = new List<Printer>();
            ModelFamilyList = new List<int>();
        }

        public FirmwarePolicy FirmwarePolicy { get; set; }
        public List<MultiHopFiles> PolicyFileList { get; set; }
        public IList<AuditCheck> PolicyAuditCheckList { get; set; }
        public List<int> PolicyGroupsList { get; set; }
        public List<Printer> Printers { get; set; }
        public List<int> ModelFamilyList { get; set; }
    }

    /// <summary>
    /// Join row between a policy and a group. The Column names map to the table's columns.
    /// </summary>
    public class PolicyGroups
    {
        [Column("PolicyGroupsId")]
        public int PolicyGroupsId { get; set; }
        [Column("PrinterUpgradeFirmwarePolicyId")]
        public int PrinterUpgradeFirmwarePolicyId { get; set; }
        [Column("GroupId")]
        public int GroupId { get; set; }
    }
}
