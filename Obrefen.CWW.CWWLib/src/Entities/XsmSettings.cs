using System;

namespace Obrefen.CWW.CWWLib.Entities {
	/// <summary>
	/// Serializable covers only this class; each nested settings type must also be serializable for
	/// binary serialization to succeed.
	/// </summary>
	[Serializable()]
	public class XsmSettings {
		#region Public Constructors

		public XsmSettings() {
			DataSync = new XsmSettingsDataSync();
			Registration = new XsmSettingsRegistration();
			RemoteAccess = new XsmSettingsRemoteAccess();
			// XPSASExport uses the same type as DataSync, so it is built and copied the same way.
			XPSASExport = new XsmSettingsDataSync();
		}

		#endregion Public Constructors

		#region Public Properties

		public XsmSettingsDataSync DataSync { get; set; }
		public XsmSettingsRegistration Registration { get; set; }
		public XsmSettingsRemoteAccess RemoteAccess { get; set; }
		public XsmSettingsDataSync XPSASExport { get; set; }

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Each section is copied through its own Copy, so the result shares no section object with
		/// the original; a null section throws here.
		/// </summary>
		public XsmSettings Copy() {
			return new XsmSettings {
				DataSync = DataSync.Copy(),
				Registration = Registration.Copy(),
				RemoteAccess = RemoteAccess.Copy(),
				XPSASExport = XPSASExport.Copy()
			};
		}

		#endregion Public Methods
	}
}
