namespace Obrefen.CWW.DiscoveryDb.Entities
{
    /// <summary>
    /// Handler signature for ExclusionSettings events, in the sender-plus-args form.
    /// </summary>
    public delegate void ExclusionSettingsEventHandler(object sender, ExclusionSettingsEventArgs e);
}
