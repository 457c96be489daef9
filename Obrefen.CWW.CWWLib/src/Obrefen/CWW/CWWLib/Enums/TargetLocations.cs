namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Location level a print policy plan limits its printer recommendation to
	/// (PrintPolicyPlanData.TargetLocation; 0 is none). Numbered as the service's
	/// PrinterRecLimitedEnum it is turned into.
	/// </summary>
	public enum TargetLocations
	{
		COUNTRY = 1,
		CITY = 2,
		DEPARTMENT = 3,
		FLOOR = 4,
		ROOM = 5,
		CUSTOMERDEFINED = 6
	}
}
