using System;
using System.Collections.Generic;

namespace MimeZo.Models
{
    /// <summary>
    /// Common settings for a policy. Both ID lists start empty, never null, so callers can add to
    /// them right after construction.
    /// </summary>
    public class BasePolicy
    {
        public int BasePolicyID { get; set; }
        public string PolicyName { get; set; }
        public bool Enabled { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime CheckStartTime { get; set; }
        public List<int> PolicyGroupsList { get; set; }
        public List<int> ModelFamilyList { get; set; }
        public DateTime? LastEnforcementStartDate { get; set; }
        public DateTime? LastEnforcementEndDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public string LastUpdateUser { get; set; }
        /// <summary>
        /// Creates the lists here so a new policy always has empty group and model family lists
        /// instead of null.
        /// </summary>
        public BasePolicy()
        {
            PolicyGroupsList = new List<int>();
            ModelFamilyList = new List<int>();
        }
    }
}
