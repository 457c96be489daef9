using System.ComponentModel.DataAnnotations;

namespace MimeZo.Models
{
    public class UtilizationStatistics
    {
        /// <summary>
        /// The target is free text, not a number, so no numeric check applies here.
        /// </summary>
        public bool TargetVolumeEnabled { get; set; }
        [Display(Name = "Target Volume (per month) ")]
        public string TargetVolume { get; set; }
    }
}
