namespace CaldaNex.Process
{
	/// <summary>
	/// Adds nothing to the base; it lets export events be told apart by type.
	/// </summary>
	public class DeviceExportEventArgs : CommandHandlerChangedEventArgs
	{
		public DeviceExportEventArgs(string taskParam) : base(taskParam) 
		{
		}
		
	}
}
