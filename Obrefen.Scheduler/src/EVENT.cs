namespace Obrefen.Scheduler
{
    /// <summary>
    /// Scheduler events whose number is part of a stored event name: the asset manager push events
    /// are named "15PushAM" (managed devices) and "16PushAM" (unmanaged devices), as the network
    /// traffic switches list them.
    /// </summary>
    public enum EVENT
    {
        SchedUpdateAssetManagerManaged = 15,
        SchedUpdateAssetManagerUnManaged = 16
    }
}
