namespace Obrefen.CWW
{
    /// <summary>
    /// Every field is typed object, so readers must cast each value to its real type.
    /// </summary>
    public class customQueue
    {
        public object queueID;
        public object serverID;
        public object serverIPAddress;
        public object serverName;
        public object queueName;
        public object lastQueueComm;
        public object queueStatus;
        public object queueStatusStringID;
        public object osType;
    }
}
