using System.Net.Sockets;

namespace Obrefen.CWW.Discovery.IxdeLix.NonComPlus
{
	#region ENUMS
	public enum LogType
	{
		Application = 0,
		/// <summary>
		/// Numbers are set by hand and out of order, so adding entries must not reuse one.
		/// </summary>
		SchedulerCOM = 3,
		SchedulerNonCOM = 4,
		GenericLogCom = 6,
		GenericLogNonCom = 5,
		DSC = 7,
		Discovery = 8
	}

	public enum LogNameType
	{
		General,
		Application,
		Scheduler,
		Discovery
	}

	public enum LogSource
	{
		/// <summary>
		/// Starts at one, so zero is no named source.
		/// </summary>
		Firmware = 1,
		Import,
		PasswordPolicy,
		Certificate,
		SecurityPolicy,
		Supplies,
		Meters,
		DRA,
		RemoteCommand
	}


	#region trace severity levels
	/// <summary>
	/// Declared order runs info, warn, debug, error, so comparing by numeric value does not rank
	/// debug below warn.
	/// </summary>
	public enum Logtypes
	{
		info,
		warn,
		debug,
		error
	}
	#endregion


	#endregion
}
