/*
 * Provides two static helpers that share no state: IsOverride reads an on/off switch from the
 * application settings, and WriteToFile drops a received message into a new file under the install
 * directory's XCGFiles folder. The file starts with a single HEADER element filled from proxy
 * constants, the service name, the configured XCG URL and a SHA-256 hash of the unpacked payload.
 * The payload bytes follow it directly. WriteToFile reports failure through its return value and
 * the error log instead of throwing.
 */
#region Usings

using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Data.SqlClient;
using System.Security.Cryptography;
using CaldaNex.ConstantsLib;
using MimeZo.SecurityProvider;

#endregion

namespace Obrefen.CWW.CWWLib.CaldaNexPort.Process
{
    public class XDMAgentOverride
    {
        #region Methods

        /// <summary>
        /// A missing key, or a value that bool.TryParse rejects such as "yes", yields false; "true"
        /// in any letter case yields true.
        /// </summary>
        public static bool IsOverride()
        {
            bool isOverride = false;

            if (ConfigurationManager.AppSettings["XDMAgentOverride"] != null)
            {
                bool outResult = false;
                bool.TryParse(ConfigurationManager.AppSettings["XDMAgentOverride"], out outResult);
                isOverride = outResult;
            }

            return isOverride;
        }

        public static bool WriteToFile(string serviceName, byte[] message)
        {
            try
            {
                string strTempPath = Common.getCWWInstallDirectory().TrimEnd(new char[] { '/', '\\' });
                // The {0} placeholder stays in the path through validation and is replaced by a
                // new GUID when the stream is created, so every call writes a distinct file.
                string filePath = strTempPath + @"\XCGFiles\{0}.xml";

                StringBuilder header = new StringBuilder();

                // Template with ten placeholders, {0} to {9}, matched by position to the
                // String.Format arguments below; only the publisher name is HTML-encoded before
                // insertion.
                header.Append("<HEADER id=\"{0}\" servicename=\"{1}\" compress=\"{2}\" encrypt=\"{3}\" authorize=\"{4}\" authenticate=\"{5}\" ");
                header.Append("publisher=\"{6}\" publisherName=\"{7}\" version=\"{8}\" XcgUrl=\"{9}\" >");
                header.Append("</HEADER>");

                string AuthorizationToken = XCGProxyConstants.AuthorizationToken;
                string AuthenticationToken = XCGProxyConstants.AuthenticationToken;
                string PublisherGuid = XCGProxyConstants.PublisherGuid;
                string PublisherName = XCGProxyConstants.PublisherName;
                string SoftwareVersion = XCGProxyConstants.SoftwareVersion;

                // Validate the file path as a standard data file
                if (!SecurityCommon.ValidatePath(filePath, SecurityCommon.PathValidatorDirectories.CommonDataDirectory))
                    throw new Exception("WriteToFile: Invalid path: " + filePath);

                FileStream f = new FileStream(
                    string.Format(filePath, Guid.NewGuid().ToString()),
                    FileMode.Create);

                using (f)
                {
                    byte[] response = Common.UnPackageReceivedData(message);

                    //Convert the stream into a string.
                    UTF8Encoding utf8 = new UTF8Encoding();
                    // The hash covers the unpacked bytes that are actually written, not the
                    // incoming message.
                    string hashValue = GetHashcode(response);

                    // Compress and encrypt are always written as "true", whatever the payload
                    // holds.
                    byte[] header_byte = utf8.GetBytes(String.Format(header.ToString(), hashValue,
                        serviceName, "true", "true",
                        AuthorizationToken, AuthenticationToken,
                        PublisherGuid, SecurityCommon.HttpUtilityHtmlEncode(PublisherName), SoftwareVersion, GlobalSettings.getInstance().gs_XcgURL));

                    f.Write(header_byte, 0, header_byte.Length);
                    f.Write(response, 0, response.Length);
                    f.Close();
                }
                return true;
            }
            catch (Exception e)
                when ((e is SqlException || e is ArgumentException || e is ArgumentNullException || e is InvalidOperationException ||
                    e is NullReferenceException || e is ArgumentOutOfRangeException)
                    || e != null)
            {
                // The filter admits any non-null exception, so every failure ends here, is logged
                // by message only and returns false.
                ErrorLog.getInstance().logError(e.Message);
                return false;
            }
        }


        /// <summary>
        /// Each of the 32 SHA-256 bytes becomes two uppercase hex digits and a space, and the
        /// trailing space is trimmed; bytes 0x0A and 0xFF would begin the result as "0A FF", and
        /// the full string is 95 characters.
        /// </summary>
        private static string GetHashcode(byte[] bytes)
        {
            string hash = string.Empty;
            HashAlgorithm sha = HashAlgorithm.Create("SHA256");
            byte[] hashbyte = sha.ComputeHash(bytes);

            foreach (byte x in hashbyte)
                hash += String.Format("{0:X2} ", x);

            sha.Clear();
            return hash.Trim();
        }

        #endregion
    }
}
