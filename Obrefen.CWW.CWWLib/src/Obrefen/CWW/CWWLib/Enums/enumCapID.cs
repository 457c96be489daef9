namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The group setting GroupDB.FindParentNotSetToUseParent walks up the group tree for, as
	/// AlertThreshold passes it: the program manager's network timeout and retries come from the
	/// communication settings (g_commSelection, mode 5).
	/// </summary>
	public enum enumCapID
	{
		ProgramMngr = 5
	}
}
