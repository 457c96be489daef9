namespace Obrefen.CWW
{
	/// <summary>
	/// The action ActionsConfigSetTask.aspx confirms and then carries out on the configuration set tasks
	/// chosen in the session; the task lists and tabs pass it as the TaskMode query value.
	/// </summary>
	public enum ConfigSetTaskPageMode
	{
		Delete = 1,
		Restart = 2,
		Stop = 3,
		ClearQueued = 4,
	}
}
