namespace CaldaNex.ConstantsLib
{
    /// <summary>
    /// Tags whether a logged action started on this machine or came in from the remote side; the
    /// numeric values are explicit, so keep them stable.
    /// </summary>
    public class ActionLogConstants
    {
        public enum ActionSource
        {
            LOCAL = 0,
            REMOTE = 1,
            Remote = REMOTE,
            AssetManager = 2,
            Background,
            EXT,
            Scheduler,
            ServiceCommunication,
            SourceClientGUI,
            WMI,
            XCG
        }       
    }
}
