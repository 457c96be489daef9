namespace Obrefen.Scheduler
{
	/// <summary>
	/// Pieces of scheduler event names: an event name "Name-Param" splits at the dash into two
	/// parts, the second being the parameter (Common.CreateSchedulerEvent).
	/// </summary>
	public static class Constants
	{
		public const char DASH_CHAR = '-';
		public const int ONE = 1;
		public const int TWO = 2;
	}
}
