using System;

namespace CaldaNex.Process
{
	/// <summary>
	/// Carries the task parameter string and a completion flag set by the handler.
	/// </summary>
	public class CommandHandlerChangedEventArgs : EventArgs
	{
		public string strParam = null;
		public bool Taskstatus = false;

		public CommandHandlerChangedEventArgs(string taskParam)
		{
			this.strParam = taskParam;
		}

	}
}
