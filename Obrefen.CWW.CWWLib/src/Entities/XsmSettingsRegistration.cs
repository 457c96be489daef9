using System;

namespace Obrefen.CWW.CWWLib.Entities {
	public class XsmSettingsRegistration {

		#region Public Constructors

		public XsmSettingsRegistration() {
		}

		#endregion Public Constructors

		#region Public Properties

		public XsmSettingsRegistrationCommunicationMethod CommunicationMethod { get; set; }
		public Guid WebServiceAccountID { get; set; }
		public Uri WebServiceUri { get; set; }

		#endregion Public Properties

		#region Public Methods

		public XsmSettingsRegistration Copy() {
			XsmSettingsRegistration retval = new XsmSettingsRegistration();
			retval.CommunicationMethod = this.CommunicationMethod;
			retval.WebServiceAccountID = this.WebServiceAccountID;

			// A null URI stays null; otherwise a new Uri is built from the text of the old one, so
			// the copy does not share the instance.
			if (this.WebServiceUri == null) {
				retval.WebServiceUri = null;
			}
			else {
				retval.WebServiceUri = new Uri(this.WebServiceUri.ToString());
			}

			return retval;
		}

		#endregion Public Methods
	}
}
