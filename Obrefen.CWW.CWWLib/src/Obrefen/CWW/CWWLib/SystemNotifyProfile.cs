using System.Data;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    public class SystemNotifyProfile
    {
        public int ProfileID = 0;
        public int StatusMask = 0;
        public string EmailAddress = null;
        public bool ProfileEnabled = false;
        public bool EmailEnabled = false;
        public bool PopupsEnabled = false;

        /// <summary>
        /// Every column other than EmailAddress must be non-null, or GetInt32 or GetBoolean throws.
        /// </summary>
        public SystemNotifyProfile( IDataReader reader)
        {
            ProfileID = reader.GetInt32(reader.GetOrdinal("ProfileID"));
            StatusMask = reader.GetInt32(reader.GetOrdinal("StatusMask"));
            ProfileEnabled = reader.GetBoolean(reader.GetOrdinal("ProfileEnabled"));
            EmailEnabled = reader.GetBoolean(reader.GetOrdinal("EmailEnabled"));
            PopupsEnabled = reader.GetBoolean(reader.GetOrdinal("PopupsEnabled"));

            // Since EmailAddress is primary key, don't want property to be null, always want to be empty or w/e is in the database.
            int index = reader.GetOrdinal("EmailAddress");
            EmailAddress = reader.IsDBNull(index) ? "" : reader.GetString(index);
        }
    }
}
