using System;
using Obrefen.DeviceManagement.Data.MobilePrinting;

namespace Obrefen.DeviceManagement.Entities.MobilePrinting
{
    /// <summary>
    /// Global mobile printing settings; the constructor sets the defaults for a record not yet
    /// stored.
    /// </summary>
    public class MobilePrintAdmin : IMobilePrintAdmin
    {
        public bool IsNew { get; set; }
        public Guid MobilePrintAdminID { get; set; }
        public bool IsMobilePrintEnabled { get; set; }
        public int OnUnknownEmail { get; set; }

        /// <summary>
        /// Typed view over the stored OnUnknownEmail integer.
        /// </summary>
        public OnUnknownEmail OnUnknownEmailType
        {            
            get { 
                    // Zero or negative values are stored back as 0 before casting, so reading can
                    // change the stored field.
                    if (OnUnknownEmail <= 0) { OnUnknownEmail = 0;}
                    return (MobilePrinting.OnUnknownEmail)(OnUnknownEmail); 
                }
            set {
                    OnUnknownEmail = (int)(value); 
                }
        }

        public bool ChallengeNonEIPForUser { get; set; }
        public bool SetMobilePrintEnabledForUser { get; set; }
        public bool AdminEmailAddressEnabled { get; set; }
        public string AdminEmailAddressValue { get; set; }
        public bool AutomaticPruningConfigured { get; set; }
        public int DataToKeepDays { get; set; }
        public int DataToKeepHours { get; set; }
        public DateTime NextScheduledTime { get; set; }

        public MobilePrintAdmin()
        {
            IsMobilePrintEnabled = false;
            // New settings start with OnUnknownEmail 1, not 0.
            OnUnknownEmail = 1;
            ChallengeNonEIPForUser = false;
            SetMobilePrintEnabledForUser = false;
            AdminEmailAddressEnabled = false;
            AdminEmailAddressValue = "";
        }
    }
}
