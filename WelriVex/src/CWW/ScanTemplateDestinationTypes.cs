using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW
{
	/// <summary>Where a scan template sends its scans (ScanTemplate.DestinationOption).</summary>
	public enum DestinationSelectionType
	{
		SelectFromPreDefined = 0,
		EnterScanDestination = 1,
		EnterServerFax = 2,
	}

	/// <summary>The repository a scan template files to (ScanTemplate.FileDestination, as ScanTemplateFileDestination numbers it).</summary>
	public enum FileDestinationSelectionType
	{
		Default = (int)ScanTemplateFileDestination.RepositoryDefault,
		Repo1 = (int)ScanTemplateFileDestination.RepositoryAlt1,
		Repo2 = (int)ScanTemplateFileDestination.RepositoryAlt2,
		Repo3 = (int)ScanTemplateFileDestination.RepositoryAlt3,
		Repo4 = (int)ScanTemplateFileDestination.RepositoryAlt4,
	}

	/// <summary>What a scan template does when the file already exists (ScanTemplate.FilingPolicy, the device's document filing policy).</summary>
	public enum FilePolicyType
	{
		RenameNewFile = 0,
		AppendExistingFile = 1,
		OverwriteExistingFile = 2,
		DoNotSave = 3,
		AddDateName = 4,
	}
}
