using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Obrefen.Workplace.JobContentModifier
{
    /// <summary>
    /// A job stream whose XPIF ticket is changed to follow print rules: black and white
    /// (color-effects-type monochrome-grayscale) and/or two-sided (sides two-sided-long-edge).
    /// Only values already in the ticket are changed; a job without a ticket passes unchanged.
    /// </summary>
    public class ApplyPrintRestrictionStream : JobContentModifierBaseStream
    {
        private static readonly Regex ColorEffects = new Regex("(<color-effects-type[^>]*>)[^<]*(</color-effects-type>)");
        private static readonly Regex Sides = new Regex("(<sides[^>]*>)[^<]*(</sides>)");

        private readonly bool _forceBW;
        private readonly bool _forceDuplex;

        protected ApplyPrintRestrictionStream(Stream inputStream, ILogger logger, bool forceBW, bool forceDuplex)
        {
            _inputStream = inputStream;
            _logger = logger ?? new EmtpyLogger();
            _forceBW = forceBW;
            _forceDuplex = forceDuplex;
        }

        public static ApplyPrintRestrictionStream Create(Stream inputStream, ILogger logger, bool forceBW, bool forceDuplex)
        {
            if (inputStream == null)
            {
                throw new ArgumentNullException("inputStream");
            }

            var stream = new ApplyPrintRestrictionStream(inputStream, logger, forceBW, forceDuplex);
            stream.GenerateHeader();
            return stream;
        }

        protected override void GenerateHeader()
        {
            base.GenerateHeader();
            try
            {
                Encoding latin1 = Encoding.GetEncoding(28591);
                string header = latin1.GetString(_inputHeader);
                string edited = header;
                if (_forceBW)
                {
                    edited = ColorEffects.Replace(edited, m => m.Groups[1].Value + "monochrome-grayscale" + m.Groups[2].Value);
                }

                if (_forceDuplex)
                {
                    edited = Sides.Replace(edited, m => m.Groups[1].Value + "two-sided-long-edge" + m.Groups[2].Value);
                }

                _modifiedHeader = latin1.GetBytes(edited);
            }
            catch (Exception ex)
            {
                _logger.LogInfo("ApplyPrintRestrictionStream kept the original header: {0}", ex.ToString());
                _modifiedHeader = _inputHeader;
            }
        }
    }
}
