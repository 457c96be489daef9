namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The stored print agent state of a computer: the computer list shows 0 as "No" and passes 1 to
	/// Common.getStringForPrintAgentInstalled for "Yes" (tableControl DisplayJTAState).
	/// </summary>
	public enum PrintAgentInstalled
	{
		NO = 0,
		YES = 1
	}
}
