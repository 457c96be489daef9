using System;

namespace CaldaNex.Process
{
	/*
	 This eventargs encapsulates the MoveRegistrationStatus
	 */
	public class MoveRegistrationEventArgs : EventArgs 
	{
		/// <summary>
		/// Defaults to started, but the constructor always overwrites it.
		/// </summary>
		public MoveRegistrationStatus Status = MoveRegistrationStatus.started;

		public MoveRegistrationEventArgs(MoveRegistrationStatus status) 
		{
			this.Status = status;
		}	
	}
}
