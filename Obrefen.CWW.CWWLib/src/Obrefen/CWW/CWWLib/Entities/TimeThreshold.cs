namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// A time value together with its units
    /// </summary>
    public class TimeThreshold
    {
        /// <summary>
        /// The default threshold is zero minutes.
        /// </summary>
        public TimeThreshold()
        {
            this.Value = 0;
            this.Units = TimeSpanUnits.Minutes;
        }

        public TimeThreshold(int value, TimeSpanUnits units)
        {
            this.Value = value;
            this.Units = units;
        }

        public TimeSpanUnits Units { get; set; }

        public int Value { get; set; }

        /// <summary>
        /// Thresholds are equal when the value and the units both match, so 60 minutes and 1 hour
        /// are not equal.
        /// </summary>
        public override bool Equals(object timeThreshold)
        {
            TimeThreshold other = timeThreshold as TimeThreshold;
            if (other == null)
                return false;
            if (this.Value != other.Value)
                return false;
            if (this.Units != other.Units)
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            // This combines the same two fields that Equals compares, keeping it consistent with
            // Equals.
            return this.Value.GetHashCode() ^ this.Units.GetHashCode();
        }
    }
}
