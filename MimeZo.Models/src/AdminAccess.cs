namespace MimeZo.Models
{
    /// <summary>
    /// Admin credentials used by a policy; values are held as plain strings in memory.
    /// </summary>
    public class AdminAccess
    {
        public bool UserAccessMode { set; get; }
        public string AdminUserName { set; get; }
        public string AdminCodeword { set; get; }
        public string CurrentAdminPW { set; get; }
        public bool PassResetEnabled { set; get; }
        /// <summary>
        /// Separate from PassResetEnabled: one says whether the option applies, this is the value.
        /// </summary>
        public bool PassResetValue { set; get; }
    }
}
