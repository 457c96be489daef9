using MimeZo.SecurityProvider;
using System;
using System.Security;
using System.IO;
using Obrefen.CWW.Discovery.IxdeLix;
using System.Data.SqlClient;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    public class EIPCannedAppsAdmin : Base
    {
        /// <summary>
        /// Fixed at 2 with no setter; EIPCID exposes it only as a string.
        /// </summary>
        private int _EIPCID = 2;
        private String _contentType = "MIXED";
        private String _resolution = "RES_600X600";
        private String _documentFormat = "PDF";
        private String _loginName = "";
        private SecureString _PW = new SecureString();
        private String _filestore = "";

        private static EIPCannedAppsAdmin m_init = null;
        /// <summary>
        /// Private so that Initialize is the only way to get an instance.
        /// </summary>
        EIPCannedAppsAdmin() { // private to make singleton
        }
        public static EIPCannedAppsAdmin Initialize()
        {
            if (m_init == null)
            {
                m_init = new EIPCannedAppsAdmin();
            }

            // Runs on every call, not only the first, so each Initialize reloads from the database
            // and overwrites unsaved property changes on the shared instance.
            m_init.GetEasyScanData();
            return m_init;
        }

        public static String[] COLOR_OPTION_TEMPLATE_VALUES = new String[] {"AUTO", "FULL_COLOR", "GRAYSCALE", "BLACK_AND_WHITE"};
        public static String[] COLOR_OPTION_ENUM_STRINGS = new String[] {"SDE_AUTO", "SDE_COLOR", "SDE_GRAYSCALE", "SDE_BLACK_WHITE"};
        public static String[] SIDES_OPTION_TEMPLATE_VALUES = new String[] {"ONE_SIDED", "TWO_SIDED", "SECOND_SIDE_ROTATION"};
        public static String[] SIDES_OPTION_ENUM_STRINGS = new String[] {"SDE_1SIDED", "SDE_2SIDED", "SDE_SECOND_SIDE_ROTATION"};
        public static String[] TYPE_OPTION_TEMPLATE_VALUES = new String[] {"MIXED", "PHOTO", "TEXT"};
        /// <summary>
        /// The option arrays are parallel and pair by index with their ENUM_STRINGS partner, so
        /// "MIXED" maps to "SDE_PHOTO_TEXT"; reordering or inserting in one array without the other
        /// breaks the mapping.
        /// </summary>
        public static String[] TYPE_OPTION_ENUM_STRINGS = new String[] {"SDE_PHOTO_TEXT" ,"SDE_PHOTO", "SDE_TEXT"};
        public static String[] ORIENTATION_OPTION_TEMPLATE_VALUES = new String[] {"PORTRAIT", "LANDSCAPE"};
        public static String[] ORIENTATION_OPTION_ENUM_STRINGS = new String[] {"SDE_PORTRAIT", "SDE_LANDSCAPE"};
        public static String[] RESOLUTION_OPTION_TEMPLATE_VALUES = new String[] {"RES_72X72", "RES_100X100", "RES_200X200", "RES_300X300", "RES_400X400", "RES_600X600"};
        public static String[] RESOLUTION_OPTION_ENUM_STRINGS = new String[] {"SDE_72X72", "SDE_100X100", "SDE_200X200", "SDE_300X300", "SDE_400X400", "SDE_600X600"};
        public static String[] FILE_FORMAT_OPTION_TEMPLATE_VALUES = new String[] {"PDF", "TIFF_V6"};
        public static String[] FILE_FORMAT_OPTION_ENUM_STRINGS = new String[] {"SDE_PDF", "SDE_TIFF1"};
        public static String[] FILING_PROTOCOL_OPTION_TEMPLATE_VALUES = new String[] {"SMB", "FTP"};
        public static String[] FILING_PROTOCOL_OPTION_ENUM_STRINGS = new String[] {"SDE_SMB", "SDE_FTP"};

        public String EIPCID
        {
            get
            {
                return (_EIPCID.ToString());
            }
        }

        public String ContentType
        {
            get
            {
                return _contentType;
            }
            set
            {
                _contentType = value;
            }
        }

        public String Resolution
        {
            get
            {
                return _resolution;
            }
            set
            {
                _resolution = value;
            }
        }

        public String DocumentFormat
        {
            get
            {
                return _documentFormat;
            }
            set
            {
                _documentFormat = value;
            }
        }

        public String LoginName
        {
            get
            {
                return _loginName;
            }
            set
            {
                _loginName = value;
            }
        }

        public SecureString Codeword
        {
            get
            {
                return _PW;
            }

            set
            {
                _PW = value;
            }
        }

        public String FileStore
        {
            get
            {
                return _filestore;
            }
            set
            {
                _filestore = value;
            }
        }

        public void GetEasyScanData()
        {
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            using (SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.EIPEasyScanAdmin",
              conn))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    // With several rows the last row wins; with no rows the properties keep their
                    // defaults or the previously loaded values.
                    while (rdr.Read())
                    {
                        this.Resolution = SecurityCommon.Escape(rdr["Resolution"].ToString());
                        this.DocumentFormat = SecurityCommon.Escape(rdr["DocumentFormat"].ToString());
                        this.ContentType = SecurityCommon.Escape(rdr["ContentType"].ToString());
                        this.LoginName = SecurityCommon.Escape(rdr["UserName"].ToString());
                        // The stored password is encrypted; it is decrypted and escaped before
                        // being wrapped in a SecureString.
                        this.Codeword = SecurityCommon.ConvertToSecureString(SecurityCommon.Escape(Crypt.decryptString(rdr["UserPassword"].ToString())));
                        this.FileStore = SecurityCommon.Escape(rdr["FileStore"].ToString());

                    }
                }

                cmd.Connection.Close();
            }
        }

        public void SaveEasyScanData(String EIPCID, String resolution, String documentFormat, String contentType,
            String loginName, SecureString codeword, String filestore)
        {
            using (SqlConnection conn = new SqlConnection(Common.getDSN()))
            // Only updates; if no row has this EIPCID, nothing is written and no error is raised.
            using (SqlCommand cmd = new SqlCommand("UPDATE dbo.EIPEasyScanAdmin "
                + "SET Resolution = @Resolution, DocumentFormat = @documentFormat, ContentType = @contentType,"
                + "UserName = @loginName, UserPassword = @codeword, FileStore = @filestore WHERE EIPCID = @EIPCID",
              conn))
            {
                cmd.CommandType = CommandType.Text;

                // The string is converted to int when the command executes, so a non-numeric
                // EIPCID throws at ExecuteNonQuery.
                cmd.Parameters.Add("@EIPCID", System.Data.SqlDbType.Int).Value = EIPCID;
                cmd.Parameters.Add("@resolution", System.Data.SqlDbType.NVarChar).Value = resolution;
                cmd.Parameters.Add("@documentFormat", System.Data.SqlDbType.NVarChar).Value = documentFormat;
                cmd.Parameters.Add("@contentType", System.Data.SqlDbType.NVarChar).Value = contentType;
                cmd.Parameters.Add("@loginName", System.Data.SqlDbType.NVarChar).Value = loginName;
                // Encrypted before storage, so the column never holds the plain password.
                cmd.Parameters.Add("@codeword", System.Data.SqlDbType.NVarChar).Value =
                    Crypt.encryptString(SecurityCommon.ConvertToUnsecureString(codeword));
                cmd.Parameters.Add("@filestore", System.Data.SqlDbType.NVarChar).Value = filestore;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Only the three caught exception types turn into false; any other exception, including
        /// one from a null path, propagates to the caller.
        /// </summary>
        public static bool IsUNCPathAccessible(string uncpath)
        {
            bool retval = false;

            try
            {
                // Only UNC paths are accepted; drive-letter or relative paths return false without
                // touching the network.
                if (!uncpath.StartsWith(@"\\"))
                {
                    return retval;
                }

                TalriraFile newobject = new TalriraFile();

                if (null == newobject)
                {
                    return retval;
                }

                // Check to see if the create is successful
                retval = newobject.CreateDirectory(SecurityCommon.UnEscape(uncpath));
            }
            catch (PathTooLongException)
            {
                retval = false;
            }
            catch (DirectoryNotFoundException)
            {
                retval = false;
            }
            catch (IOException)
            {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Fills the ref arguments from the customer record, building the scan folder from
        /// FileStore when the record has none.
        /// </summary>
        public void CollectUserData(string user_id, ref string user_name, ref string file_location, ref string network_name, ref string email)
        {
            // Collect Information About the User.
            Customers cus = new Customers(GlobalSettings.getInstance());
            string str = cus.GetCustomerDataById(user_id);
            // A comma inside any field shifts every later index. With fewer than five fields, all
            // ref arguments stay unchanged.
            string[] fields = str.Split(',');
            if (fields.Length >= 5)
            {
                user_name = fields[0] + ", " + fields[1];
                network_name = fields[2];
                file_location = fields[3];
                email = fields[4];

                // If this user doesn't have a file location then build one from the file store
                if (file_location.Equals(""))
                {
                    file_location = this.FileStore;
                    if (file_location.EndsWith("\\"))
                        file_location = file_location + network_name;
                    else
                        file_location = file_location + @"\" + network_name;
                }

            }
        }
    }
}
