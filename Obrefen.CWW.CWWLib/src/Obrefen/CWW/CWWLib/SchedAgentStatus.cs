using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.EnterpriseServices;
using System.Collections;



namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Each wakeUp call runs in a COM+ transaction at ReadCommitted. Status updates for all
	/// computers are made inside that same transaction.
	/// </summary>
	[Transaction( TransactionOption.Required, Isolation=TransactionIsolationLevel.ReadCommitted )]
	public class SchedAgentStatus: Base
	{
		[Obsolete("Don't use SchedAgentStatus(); use SchedAgentStatus( GlobalSettings GS ) instead")]
		public SchedAgentStatus()
		{
		}

		public SchedAgentStatus( GlobalSettings GS ) : base( GS )
		{
		}

		/// <summary>
		/// This is one monitoring pass over every computer flagged for agent monitoring. It does
		/// nothing unless CWWPro is set.
		/// </summary>
		public void wakeUp()
		{
			if( !CWWPro )
				return;

			try
			{
				Computers computer = new Computers( GS );

				ArrayList computerIDs = computer.getComputerIDsForAgentMonitoring();
				foreach( int computerID in computerIDs )
				{
					PrintAgentProperties properties = computer.getComputerAgentProperties( computerID );
					if( properties == null )
					{
						continue;
					}

					// An agent is overdue when more than CommunicationFailureTimeout minutes have
					// passed since its last contact. For example, last contact at 10:00 with a
					// timeout of 15 becomes overdue after 10:15.
					DateTime dateTime = properties.LastCommunicationTime;
					if( dateTime.AddMinutes( properties.CommunicationFailureTimeout ) < System.DateTime.Now )
					{
						PrintAgentProperties.StatusType newStatus = PrintAgentProperties.StatusType.Unknown;
						// Only agents believed to be running are contacted directly. The agent's
						// own reported status, or CommunicationFailure when no reply comes,
						// becomes the new status.
						if( properties.CurrentStatus == PrintAgentProperties.StatusType.Running )
						{
							PrintAgent print = new PrintAgent( GS );
							int agentError = 0;
							PrintAgentProperties updatedProperties = print.GetAgentProperties( properties.ComputerName, ref agentError );
							if( updatedProperties == null )
								newStatus = PrintAgentProperties.StatusType.CommunicationFailure;
							else
								newStatus = updatedProperties.CurrentStatus;
						}
						else
						{
							newStatus = properties.CurrentStatus;
						}

						// A change in status is recorded first. Retirement is only considered on a
						// later pass where the status is unchanged.
						if( properties.CurrentStatus != newStatus )
						{
							computer.updateComputerAgentStatus( computerID, newStatus, false );
						}
						else
						{
							// After FailureRemovalTimeout days with no contact, which is counted
							// in days unlike the minute-based timeout, the agent is marked not
							// installed and not applicable.
							if( dateTime.AddDays( properties.FailureRemovalTimeout ) < System.DateTime.Now )
							{
								properties.CurrentStatus = PrintAgentProperties.StatusType.NotApplicable;
								properties.AgentInstalled = PrintAgentProperties.InstallType.NotInstalled;
								computer.updateComputerAgentProperties( computerID, properties );
							}
						}
					}
					else
					{
						// An agent in contact within the timeout keeps its current status, which
						// is written again.
						computer.updateComputerAgentStatus( computerID, properties.CurrentStatus, false );
					}
				}
			}
			catch( SqlException e )
			{
				// Only these exception types are logged and swallowed. Any other exception
				// propagates to the caller.
				ErrorLog.getInstance().logError( "Error during agent status monitoring.", e );
			}
			catch( SqlNullValueException e )
			{
				ErrorLog.getInstance().logError( "Error during agent status monitoring.", e );
			}
			catch( NotSupportedException e )
			{
				ErrorLog.getInstance().logError( "Error during agent status monitoring.", e );
			}
			catch( ArgumentOutOfRangeException e )
			{
				ErrorLog.getInstance().logError( "Error during agent status monitoring.", e );
			}
			catch( InvalidOperationException e )
			{
				ErrorLog.getInstance().logError( "Error during agent status monitoring.", e );
			}
		}
	}
}
