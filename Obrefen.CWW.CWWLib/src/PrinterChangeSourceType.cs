using Obrefen.CWW.CWWLib.DbHelper;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// enum to identify the type of change source (i.e. Edit, Configuration set )
	/// </summary>
	public enum PrinterChangeSourceType
	{
		/// <summary>
		/// Default value if not in list.
		/// </summary>
		Unknown = 0, 

		/// <summary>
		/// Device Edit
		/// </summary>
		Edit,

		/// <summary>
		/// Printer Configuration
		/// </summary>
		ConfigurationSet,

		/// <summary>
		/// device added to the system
		/// </summary>
		Discovery,

		// device re-discover
        ReDiscovery,

		// device cloned
        Cloning,

        /// <summary>
        /// These follow on implicitly from Cloning, so inserting a member above them renumbers
        /// them.
        /// </summary>
        XSMSynchronization,

        FirmwareUpgrade,

		Audit,

		// device meters and status read again
		MetersAndStatus,

		// location sync, web page edits, bulk edits and traps (appended, so the numbers above stay)
		LocSync,
		Web,
		CoreWeb,
		Bulk,
		Trap,
		eFlowIntegration,

		DISCOVERY = Discovery,
		// a printer added or edited through the web pages (add printer, embedded device edit)
		AddSourceType = Web, Application = Web
	}
}
