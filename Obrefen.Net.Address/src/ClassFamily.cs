namespace Obrefen.Net.Address
{
    /// <summary>
    /// Explicit values; keep them unchanged if they are stored.
    /// </summary>
    public enum ClassFamily
    {
        Unspecified = 0,
        IP = 1,
        IPX = 2,
        Range = 3,
        DNS = 4,
        IP_RANGE = Range,
        IP_SUBNET = 5
    }
}
