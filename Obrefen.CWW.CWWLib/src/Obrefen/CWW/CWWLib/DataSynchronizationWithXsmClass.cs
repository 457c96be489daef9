namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Empty command type that adds no members to its base.
    /// </summary>
    public class DataSynchronizationWithXsmClass : Obrefen.GALDELOR.RemoteDeviceManagement.CommandType
    {
        public DataSynchronizationWithXsmClass()
        {
        }
    }
}
