namespace Obrefen.DeviceManagement.Entities.MobilePrinting
{
	/// <summary>
	/// Zero is Completed, so an unset value reads as a finished job.
	/// </summary>
	public enum JobCompletedReasonsTypes
	{
		Completed					= 0,
		CompletedWithErrors			= 1,
		Pending						= 2,
		Terminated					= 3,
		Deleted						= 4
	}
}
