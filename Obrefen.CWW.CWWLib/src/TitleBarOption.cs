namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// -1 means the default title bar, so 0 is Hide rather than the default.
	/// </summary>
	public enum TitleBarOption
	{
		ShowDefaultTitleBar = -1,
		HideTitleBar = 0,
		ShowCustomTitleBar = 1
	}
}
