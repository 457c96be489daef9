namespace Obrefen.CWW.CWWLib.PasswordPolicy
{
	/// <summary>
	/// State of a password policy audit as kept in its prpstatus column (0 idle, 1 running,
	/// 2 failed).
	/// </summary>
	public enum PolicyStatusType
	{
		IDLE = 0,
		RUNNING = 1,
		FAILED = 2
	}
}
