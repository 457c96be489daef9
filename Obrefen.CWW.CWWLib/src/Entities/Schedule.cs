using System;

namespace Obrefen.CWW.CWWLib.Entities {
	public class Schedule {

		#region Public Properties

		public ScheduleIntervalTypes IntervalType { get; set; }
		public long IntervalValue { get; set; }
		public DateTime NextScheduledDateTime { get; set; }
		public ScheduleTypes ScheduleType { get; set; }

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Every member is a value type, so copying each field gives a fully independent Schedule.
		/// </summary>
		public Schedule Copy() {
			Schedule retval = new Schedule();
			retval.IntervalType = this.IntervalType;
			retval.IntervalValue = this.IntervalValue;
			retval.NextScheduledDateTime = this.NextScheduledDateTime;
			retval.ScheduleType = this.ScheduleType;

			return retval;
		}

		/// <summary>
		/// Casts without a type check, so comparing with an object of another type throws
		/// InvalidCastException instead of returning false.
		/// </summary>
		public override bool Equals(object schedule) {
			if (schedule == null) {
				return (false);
			}

			if (this.ScheduleType != ((Schedule)schedule).ScheduleType) {
				return (false);
			}

			// For Never, Default and Instant only ScheduleType is compared; interval and next time
			// are ignored, so two such schedules with different intervals are equal.
			switch (this.ScheduleType) {
				case ScheduleTypes.Never:
				case ScheduleTypes.Default:
				case ScheduleTypes.Instant:
					break;

				// Scheduled, and any value not listed, compares interval type, interval value and
				// the next scheduled time exactly.
				case ScheduleTypes.Scheduled:
				default:
					if (this.IntervalType != ((Schedule)schedule).IntervalType) {
						return (false);
					}

					if (this.IntervalValue != ((Schedule)schedule).IntervalValue) {
						return (false);
					}

					if (!this.NextScheduledDateTime.Equals(((Schedule)schedule).NextScheduledDateTime)) {
						return (false);
					}
					break;
			}

			return (true);
		}

		/// <summary>
		/// Combines type, interval type and next time by XOR; IntervalValue is left out.
		/// </summary>
		public override int GetHashCode() {
			return this.ScheduleType.GetHashCode() ^ this.IntervalType.GetHashCode() ^ this.NextScheduledDateTime.GetHashCode();
		}

		#endregion Public Methods
	}
}
