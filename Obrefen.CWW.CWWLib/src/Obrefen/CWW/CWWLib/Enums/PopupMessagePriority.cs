namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The balloon action/priority a popup queue message carries (PopupQueueDB.QueueMessage); the
	/// device alerts queue theirs with 2. Used by the system alert generators.
	/// </summary>
	public enum PopupMessagePriority
	{
		Medium = 2
	}
}
