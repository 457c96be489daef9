namespace Obrefen.CWW
{
	/// <summary>
	/// Values the configuration set task pages pass to each other in the query string.
	/// </summary>
	public static class PageSharedMethods
	{
		/// <summary>
		/// ExpressionsEditType query value: the printer expressions control keeps the expressions of the
		/// session when the value is present (Devices_ConfigSets_Task_PrinterExpressionsCtrl).
		/// </summary>
		public enum ExpressionsEditType
		{
			Preexisting_Selected_ConfigSet = 1,
			// the printer expressions test page's back link; name from the web pages, number not among the files
			PrinterExpressionsTest,
		}
	}
}
