using Obrefen.Installer.Platform.InfoLogging;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Static helpers that reserve and release HTTP URL prefixes through the HTTP Server API
    /// configuration store. Each call initializes the API in config mode and terminates it again,
    /// so calls do not share state.
    /// </summary>
    public class HttpConfig : LoggingClass
    {
        #region Methodsd

        /// <summary>
        /// Adds the specified URL to the list of reserved URLs for the specified account.
        /// </summary>
        /// <param name="urlPrefix">URL prefix to reserve</param>
        /// <param name="accountName">
        /// Account name for which the URL prefix should be reserved. e.g. "NT AUTHORITY\NetworkService"
        /// </param>
        public static void AddUrlAcl(string urlPrefix, string accountName)
        {
            logger.Output(           "[AddUrlAcl]");
            logger.Output(           "urlPrefix = " + urlPrefix);
            logger.Output(          "accountName = " + accountName);

            if (String.IsNullOrWhiteSpace(urlPrefix))
            {
                logger.OutputError(           "Required URL prefix not specified.");
                throw new ArgumentNullException("urlPrefix", "Required URL prefix not specified.");
            }

            if (String.IsNullOrWhiteSpace(accountName))
            {
                logger.OutputError(           "Required account name not specified.");
                throw new ArgumentNullException("accountName", "Required account name not specified.");
            }

            // The account is translated to a SID here, so an unknown account name throws before
            // the HTTP API is initialized.
            string sddl = CreateSDDL(accountName);

            // The removal runs only after the arguments and the account are checked, so a blank
            // or unknown account keeps an existing reservation; any removal failure is swallowed.
            // This lets an existing reservation for the same prefix be replaced rather than making
            // the add fail.
            if (!string.IsNullOrWhiteSpace(urlPrefix))
            {
                // Since we are about to add a URL ACL...
                // Attempt to remove any URL ACL this could already exist for the URL being added.
                // Apparently this is a requirement as adding something that already exists will fail
                // and so does adding it if the URL is already claimed by another application (in some cases anyway).
                TryRemoveUrlAcl(urlPrefix);
            }

            HTTP_SERVICE_CONFIG_URLACL_SET inputConfigInfo = new HTTP_SERVICE_CONFIG_URLACL_SET();

            inputConfigInfo.Key.UrlPrefix = urlPrefix;
            inputConfigInfo.Param.Sddl = sddl;

            // HttpInitialize must succeed before any configuration call, and every successful
            // initialize is paired with the HttpTerminate in the finally block.
            int retVal = HttpInitialize(new HTTPAPI_VERSION(1, 0), HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
            if (retVal != 0)
            {
                logger.OutputError(           string.Format("Failed to add URL ACL for '{0}': HttpInitialize failed with error code {1}", urlPrefix, retVal));
                throw GetException("HttpInitialize", retVal);
            }

            try
            {
                // The size passed is that of the managed struct holding two string pointers, which
                // the API reads as the key and parameter pair.
                retVal = HttpSetServiceConfigurationAcl(IntPtr.Zero, HttpServiceConfigUrlAclInfo, ref inputConfigInfo, Marshal.SizeOf(typeof(HTTP_SERVICE_CONFIG_URLACL_SET)), IntPtr.Zero);
                if (retVal != 0)
                {
                    logger.OutputError(           string.Format("Failed to add URL ACL for '{0}': HttpSetServiceConfigurationAcl failed, Error Code = {1}", urlPrefix, retVal));
                    throw GetException("HttpSetServiceConfigurationAcl", retVal);
                }

                logger.Output(           "Successfully added URL ACL for '" + urlPrefix + "'");
            }
            finally
            {
                // An exception thrown here replaces any exception already propagating from the try
                // block, so the original HttpSetServiceConfiguration error is then lost.
                retVal = HttpTerminate(HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
                if (retVal != 0)
                {
                    throw GetException("HttpTerminate", retVal);
                }
            }
        }


        /// <summary>
        /// Adds the specified URL to the list of reserved URLs for the specified account.
        /// </summary>
        /// <param name="urlPrefixes">URL prefixes to reserve</param>
        /// <param name="accountName">
        /// Account name for which to reserve the URL prefixes. e.g. NT AUTHORITY\NetworkService
        /// </param>
        /// <param name="rollBackOnFail">remove any URL ACLs that were added before failiure</param>
        public static void AddUrlAclList(IEnumerable<string> urlPrefixes, string accountName, bool rollBackOnFail = true)
        {
            if (String.IsNullOrWhiteSpace(accountName))
            {
                logger.OutputError(           "[AddUrlAclList] Can't add URL ACLs: an account name was not specified (null / empty / whitespace).");
                throw new ArgumentNullException("accountName", "Can't add URL ACLs: an account name was not specified.");
            }
            logger.Output(           "[AddUrlAclList] accountName = " + accountName);

            if (urlPrefixes == null)
            {
                logger.OutputError(           "[AddUrlAclList] Can't add URL ACLs: the specified list of url prefixes is NULL.");
                throw new ArgumentNullException("urlPrefixes", "Can't add URL ACLs: the specified list of url prefixes is NULL.");
            }

            // Duplicates are dropped first so the added count can be compared with the distinct
            // count. For example, three prefixes with one repeated give an expected count of two.
            List<string> urlPrefixesList = urlPrefixes.Distinct().ToList();

            logger.Output(           string.Format("[AddUrlAclList] Url count = {0}", urlPrefixesList.Count()));


            // An empty list is treated as a caller error, not as a successful no-op.
            if (!urlPrefixesList.Any())
            {
                logger.OutputError(           "[AddUrlAclList] Can't add URL ACLs: the specified list of url prefixes contains no items.");
                throw new ArgumentNullException("urlPrefixes", "Can't add URL ACLs: the specified list of url prefixes contains no items.");
            }

            List<string> addedList = new List<string>();

            // Each prefix is attempted even after an earlier one fails, so that every failure is
            // logged before the list is judged.
            foreach (string urlPrefix in urlPrefixesList)
            {
                try
                {
                    AddUrlAcl(urlPrefix, accountName);
                    addedList.Add(urlPrefix);
                }
                catch (Exception ex)
                {
                    logger.OutputError(               string.Format("[AddUrlAclList] Failed to add URL ACL for '{0}' [exception] {1}", urlPrefix, ex));
                }
            }

            logger.Output(           string.Format("[AddUrlAclList] Added URL ACLs count = {0}, Expected = {1}", addedList.Count, urlPrefixesList.Count));

            // Any shortfall fails the whole call. With rollback on, only the prefixes this call
            // added are removed, not ones reserved beforehand.
            if (addedList.Count != urlPrefixesList.Count)
            {
                logger.OutputError(           "[AddUrlAclList] Failed to add all requested URL ACLs");

                if (rollBackOnFail)
                {
                    logger.Output(               "[AddUrlAclList] Rolling back (removing) any URL ACLs that were added");
                    // Rollback errors are swallowed so that the exception below is still thrown.
                    TryRemoveUrlAclList(addedList);
                }

                throw new Exception(string.Format("Failed to add all {0} of the request URL ACLs.", urlPrefixesList.Count));
            }
        }


        /// <summary>
        /// Adds the specified URL to the list of reserved URLs for the specified account.
        /// </summary>
        /// <param name="urlPrefixes">URL prefixes to reserve</param>
        /// <param name="accountName">
        /// Account name for which to reserve the URL prefixes. e.g. NT AUTHORITY\NetworkService
        /// </param>
        /// <param name="rollBackOnFail">remove any URL ACLs that were added before failiure</param>
        public static bool TryAddUrlAclList(IEnumerable<string> urlPrefixes, string accountName, bool rollBackOnFail = true)
        {
            // Every exception, including argument errors, becomes a false result with no detail
            // returned. Details are only in the log.
            try
            {
                HttpConfig.AddUrlAclList(urlPrefixes, accountName, rollBackOnFail);
                return true;
            }
            catch { }

            return false;
        }


        /// <summary>
        /// Attempts to remove multiple URL ACLs.
        /// </summary>
        /// <param name="urlPrefixes">URL prefixes for which to remove the corresponding URL ACLs</param>
        public static void RemoveUrlAclList(IEnumerable<string> urlPrefixes)
        {
            if(urlPrefixes == null)
            {
                logger.OutputError(           "[RemoveUrlAclList] Can't remove URL ACLs: 'urlPrefixes' is NULL.");
                throw new ArgumentNullException("Can't remove URL ACLs: 'urlPrefixes' is NULL.");
            }

            List<string> urlPrefixesList = urlPrefixes.Distinct().ToList();


            // An empty list throws here, so TryRemoveUrlAclList returns false for it even though
            // there is nothing to remove.
            if (!urlPrefixesList.Any())
            {
                logger.OutputError(           "[RemoveUrlAclList] Can't remove URL ACLs: no url prefixes were specified.");
                throw new ArgumentException("Can't remove URL ACLs: no url prefixes were specified.", "urlPrefixes");
            }

            logger.Output(           string.Format("[RemoveUrlAclList] Count = {0}", urlPrefixesList.Count));

            int successCount = 0;

            foreach (string urlPrefix in urlPrefixesList)
            {
                try
                {
                    HttpConfig.RemoveUrlAcl(urlPrefix);
                    successCount++;
                }
                catch (Exception ex)
                {
                    logger.OutputError(               string.Format("[RemoveUrlAclList] Failed to remove URL ACL '{0}' [exception] {1}", urlPrefix, ex));
                }
            }

            logger.Output(            string.Format("[RemoveUrlAclList] Removed {0} of {1} total URL ACLs", successCount, urlPrefixesList.Count));

            // Partial failure only logs a warning and does not throw, so the Try wrapper still
            // returns true.
            if (successCount != urlPrefixesList.Count)
            {
                logger.OutputWarning(           string.Format("[RemoveUrlAclList] Only {0} of the expected {1} URL ACLs were removed.", successCount, urlPrefixesList.Count));
            }
        }



        /// <summary>
        /// Attempts to remove multiple URL ACLs.
        /// </summary>
        /// <param name="urlPrefixes">URL prefixes for which to remove the corresponding URL ACLs</param>
        public static bool TryRemoveUrlAclList(IEnumerable<string> urlPrefixes)
        {
            try
            {
                HttpConfig.RemoveUrlAclList(urlPrefixes);
                return true;
            }
            catch { }

            return false;
        }


        /// <summary>
        /// Removes the specified URL from the list of reserved URLs.
        /// </summary>
        /// <param name="urlPrefix">URL prefix to remove from the reserved list</param>
        public static void RemoveUrlAcl(string urlPrefix)
        {
            logger.Output(           "[RemoveUrlACL]");
            logger.Output(           "urlPrefix = " + urlPrefix);

            if (String.IsNullOrWhiteSpace(urlPrefix))
            {
                logger.OutputError(           "A URL prefix is required but was not specified");
                throw new ArgumentNullException("urlPrefix", "Can't remove URL ACL: no URL was specified");
            }

            const int HTTP_INITIALIZE_CONFIG = 0x00000002;

            HTTP_SERVICE_CONFIG_URLACL_SET inputConfigInfo = new HTTP_SERVICE_CONFIG_URLACL_SET();
            inputConfigInfo.Key.UrlPrefix = urlPrefix;
            // Deletion matches on the key alone, so no SDDL is needed and an empty string is sent.
            inputConfigInfo.Param.Sddl = "";

            int retVal = HttpInitialize(new HTTPAPI_VERSION(1, 0), HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
            if (retVal != 0)
            {
                logger.OutputError(           string.Format("HttpInitialize failed with error code {0}", retVal));
                throw GetException("HttpInitialize", retVal);
            }

            try
            {
                retVal = HttpDeleteServiceConfigurationAcl(IntPtr.Zero, HttpServiceConfigUrlAclInfo, ref inputConfigInfo, Marshal.SizeOf(typeof(HTTP_SERVICE_CONFIG_URLACL_SET)), IntPtr.Zero);
                switch (retVal)
                {
                    case 0:
                        logger.Output(               "Success");
                        break;
                    // Error 2 means no reservation exists for this prefix. It is treated as
                    // success, which makes removal idempotent.
                    case 2:
                        logger.Output(               "Not Found");
                        break;
                    default:
                        logger.OutputError(               string.Format("FAILED: HttpDeleteServiceConfigurationAcl, error code {0}", retVal));
                        throw GetException("HttpDeleteServiceConfigurationAcl", retVal);
                }

            }
            finally
            {
                // As in AddUrlAcl, a failure here masks any exception thrown by the delete call.
                retVal = HttpTerminate(HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
                if (retVal != 0)
                {
                    logger.OutputError(               string.Format("HttpTerminate, error code {0}", retVal));
                    throw GetException("HttpTerminate", retVal);
                }
            }
        }


        /// <summary>
        /// Removes the specified URL from the list of reserved URLs.
        /// </summary>
        /// <param name="urlPrefix">URL prefix to remove from the reserved list</param>
        public static bool TryRemoveUrlAcl(string urlPrefix)
        {
            // TryRemoveUrlAcl is used before every add, so it must never throw.
            try
            {
                HttpConfig.RemoveUrlAcl(urlPrefix);
                return true;
            }
            catch { }

            return false;
        }


        private static Exception GetException(String fcn, int errorCode)
        {
            return new Exception(String.Format("{0} failed: {1}", fcn, GetWin32ErrorMessage(errorCode)));
        }

        private static String CreateSDDL(string account)
        {
            /* 
             GX - generic execute. Examples use full control (GA); less access is chosen here.
            See - http://support.microsoft.com/kb/822878/en-us
            See also - http://msdn.microsoft.com/en-us/library/cc246011.aspx
            Also useful: http://stackoverflow.com/questions/1524421/c-sharp-httplistener-basicauthenticationprovider
            */

            using (Sid sid = new Sid(account))
            {
                // The DACL grants only generic execute to the account's SID, which is enough for
                // the account to register the prefix.
                return String.Format("D:(A;;GX;;;{0})", sid.sid);
            }
        }


        private static string GetWin32ErrorMessage(int errorCode)
        {
            return System.Runtime.InteropServices.Marshal.GetExceptionForHR(HRESULT_FROM_WIN32(errorCode)).ToString();
        }

        /// <summary>
        /// A positive Win32 code is mapped into the FACILITY_WIN32 HRESULT space. For example, 5
        /// becomes 0x80070005. Zero and negative values are assumed to be HRESULTs already and are
        /// passed through unchanged.
        /// </summary>
        private static int HRESULT_FROM_WIN32(int errorCode)
        {
            if (errorCode <= 0)
                return errorCode;
            else
                return unchecked((int)0x80070000) | (0x0000FFFF & errorCode);
        }

        #endregion


        #region Structures

        /// <summary>
        /// Field order and the 16-bit sizes must match the native version struct, since it is
        /// passed by value.
        /// </summary>
        private struct HTTPAPI_VERSION
        {
            private short Major;
            private short Minor;
            
            public HTTPAPI_VERSION(short maj, short min)
            {
                Major = maj;
                Minor = min;
            }
        }

        private sealed class Sid : IDisposable
        {
            public IntPtr pSid = IntPtr.Zero;
            public SecurityIdentifier sid = null;

            public Sid(string account)
            {
                // Translate throws IdentityNotMappedException when the account cannot be resolved.
                sid = (SecurityIdentifier)new NTAccount(account).Translate(typeof(SecurityIdentifier));
                Byte[] buf = new Byte[sid.BinaryLength];
                sid.GetBinaryForm(buf, 0);
                
                pSid = Marshal.AllocHGlobal(sid.BinaryLength);
                Marshal.Copy(buf, 0, pSid, sid.BinaryLength);
            }

            public void Dispose()
            {
                if (pSid != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pSid);
                    pSid = IntPtr.Zero;
                }
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// The finalizer frees the unmanaged copy if Dispose was never called. Dispose resets
            /// pSid so the memory is never freed twice.
            /// </summary>
            ~Sid() { Dispose(); }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct HTTP_SERVICE_CONFIG_URLACL_KEY
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string UrlPrefix;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct HTTP_SERVICE_CONFIG_URLACL_PARAM
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Sddl;
        }

        /// <summary>
        /// Key must come before Param, because the native set struct is laid out in that order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HTTP_SERVICE_CONFIG_URLACL_SET
        {
            public HTTP_SERVICE_CONFIG_URLACL_KEY Key;
            public HTTP_SERVICE_CONFIG_URLACL_PARAM Param;
        }

        #endregion

        #region Interop/API/Imports
        [DllImport("httpapi.dll", EntryPoint = "HttpSetServiceConfiguration", ExactSpelling = true)]
        private static extern int HttpSetServiceConfigurationAcl(IntPtr mustBeZero, [In] int configID, [In] ref HTTP_SERVICE_CONFIG_URLACL_SET configInfo, int configInfoLength, IntPtr mustBeZero2);

        [DllImport("httpapi.dll", EntryPoint = "HttpDeleteServiceConfiguration", ExactSpelling = true)]
        private static extern int HttpDeleteServiceConfigurationAcl(IntPtr mustBeZero, int configID, [In] ref HTTP_SERVICE_CONFIG_URLACL_SET configInfo, int configInfoLength, IntPtr mustBeZero2);

        [DllImport("httpapi.dll")]
        private static extern int HttpInitialize(HTTPAPI_VERSION version, int flags, IntPtr mustBeZero);

        [DllImport("httpapi.dll")]
        private static extern int HttpTerminate(int flags, IntPtr mustBeZero);
        #endregion

        /// <summary>
        /// This is the config ID for URL ACL entries, used by both the set and the delete calls.
        /// </summary>
        private const int HttpServiceConfigUrlAclInfo = 2;
        private const int HTTP_INITIALIZE_CONFIG = 0x00000002;
    }
}
