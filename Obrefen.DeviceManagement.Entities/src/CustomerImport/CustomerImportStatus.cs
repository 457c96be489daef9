namespace Obrefen.DeviceManagement.Entities.CustomerImport
{
	/// <summary>
	/// Result of a customer import run; 0 is the default for an unset value.
	/// </summary>
	public enum CustomerImportStatus
	{
		Unknown				= 0,
		InProgress			= 1,
		Failed				= 2,
		Successful			= 3,
		SuccessfulWithErrors = 4,
		NoFilesFound		= 5,
		InReview			= 6,
		Success				= 7,
		FailureWithErrors	= 8
	}
}
