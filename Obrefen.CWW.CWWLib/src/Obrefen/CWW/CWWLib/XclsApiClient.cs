using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Web;
namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Static class state (key, hasher, error text) is shared by every caller in the process, so
    /// each error overwrites the last.
    /// </summary>
    public class XclsApiClient : Base  // CWW #16822 added :Base
    {
        /// <summary>
        /// Resolved in the static initializer through HttpContext.Current, so the type must first
        /// be touched during a web request or initialization fails.
        /// </summary>
        static public readonly string m_keyFilePath = HttpContext.Current.Server.MapPath("~/bin/rsa.key");
        public static string InterfaceUsername = "XDM";  //Same for all CWW sites
        // CWW #16822 set to null
        private static RSACryptoServiceProvider m_rsa = null;
        private static readonly SHA1CryptoServiceProvider shaHasher = new SHA1CryptoServiceProvider();
        static private string mErrorString = string.Empty;  // CWW #16822 static

        public static string ErrorString
        {
            get { return mErrorString; }
        }

        /// <summary>
        /// Runs setParams once per application domain; a key file added later is not picked up
        /// until restart.
        /// </summary>
        static XclsApiClient()
        {
            // CWW #16822 moved call to setParams to static cons
            setParams();
        }

        private static void setParams()
        {
            /* BEGIN CWW #16822 resetting params */
            CspParameters cspParams = new CspParameters();
            // Uses the machine key store so the provider works under a service account with no
            // loaded user profile.
            cspParams.Flags = CspProviderFlags.UseMachineKeyStore;
            m_rsa = new RSACryptoServiceProvider(cspParams);
            /* END CWW #16822 resetting params */

            if (File.Exists(m_keyFilePath))
            {
                string XmlString = File.ReadAllText(m_keyFilePath);
                m_rsa.FromXmlString(XmlString);
            }
            else
            {
                // A missing key file is not thrown; signing still proceeds with the provider's own
                // key, so callers must check ErrorString.
                mErrorString = "setParams error: File Not Found: " + m_keyFilePath;
            }
        }

        /// <summary>
        /// Joins the arguments with no separator, so {"ab","c"} and {"a","bc"} give the same
        /// signature; null elements append nothing.
        /// </summary>
        public static string createSignature(params string[] args)
        {
            if (args == null)
            {
                mErrorString = "args is null";
                return null;
            }

            if (args.Length == 0)
            {
                mErrorString = "args.Length is 0";
                return null;
            }

            // build up the total string to be hashed
            string sigString = null;
            StringBuilder sb = new StringBuilder(1024);

            foreach (string thisArg in args)
                sb.Append(thisArg);

            var originalBytes = Encoding.UTF8.GetBytes(sb.ToString());

            Byte[] sig = null;

            // Both the shared hasher and the shared provider are locked; always take them in this
            // order to avoid deadlock.
            lock(shaHasher)
            {
                lock(m_rsa)
                {
                    sig = m_rsa.SignData(originalBytes, shaHasher);
                }
            }
            // Result is the Base64 of the RSA SHA1 signature over the UTF-8 bytes.
            sigString = Convert.ToBase64String(sig);

            return sigString;
        }
    }
}
