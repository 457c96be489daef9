namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Return codes of the embedded-database PrinterServicesDB updates (0 when the update ran).
	/// </summary>
	public enum VarTypeValues
	{
		Success = 0
	}
}
