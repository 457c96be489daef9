namespace Obrefen.CWW.CWWLib {
	using System;
	using System.Data.SqlClient;

	/// <summary>
	/// Performs database upgrades after an installation of the product.
	/// </summary>
	public class Upgrade : Base {
		private Version dbVersion = null;
		private string langID = "en";
		private GlobalSettingsDB m_globalSettingsDB = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		[Obsolete( "Don't use Upgrade(); use Upgrade( GlobalSettings GS ) instead" )]
		public Upgrade()
			: base( null ) {
			Init();
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="GS">GlobalSettings object</param>
		public Upgrade( GlobalSettings GS )
			: base( GS ) {
			Init();
		}

		/// <summary>
		/// Relies on GS being set; the parameterless constructor passes null to the base, so Init
		/// depends on what the base does with it.
		/// </summary>
		private void Init() {
			m_globalSettingsDB = new GlobalSettingsDB( GS.Dsn );
		}

		/// <summary>
		/// Performs a pre-upgrade. 
		/// </summary>
		/// <param name="error">error thrown.</param>
		/// <param name="langID">language code.</param>
		/// <returns>successful or not?</returns>
		public bool PreUpgrade( out string error, string langID ) {
			error = "";
			string oldVersionString = this.GS.gs_version;

			return true;
		}

		/// <summary>
		/// Performs a post-upgrade. 
		/// </summary>
		/// <param name="error">error thrown.</param>
		/// <param name="inputLangCode">language code.</param>
		/// <returns>successful or not?</returns>
		public bool PostUpgrade( out string error, string inputLangCode ) {

			error = "";
			try {
				// Throws ArgumentException or a format error on a malformed version string; only
				// ArgumentException is turned into a false return here.
				this.dbVersion = new Version( GS.gs_version );
				this.langID = Common.LangStringFromID( inputLangCode );

				this.UpgradeStrings();

				EventDB eventDB = new EventDB( GS.Dsn );
				// Runs only after the string upgrade succeeds, so a failed upgrade leaves the
				// PostInstall event interval unchanged.
				eventDB.UpdateIntervalType( "PostInstall", 1 );

			} catch( ArgumentException ae ) {
				error = ae.ToString();
				return false;
			} catch( System.InvalidOperationException ioe ) {
				error = ioe.ToString();
				return false;
			}
			return true;
		}

		private void UpgradeStrings() {
			Device dev = new Device( GS );
			dev.updateDeviceTableIcon();

			bool bUpgradeDBVersion60 = false;
			// Databases with a major version below 4 get the additional 6.0 string conversion in
			// updateComputersStrings.
			if( this.dbVersion.Major < 4 )
				bUpgradeDBVersion60 = true;

			Computers comp = new Computers( GS );
			comp.updateComputersStrings( bUpgradeDBVersion60 );
		}
	}
}
