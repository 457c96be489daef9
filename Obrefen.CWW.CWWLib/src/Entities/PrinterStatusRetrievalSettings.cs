namespace Obrefen.CWW.CWWLib.Entities {
	public class PrinterStatusRetrievalSettings {

		#region Public Constructors

		/// <summary>
		/// Schedule is created here so Copy, Equals and GetHashCode do not fail on a new instance.
		/// </summary>
		public PrinterStatusRetrievalSettings() {
			Schedule = new Schedule();
		}

		#endregion Public Constructors

		#region Public Properties

		public PrinterStatusRetrievalTypes PrinterStatusRetrievalType { get; set; }
		public Schedule Schedule { get; set; }

		#endregion Public Properties

		#region Public Methods

		public PrinterStatusRetrievalSettings Copy() {
			PrinterStatusRetrievalSettings retval = new PrinterStatusRetrievalSettings();
			retval.PrinterStatusRetrievalType = this.PrinterStatusRetrievalType;
			retval.Schedule = this.Schedule.Copy();
			
			return retval;
		}

		/// <summary>
		/// The argument is cast without a type check; a non-null object of another type throws.
		/// </summary>
		public override bool Equals(object printerStatusRetrievalSettings) {
			if (printerStatusRetrievalSettings == null) {
				return(false);
			}

			if (this.PrinterStatusRetrievalType != ((PrinterStatusRetrievalSettings)printerStatusRetrievalSettings).PrinterStatusRetrievalType) {
				return (false);
			}

			// Equality of the nested schedule follows Schedule.Equals, so the interval is ignored
			// unless the schedule type is Scheduled.
			if (!this.Schedule.Equals(((PrinterStatusRetrievalSettings)printerStatusRetrievalSettings).Schedule)) {
				return(false);
			}

			return (true);
		}

		/// <summary>
		/// A null Schedule throws here, as it does in Equals and Copy.
		/// </summary>
		public override int GetHashCode() {
			return PrinterStatusRetrievalType.GetHashCode() ^ Schedule.GetHashCode();
		}

		#endregion Public Methods
	}
}
