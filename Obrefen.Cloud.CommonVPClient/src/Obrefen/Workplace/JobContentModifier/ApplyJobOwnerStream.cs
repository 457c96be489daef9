using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Obrefen.Workplace.JobContentModifier
{
    /// <summary>
    /// A job stream whose header names the given owner: in an XPIF ticket the originating and
    /// requesting user names (the originating domain is emptied), in a basic PCL6 job the
    /// XJAUSERNAME line, in a basic PostScript job the %%For comment. The rest of the job passes
    /// through unchanged.
    /// </summary>
    public class ApplyJobOwnerStream : JobContentModifierBaseStream
    {
        private const string XPIF_END_TAG = "</xpif>";
        private static readonly Regex OriginatingUserName = new Regex("(<job-originating-user-name[^>]*>)[^<]*(</job-originating-user-name>)");
        private static readonly Regex RequestingUserName = new Regex("(<requesting-user-name[^>]*>)[^<]*(</requesting-user-name>)");
        private static readonly Regex OriginatingUserDomain = new Regex("(<job-originating-user-domain[^>]*>)[^<]*(</job-originating-user-domain>)");
        private static readonly Regex XjaUserName = new Regex("@PJL XJAUSERNAME = [^\r\n]*");
        private static readonly Regex PostScriptFor = new Regex("%%For: [^\r\n]*");

        private readonly string _jobOwner;

        protected ApplyJobOwnerStream(Stream inputStream, string jobOwner, ILogger logger)
        {
            _inputStream = inputStream;
            _jobOwner = jobOwner ?? string.Empty;
            _logger = logger ?? new EmtpyLogger();
        }

        public static ApplyJobOwnerStream Create(Stream inputStream, string jobOwner, ILogger logger)
        {
            if (inputStream == null)
            {
                throw new ArgumentNullException("inputStream");
            }

            var stream = new ApplyJobOwnerStream(inputStream, jobOwner, logger);
            stream.GenerateHeader();
            return stream;
        }

        protected override void GenerateHeader()
        {
            base.GenerateHeader();
            try
            {
                // Latin-1 maps every byte to one character, so the edited text converts back to
                // the same bytes outside the replaced values.
                Encoding latin1 = Encoding.GetEncoding(28591);
                string header = latin1.GetString(_inputHeader);
                string owner = EscapeXml(_jobOwner);
                string edited;

                if (header.IndexOf(XPIF_END_TAG, StringComparison.OrdinalIgnoreCase) > 0)
                {
                    edited = OriginatingUserName.Replace(header, m => m.Groups[1].Value + owner + m.Groups[2].Value, 1);
                    edited = RequestingUserName.Replace(edited, m => m.Groups[1].Value + owner + m.Groups[2].Value, 1);
                    edited = OriginatingUserDomain.Replace(edited, m => m.Groups[1].Value + m.Groups[2].Value, 1);
                }
                else if (XjaUserName.IsMatch(header))
                {
                    edited = XjaUserName.Replace(header, "@PJL XJAUSERNAME = \"" + _jobOwner + "\"", 1);
                }
                else if (PostScriptFor.IsMatch(header))
                {
                    edited = PostScriptFor.Replace(header, "%%For: " + _jobOwner, 1);
                }
                else
                {
                    _logger.LogInfo("No job owner field found in the job header.");
                    return;
                }

                _modifiedHeader = latin1.GetBytes(edited);
            }
            catch (Exception ex)
            {
                _logger.LogInfo("ApplyJobOwnerStream kept the original header: {0}", ex.ToString());
                _modifiedHeader = _inputHeader;
            }
        }

        private static string EscapeXml(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }
}
