namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// The delegate method for editing events for <see cref="Applications"/>.
	/// </summary>
	public delegate void ApplicationsEventHandler(object sender, ApplicationsEventArgs e);
}
