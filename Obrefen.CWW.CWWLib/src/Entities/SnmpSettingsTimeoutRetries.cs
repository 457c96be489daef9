namespace Obrefen.CWW.CWWLib.Entities {
	public class SnmpSettingsTimeoutRetries {

		#region Public Constructors

		/// <summary>
		/// Retries, Timeout and Source all start at their default of zero.
		/// </summary>
		public SnmpSettingsTimeoutRetries() {
		}

		#endregion Public Constructors

		#region Public Properties

		public int Retries { get; set; }
		public SnmpSettingsTimeoutRetriesSources Source { get; set; }
		public int Timeout { get; set; }

		#endregion Public Properties
	}
}
