using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;


//Standard namespace template for every class created in .Net library project
namespace PELTEZO.EFIUtil
{
	/// <summary>
	/// This class provides the interface to the EFIAPI.dll library.
	/// Exposes functionality to clear job account logs, and retrieve server information.
	/// Also has the procedure to convert the harmony message to a human readable language.
	/// </summary>
	public class EFIDevice
	{
		private string m_struserid = string.Empty;
		private string m_strpassword = string.Empty;
		private string m_strhostname = string.Empty;
		/// <summary>
		/// Passed unchanged to every native call. The default of 0 is sent as is.
		/// </summary>
		private int m_timeout = 0;
		private bool m_encryptON = false;


        private string m_strEFIErrorMessagesFilePath = string.Empty;
		
		//Declare all the processes and structures here as seen in the EFIIntf.h file.
		[DllImport("EFIAPI.dll")]
		private static extern int getJobAccountingInfo(ref IntPtr ptrJobAcctInfo, ref Int32 count, [MarshalAs(UnmanagedType.LPStr)] string hostname, [MarshalAs(UnmanagedType.LPStr)] string username, [MarshalAs(UnmanagedType.LPStr)] string password, ref response a, [MarshalAs(UnmanagedType.I4)] int timeout, [MarshalAs(UnmanagedType.Bool)] bool encryptON);
		[DllImport("EFIAPI.dll")]
		private static extern int getEFIServerInfo(ref EFIServerInfo ptrEFIServerInfo, [MarshalAs(UnmanagedType.LPStr)] string hostname, [MarshalAs(UnmanagedType.LPStr)] string username, [MarshalAs(UnmanagedType.LPStr)] string password, ref response a, [MarshalAs(UnmanagedType.I4)] int timeout, [MarshalAs(UnmanagedType.Bool)] bool encryptON);
		[DllImport("EFIAPI.dll")]
		private static extern int getEFIUserList(ref IntPtr ptrEFIUserList, ref Int32 count, [MarshalAs(UnmanagedType.LPStr)] string hostname, ref response a, [MarshalAs(UnmanagedType.I4)] int timeout, [MarshalAs(UnmanagedType.Bool)] bool encryptON);
		[DllImport("EFIAPI.dll")]
		private static extern int createUser([MarshalAs(UnmanagedType.LPStr)] string hostname, [MarshalAs(UnmanagedType.LPStr)] string username, [MarshalAs(UnmanagedType.LPStr)] string password, [MarshalAs(UnmanagedType.LPStr)] string newUserName, [MarshalAs(UnmanagedType.LPStr)] string pwdForNewUser, ref response a, [MarshalAs(UnmanagedType.I4)] int timeout, [MarshalAs(UnmanagedType.Bool)] bool encryptON);
		[DllImport("EFIAPI.dll")]
		private static extern int deleteUser([MarshalAs(UnmanagedType.LPStr)] string hostname, [MarshalAs(UnmanagedType.LPStr)] string username, [MarshalAs(UnmanagedType.LPStr)] string password, [MarshalAs(UnmanagedType.LPStr)] string usernameToBeDeleted, ref response a, [MarshalAs(UnmanagedType.I4)] int timeout, [MarshalAs(UnmanagedType.Bool)] bool encryptON);
		[DllImport("EFIAPI.dll")]
		private static extern int setUserPwd([MarshalAs(UnmanagedType.LPStr)] string hostname, [MarshalAs(UnmanagedType.LPStr)] string username, [MarshalAs(UnmanagedType.LPStr)] string password, [MarshalAs(UnmanagedType.LPStr)] string userNameTosetPassword, [MarshalAs(UnmanagedType.LPStr)] string passwordToset, ref response a, [MarshalAs(UnmanagedType.I4)] int timeout, [MarshalAs(UnmanagedType.Bool)] bool encryptON);
        [DllImport("EFIAPI.dll")]
        private static extern int clearJobLog([MarshalAs(UnmanagedType.LPStr)] string hostname, [MarshalAs(UnmanagedType.LPStr)] string username, [MarshalAs(UnmanagedType.LPStr)] string password, ref response a, [MarshalAs(UnmanagedType.I4)] int timeout, [MarshalAs(UnmanagedType.Bool)] bool encryptON);
		
        /// <summary>
        /// Stores all the harmony message data to be converted.
        /// </summary>
        public struct response
        {
            /// <summary>
            /// The field order and sizes must match the native response struct byte for byte,
            /// because it is passed by ref and filled in native code.
            /// </summary>
            [MarshalAs(UnmanagedType.I4)]
            public int statusCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 250)]
            public string errorContext;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string harmonyMessage;
        }
	
		/// <summary>
		/// Stores the Job Accounting Information.
		/// </summary>
		public struct EFIJobAcctInfo
		{
			/// <summary>
			/// The field order and each SizeConst must match the native record exactly, since
			/// records are read as a packed array stepped by Marshal.SizeOf. ByValTStr buffers hold
			/// at most SizeConst minus 1 characters plus the terminator.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
			public string device_name;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
			public string job_size;
			[MarshalAs(UnmanagedType.I4)]
			public int num_copies; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
			public string _fiery; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string title; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
			public string duplex_printed; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
			public string timestamp_done_printing; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
			public string job_id;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
			public string media_size; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
			public string media_type; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string user_name; 
			[MarshalAs(UnmanagedType.I4)]
			public int num_pages; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string queue_name; 
			[MarshalAs(UnmanagedType.I4)]
			public int num_bw_pages; 
			[MarshalAs(UnmanagedType.I4)]
			public int num_color_pages; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
			public string timestamp_done_spooling; 
		}

		/// <summary>
		/// Gets the EFI Server Information.
		/// </summary>
		public struct EFIServerInfo
		{
			/// <summary>
			/// Filled in place by getEFIServerInfo, so the layout must match the native struct
			/// exactly.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string name; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
			public string version; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string serial_number; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
			public string locale;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string timezone; 
			[MarshalAs(UnmanagedType.I4)]
			public int disk_available; 
			[MarshalAs(UnmanagedType.I4)]
			public int disk_total; 
			[MarshalAs(UnmanagedType.I4)]
			public int memory_available; 
			[MarshalAs(UnmanagedType.I4)]
			public int memory_total; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string epoch_time; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string uptime; 
		}

        public struct EFIUserList
        {
            /// <summary>
            /// Each native user entry is one fixed 128-character buffer holding a single name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string userlist;
        }             


		/*************************************************************************************************************************
		*Methods for calling and decoding the EFI Library. These are the methods that the user will call.						 *
		**************************************************************************************************************************/

        /// <summary>
        /// The constructor has no input arguments.
        /// </summary>
        public EFIDevice()
        { }

        /// <summary>
        /// The constructor that takes the credentials of the hostname, userid, and password as input arguments.
        /// </summary>
        /// <param name="in_hostname"></param>
        /// <param name="in_userid"></param>
        /// <param name="in_password"></param>
		public EFIDevice(string in_hostname, string in_userid, string in_password)
		{
			// The credentials are stored and sent with every native call made later. They can be
			// changed through the properties between calls.
			hostname = in_hostname;
			userid = in_userid;
			password = in_password;
		}

        /// <summary>
        /// Retrieve the Job Account Information.
        /// </summary>
        /// <param name="arrJobAcctInfo"></param>
        /// <param name="numjobs"></param>
		public void getJobAccountingInformation(ref ArrayList arrJobAcctInfo, ref int numjobs)
		{
			int status = 0;
			ArrayList a = new ArrayList();
			int totalJobs = 0;
			string errorMsg = "";

			response harmonyResponse;
            harmonyResponse = new response();

            EFIJobAcctInfo jsAcctInfo;
            jsAcctInfo = new EFIJobAcctInfo();

            //Point to an unmanaged memory block

			IntPtr ptrJobAcctInfo= IntPtr.Zero;
			// A return of 0 means failure. On success the library fills ptrJobAcctInfo with the
			// start of a contiguous record array and totalJobs with the record count. When
			// totalJobs is 0 the loop below adds nothing.
			status=getJobAccountingInfo(ref ptrJobAcctInfo, ref totalJobs, m_strhostname, m_struserid, m_strpassword, ref harmonyResponse, timeout, encryptON);

			// On failure, numjobs is reset before throwing, so callers see 0 jobs. The exception
			// message is the raw harmony code followed by its decoded text, and Source holds the
			// native error context.
			if(status == 0) 
			{
				numjobs=0;
				errorMsg = decodeHarmonyError(harmonyResponse.harmonyMessage);
                errorMsg = harmonyResponse.harmonyMessage + ": " + errorMsg;
				Exception ex = new Exception(errorMsg);
				ex.Source=harmonyResponse.errorContext;
				throw ex;
			}

			numjobs = totalJobs;

			for(int i = 0; i < numjobs; i++)
			{
				// Copies one record out of native memory into a managed struct. The strings are
				// copied here, so later pointer movement does not affect records already added.
				jsAcctInfo = (EFIJobAcctInfo)Marshal.PtrToStructure(ptrJobAcctInfo, typeof(EFIJobAcctInfo));

				// The next record starts one marshalled struct size past the current one, so the
				// native array must use the same layout and field sizes as EFIJobAcctInfo.
				// Changing any SizeConst shifts every later record. The address is stepped as a
				// 64-bit value, so this works in both 32-bit and 64-bit processes.
				ptrJobAcctInfo = new IntPtr(ptrJobAcctInfo.ToInt64() + Marshal.SizeOf(jsAcctInfo));

				// Rewrites both timestamps in place before storing them. A timestamp that does not
				// split into exactly five space-separated parts is kept unchanged.
				convertStringToDateTime(ref jsAcctInfo.timestamp_done_printing);
				convertStringToDateTime(ref jsAcctInfo.timestamp_done_spooling);
				arrJobAcctInfo.Add(jsAcctInfo);
			}
		}

        /// <summary>
        /// Retrieves the Server Information.
        /// </summary>
        /// <param name="srvinfo"></param>
		public void getServerInfo(ref EFIServerInfo srvinfo)
		{
			EFIServerInfo serverInfo;
            serverInfo = new EFIServerInfo();

            response harmonyResponse;
            harmonyResponse = new response();
			
			int status=0;
			string errorMsg = "";

			status=getEFIServerInfo(ref serverInfo, m_strhostname, m_struserid, m_strpassword, ref harmonyResponse, timeout, encryptON);
			// srvinfo is assigned before the status check, so the caller's struct is overwritten
			// even when the call fails and an exception follows.
			srvinfo = serverInfo;

			if(status == 0) 
			{
				errorMsg = decodeHarmonyError(harmonyResponse.harmonyMessage);
                errorMsg = harmonyResponse.harmonyMessage + ": " + errorMsg;
				Exception ex = new Exception(errorMsg);
				ex.Source=harmonyResponse.errorContext;
				throw ex;
			}
		}

		/// <summary>
		/// Reorders a five-part date so that Convert.ToDateTime can parse it. The fourth part moves
		/// to the end and the fifth moves before it, with ", " between parts. For example "Mon Jan
		/// 05 10:20:30 2009" becomes "Mon, Jan, 05, 2009, 10:20:30". Parsing and ToString both use
		/// the current culture, and a string that does not parse throws FormatException.
		/// </summary>
		public void convertStringToDateTime(ref string strDate)
		{
			string[] tempStr=new string[10];
			tempStr = strDate.Split(' ');
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			if(tempStr.Length == 5)
			{
				sb.Append(tempStr[0] + ", " );
				sb.Append(tempStr[1] + ", " );
				sb.Append(tempStr[2] + ", " );
				sb.Append(tempStr[4] + ", " );
				sb.Append(tempStr[3] );

				System.DateTime dt;
                dt = new System.DateTime();
				dt = Convert.ToDateTime(sb.ToString());
				strDate = dt.ToString();

			}
		}

        /// <summary>
        /// Retrieves the List of Users.
        /// </summary>
        /// <param name="listUsers"></param>
        /// <param name="numusers"></param>
        public void getServerUserList(ref ArrayList listUsers, ref int numusers)
        {
            int status = 0;
            int totalUsers = 0;
            string errorMsg = "";


            response harmonyResponse;
            harmonyResponse = new response();

            EFIUserList userlist;
            userlist = new EFIUserList();

            //Point to an unmanaged memory block

            IntPtr ptrUserlist = IntPtr.Zero;
            // Only the hostname is sent for the user list; the stored userid and password are not
            // passed to this call.
            status = getEFIUserList(ref ptrUserlist, ref totalUsers, m_strhostname, ref harmonyResponse, timeout, encryptON);

            if (status == 0)
            {
                numusers = 0;
                errorMsg = decodeHarmonyError(harmonyResponse.harmonyMessage);
                errorMsg = harmonyResponse.harmonyMessage + ": " + errorMsg;
                Exception ex = new Exception(errorMsg);
                ex.Source = harmonyResponse.errorContext;
                throw ex;
            }

            numusers = totalUsers;

            for (int i = 0; i < numusers; i++)
            {
                userlist = (EFIUserList)Marshal.PtrToStructure(ptrUserlist, typeof(EFIUserList));

                // Each user entry is a fixed 128-character block, so the pointer moves by
                // Marshal.SizeOf(EFIUserList) per entry. As with the job records, the address is
                // stepped as a 64-bit value.
                ptrUserlist = new IntPtr(ptrUserlist.ToInt64() + Marshal.SizeOf(userlist));
                listUsers.Add(userlist);
            }
        }

        /// <summary>
        /// Clears the Job Log.
        /// </summary>
        /// <returns></returns>
        public int clearJobLog()
        {
            int error = 0;
            string errorMsg = "";

            response harmonyResponse;
            harmonyResponse = new response();

            // The returned value is nonzero whenever this method returns normally, because 0
            // throws.
            error = clearJobLog(m_strhostname, m_struserid, m_strpassword, ref harmonyResponse, timeout, encryptON);
            if (error == 0)
            {
                errorMsg = decodeHarmonyError(harmonyResponse.harmonyMessage);
                errorMsg = harmonyResponse.harmonyMessage + ": " + errorMsg;
                Exception ex = new Exception(errorMsg);
                ex.Source = harmonyResponse.errorContext;
                throw ex;
            }
            return error;
        }

        /// <summary>
        /// Creates a new server user.
        /// </summary>
        /// <param name="srvUserId"></param>
        /// <param name="srvUserPwd"></param>
        public void createNewUser(string srvUserId, string srvUserPwd)
        {
            string errorMsg = "";

            response harmonyResponse;
            harmonyResponse = new response();

            int iErrorCode = 0;

            // Success and failure follow the same rule as the other native calls: 0 means failure
            // and fills harmonyResponse with the harmony code and context.
            iErrorCode = createUser(m_strhostname, m_struserid, m_strpassword, srvUserId, srvUserPwd, ref harmonyResponse, timeout, encryptON);

            if (iErrorCode == 0)
            {
                errorMsg = decodeHarmonyError(harmonyResponse.harmonyMessage);
                errorMsg = harmonyResponse.harmonyMessage + ": " + errorMsg;
                Exception ex = new Exception(errorMsg);
                ex.Source = harmonyResponse.errorContext;
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a server user with the given ID.
        /// </summary>
        /// <param name="srvUserId"></param>
        public void deleteUser(string srvUserId)
        {
            string errorMsg = "";

            response harmonyResponse;
            harmonyResponse = new response();

            int iErrorCode = 0;

            iErrorCode = deleteUser(m_strhostname, m_struserid, m_strpassword, srvUserId, ref harmonyResponse, timeout, encryptON);

            if (iErrorCode == 0)
            {
                errorMsg = decodeHarmonyError(harmonyResponse.harmonyMessage);
                errorMsg = harmonyResponse.harmonyMessage + ": " + errorMsg;
                Exception ex = new Exception(errorMsg);
                ex.Source = harmonyResponse.errorContext;
                throw ex;
            }
        }

        /// <summary>
        /// Changes the password for a client.
        /// </summary>
        /// <param name="srvUserId"></param>
        /// <param name="srvUserPwd"></param>
        public void setUserPassword(string srvUserId, string srvUserPwd)
        {
            string errorMsg = "";

            response harmonyResponse;
            harmonyResponse = new response();

            int iErrorCode = 0;

            iErrorCode = setUserPwd(m_strhostname, m_struserid, m_strpassword, srvUserId, srvUserPwd, ref harmonyResponse, timeout, encryptON);

            if (iErrorCode == 0)
            {
                errorMsg = decodeHarmonyError(harmonyResponse.harmonyMessage);
                errorMsg = harmonyResponse.harmonyMessage + ": " + errorMsg;
                Exception ex = new Exception(errorMsg);
                ex.Source = harmonyResponse.errorContext;
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the harmony message to a human readable language.
        /// </summary>
        /// <param name="HarmonyError"></param>
        /// <returns></returns>
        public String decodeHarmonyError(String HarmonyError)
        {
            string strErrorMsg = "";

            System.Xml.XmlDocument xmlDoc;
            xmlDoc = new System.Xml.XmlDocument();
            // The message file is loaded again on every call. An empty or missing path makes Load
            // throw, and that exception replaces the one the caller was about to build.
            string decodeFilePath  = (EFIErrorMessagesFilePath);
            // Setting XmlResolver to null stops the document from resolving external entities or
            // DTDs while loading.
            xmlDoc.XmlResolver=null;
            xmlDoc.Load(decodeFilePath);


            string strStartLevel = "HARMONY_ERROR_MESSAGE";
            string strXpathNode = String.Empty;

            // The root element name is checked against HARMONY_ERROR_MESSAGE and used as an XPath
            // only when ValidateString accepts it. Otherwise the result is an empty string.
            if (MimeZo.SecurityProvider.SecurityCommon.ValidateString(out strXpathNode, xmlDoc.DocumentElement.Name, strStartLevel))
            {
                XmlNodeList nodeList = xmlDoc.SelectNodes(strXpathNode);
                foreach (XmlNode node in nodeList)
                {
                    for (Int32 iChildCount = 0; iChildCount < node.ChildNodes.Count; iChildCount++)
                    {
                        // Matches on the child element's name, not its text. If several children
                        // share the name, the last one wins. When nothing matches, the message is
                        // empty.
                        if (node.ChildNodes.Item(iChildCount).Name == HarmonyError)
                            strErrorMsg = node.ChildNodes.Item(iChildCount).InnerText;
                    }
                }
            }
            return strErrorMsg;
        }

		/*******************************************************************************************
		*Properties and methods for retrieving and setting the member variables of the class.		*
		********************************************************************************************/
/*************************************************************************************/
//MEMBER FUNCTIONS         
/**************************************************************************************/

		//Property for the password, username, and hostname for credentials to access the device.
		public string userid
		{
			get {return m_struserid;}
			set {m_struserid = value;}
		}
		public string password
		{
			get {return  m_strpassword;}
			set {m_strpassword = value;}
		}
		public string hostname
		{
			get {return m_strhostname;}
			set {m_strhostname = value;}
		}
		
		//Set the timeout and infamous encrypt on.
		public int timeout
		{
			get {return m_timeout;}
			set {m_timeout = value;}
		}
		public bool encryptON
		{
			get {return m_encryptON;}
			set {m_encryptON = value;}
		}

        //Property for the EFI error message file path
        public string EFIErrorMessagesFilePath
        {
            get { return m_strEFIErrorMessagesFilePath; }
            set { m_strEFIErrorMessagesFilePath = value; }
        }
			
	}
}
