/*
 * Hides page names and query strings in URLs by AES-encrypting them into Base64, and restores them
 * when requests come in. Encrypt turns a page URL into either a value= query or a link= path
 * segment. On BeginRequest, either marker in the incoming URL triggers a path rewrite to what
 * Decrypt recovers. All cryptography goes through one shared static AES instance, reconfigured
 * under a lock on every call so concurrent requests cannot interleave settings.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Web;

namespace WelriVex
{
    public class EncodeQueryStringModule : IHttpModule
    {

        /// <summary>
        /// The UTF-8 bytes of the IV and key constants must be 16 and 32 bytes long to suit a
        /// 128-bit block and a 256-bit key, or assigning them throws.
        /// </summary>
        private const string AesIV256 = @"PLACEHOLDER_IV16";
        private const string AesKey256 = @"PLACEHOLDER_AES_KEY_32_BYTES_XXX";
        private static SymmetricAlgorithm aes;

        static EncodeQueryStringModule()
        {
            aes = new AesCryptoServiceProvider();
        }

        #region IHttpModule Members

        public void Dispose()
        {
        }

        public void Init(HttpApplication context)
        {
            context.BeginRequest += new EventHandler(context_BeginRequest);
            context.EndRequest += new EventHandler(context_EndRequest);
        }

        void context_EndRequest(object sender, EventArgs e)
        {
        }

        void context_BeginRequest(object sender, EventArgs e)
        {
            // The markers are matched anywhere in the full URL string, including host and path.
            if (HttpContext.Current.Request.Url.ToString().Contains("?value") || HttpContext.Current.Request.Url.ToString().Contains("link="))
            {
                HttpContext.Current.RewritePath(Decrypt(HttpContext.Current.Request.Url.ToString()));
            }
        }

        #endregion

        public static string Encrypt(string url)
        {
            if (url.Contains(".aspx?"))
            {
                url = url.Substring(0, url.IndexOf('?')) + "?value=" + Encrypt256(url.Substring(url.IndexOf('?') + 1));
            }
            else if (url.Contains(".aspx"))
            {
                int last = url.LastIndexOf('/');
                url = url.Substring(0, last + 1) + "link=" + Encrypt256(url.Substring(last + 1));
            }
            return url;
        }
        public static string Decrypt(string url)
        {
            if (url.Contains("?value"))
            {
                string strURL = HttpContext.Current.Request.RawUrl;
                // Keeps the raw path up to and including '?', then only the part after the last
                // '/'. For example, /app/page.aspx?value=X gives page.aspx?, and the decrypted
                // id=5 is appended.
                strURL = strURL.Substring(0, strURL.IndexOf("?") + 1);
                strURL = strURL.Substring(strURL.LastIndexOf("/") + 1);
                // The cipher text is taken from after the first '=' in the URL.
                url = strURL + Decrypt256(url.Substring(url.IndexOf('=') + 1));
            }
            else if (url.Contains("link="))
            {
                string strURL = HttpContext.Current.Request.RawUrl;
                strURL = strURL.Substring(0, strURL.IndexOf("link"));
                // For /app/link=X the prefix becomes /app/ and then /. The decrypted page.aspx is
                // appended, and the Replace below strips every '/', leaving page.aspx.
                strURL = strURL.Substring(strURL.LastIndexOf("/"));
                url = strURL + Decrypt256(url.Substring(url.IndexOf('=') + 1));
                url = url.Replace("/", "");
            }
            return url;
        }

        private static string Encrypt256(string url)
        {
            lock (aes)
            {
            aes.BlockSize = 128;
            aes.KeySize = 256;
            aes.IV = Encoding.UTF8.GetBytes(AesIV256);
            aes.Key = Encoding.UTF8.GetBytes(AesKey256);
            aes.Mode = CipherMode.CFB;
            aes.Padding = PaddingMode.PKCS7;
            // Plain text is encoded as UTF-16 (Encoding.Unicode), and Decrypt256 must use the same
            // encoding for the text to round-trip.
            byte[] src = Encoding.Unicode.GetBytes(url);
            using (ICryptoTransform encrypt = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(encrypt.TransformFinalBlock(src, 0, src.Length));
            }
            }
        }
        private static string Decrypt256(string url)
        {
            lock (aes)
            {
            aes.BlockSize = 128;
            aes.KeySize = 256;
            aes.IV = Encoding.UTF8.GetBytes(AesIV256);
            aes.Key = Encoding.UTF8.GetBytes(AesKey256);
            aes.Mode = CipherMode.CFB;
            aes.Padding = PaddingMode.PKCS7;
            // Throws FormatException if the text is not valid Base64.
            byte[] src = Convert.FromBase64String(url);
            using (ICryptoTransform decrypt = aes.CreateDecryptor())
            {
                byte[] dest = decrypt.TransformFinalBlock(src, 0, src.Length);
                return Encoding.Unicode.GetString(dest);
            }
            }
        }
    }
}
