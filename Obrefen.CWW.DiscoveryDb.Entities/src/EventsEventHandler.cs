namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Handler signature for Events table events, in the sender-plus-args form.
	/// </summary>
	public delegate void EventsEventHandler( object sender, EventsEventArgs e);
}
