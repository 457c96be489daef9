using System.Data.Common;

namespace CaldaNex.Utilities
{
    public interface IActionLog
    {
        /// <summary>
        /// Action log entries, each grouped under a group ID.
        /// </summary>
        void Insert(string groupID, ActionLogEntry entry);
        void Update(string groupID, ActionLogEntry entry);
        ActionLogEntry[] GetAllGroupEntries(string groupID);
        void DeleteAll();
        void Delete(string groupID);
    }

    /// <summary>
    /// Send mail error
    /// </summary>
    public enum SendMailError
    {
        /// <summary>
        /// Numbers are set explicitly, so the stored values keep their meaning.
        /// </summary>
        OK = 0,
        Unspecified = 1,
        MissingArgument = 2,
        MessageTooLarge = 3,
        AttachmentsRemoved = 4
    }
}
