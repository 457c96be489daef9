/*
 * Shared enumerations, delegates, a session key constant and an internal binding interface used
 * across the site's pages: wizard steps, metadata levels, edit modes, SAML request bindings, scan
 * template kinds and upgrade states.
 */
namespace Obrefen.CWW
{
	public enum CSTaskWizardStep
	{
		Default = 0,
		Identity = 1,
		PrinterExpressions = 2,
		PrinterGroups = 3,
		AuditNotification = 4,
	}

	internal struct DbaConstants
	{
		public const string ChargebackCodes_SelectedItemsSessionKey = "ChargebackCodes_SelectedItemsSessionKey";
	}

	public enum DevicePropertyMetadataType
	{
		Tabs = 0,
		SubTabs = 1,
		Panels = 2,
		Controls = 3,
	}

	public enum DisplayMode
	{
		Default = 0,
		Wizard = 1,
	}

	public delegate void DisplayProgressMessage(string diplayMessage, int groupID);

	public enum EditPrinterPropertyType
	{
		EditAsset = 0,
		EditPrinterDefaults = 1,
		EditProtocol = 2,
		EditScanServices = 3,
		EditSecurity = 4,
		EditJobAccounting = 5,
		EditTraps = 6,
	}

	/// <summary>
	/// Several names share a value: ADD, Add and New are 2, and MOD and Edit are 3. Enum.Parse
	/// accepts any of them, but ToString on 2 or 3 may return any sharing name, so compare values
	/// rather than names.
	/// </summary>
	public enum EditType
	{
		List = 1,
		New = 2,
		Edit = 3,
		Delete = 4,
		// the names the printer expressions pages pass in the EditType query value
		ADD = New,
		MOD = Edit,
		Add = New,
		// the expressions control's return after saving or cancelling (name from the web pages; number not among the files)
		Save = 5,
	}

	public delegate void GettingStartedWizardEventHandler(object sender, GettingStartedWizardEventArgs args);

	internal interface ISaml2pBinding
	{
		void Execute(Saml2pConfiguration configuration);
	}

	internal delegate bool PrintControlUnitTest();

	/// <summary>The modetype quickDiscovery passes to addNonNetPrn.aspx: the same non-networked add as addPrinter's.</summary>
	public enum PrinterAddMode
	{
		/// <summary>
		/// The explicit int cast is needed to take a constant from another enum type; this value
		/// changes whenever ModeAdd_NonNetworked does.
		/// </summary>
		QuickConfigureNonNetworked = (int)CWWBasePage.DeviceEditPageMode.ModeAdd_NonNetworked,
	}

	public delegate void ReFreshTableControl();

	public enum SamlpRequestBinding
	{
		HttpRedirect = 0,
		HttpPost = 1,
	}

	public enum ScanTemplateMode
	{
		DocumentManagement = 1,
		Distribution = 2,
	}

	public enum TaskType
	{
		New = 1,
		Edit = 2,
	}

	public enum UpgradeState
	{
		None = 0,
		CheckingForUpgrade = 1,
		NoUpgradeAvailable = 2,
		UpgradeAvailable = 3,
		UpgradeInProgress = 4,
		UpgradeSucceeded = 5,
		UpgradeFailed = 6,
		ServerUnavailable = 7,
		NoConnection = 8,
	}

	public enum UserMode
	{
		New = 1,
		Edit = 2,
	}
}
