/*
 * Carries a set of optional changes to a user's availability flags. Each flag is a pair: an
 * Enabled switch saying whether the update function should apply it, and a Value to apply. Every
 * switch starts false, so a new instance requests no change until a caller turns on the flags it
 * wants to set. Pairs are independent, so one flag can be changed while the others stay as they
 * are.
 */
namespace Obrefen.DeviceManagement.Entities.Users
{
    public class Availability
    {
        /// <summary>
        /// Explicitly false so that only flags a caller opts into are touched.
        /// </summary>
        private bool _UserEnableEnabled = false;
        /// <summary>
        /// true if the user's UserEnable value should be updated by the 
        /// update function.
        /// </summary>
        public bool UserEnableEnabled
        {
            get { return _UserEnableEnabled; }
            set { _UserEnableEnabled = value; }
        }

        /// <summary>
        /// Has no initializer, so it defaults to false, which matters only once UserEnableEnabled
        /// is set.
        /// </summary>
        private bool _UserEnableValue;
        /// <summary>
        /// If UserEnableEnabled is true, This value with be used to update
        /// the user's UserEnable value by the update function.
        /// </summary>
        public bool UserEnableValue
        {
            get { return _UserEnableValue; }
            set { _UserEnableValue = value; }
        }
        /// <summary>
        /// Starts false like the other switches, so this flag is skipped unless a caller sets it.
        /// </summary>
        private bool _MobilePrintUserEnabled = false;
        /// <summary>
        /// true if the user's MobilePrintUserValue should be updated by the 
        /// update function.
        /// </summary>
        public bool MobilePrintUserEnabled
        {
            get { return _MobilePrintUserEnabled; }
            set { _MobilePrintUserEnabled = value; }
        }

        /// <summary>
        /// Defaults to false; it is read only when MobilePrintUserEnabled is true.
        /// </summary>
        private bool _MobilePrintUserValue;
        /// <summary>
        /// If MobilePrintUserEnabled is true, This value with be used to update
        /// the user's MobilePrintUserValue value by the update function.
        /// </summary>
        public bool MobilePrintUserValue
        {
            get { return _MobilePrintUserValue; }
            set { _MobilePrintUserValue = value; }
        }
        /// <summary>
        /// Starts false, leaving the non-EIP challenge setting unchanged unless a caller sets it.
        /// </summary>
        private bool _MobilePrintUserChallengeNonEipEnabled = false;
        /// <summary>
        /// true if the user's MobilePrintUserChallengeNonEipValue should be updated by the 
        /// update function.
        /// </summary>
        public bool MobilePrintUserChallengeNonEipEnabled
        {
            get { return _MobilePrintUserChallengeNonEipEnabled; }
            set { _MobilePrintUserChallengeNonEipEnabled = value; }
        }

        /// <summary>
        /// Defaults to false; it is read only when MobilePrintUserChallengeNonEipEnabled is true.
        /// </summary>
        private bool _MobilePrintUserChallengeNonEipValue;
        /// <summary>
        /// If MobilePrintUserChallengeNonEipEnabled is true, This value with be used to update
        /// the user's MobilePrintUserChallengeNonEipValue value by the update function.
        /// </summary>
        public bool MobilePrintUserChallengeNonEipValue
        {
            get { return _MobilePrintUserChallengeNonEipValue; }
            set { _MobilePrintUserChallengeNonEipValue = value; }
        }
    }
}
