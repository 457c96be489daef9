namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Separators of stored filter values, time factors, and the printer type numbers of the
	/// printer table (as PrinterType).
	/// </summary>
	public class CommonConstants
	{
		public const char DELIM_PIPE = '|';
		public const char DELIM_COMMA = ',';
		public const int NO_OF_HOURS_PER_DAY = 24;
		public const int NO_OF_MINS_PER_HOUR = 60;

		public enum PrinterType
		{
			Network = 1
		}
	}
}
