namespace CaldaNex.ConstantsLib
{
    /// <summary>
    /// Fixed ids that route UI messages to a pane; sender and receiver must use the same string.
    /// </summary>
    public class MessageClientIDs
    {
        /// <summary>
        /// LeftPane message id
        /// </summary>
        public static string LeftPane = "LeftPane";
        /// <summary>
        /// RightPane message id
        /// </summary>
        public static string RightPane = "RightPane";
        /// <summary>
        /// MainContainer message id
        /// </summary>
        public static string MainContainer = "Main";
    }
}
