using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Business
{
    /// <summary>
    /// Prepares IPP-queue jobs: the job content without its XCPT (XPIF) ticket for printers that
    /// do not read it, and the print rules applied to the job's IPP attributes.
    /// </summary>
    public class DocumentParser
    {
        private const string XpifStart = "<?xpif";
        private const string XpifEnd = "</xpif>";
        private const int HeaderWindow = 1024 * 1024;

        /// <summary>
        /// Writes JobContent_WithoutXCPT.out: JobContent.out with the XPIF ticket block (from
        /// "&lt;?xpif" up to and including "&lt;/xpif&gt;" and its line end) taken out of the header. A
        /// job without a ticket is copied as it is.
        /// </summary>
        public void GenerateJobContentFileWithoutXCPTHeader(string jobDirectoryPath)
        {
            var jobContent = new JobContent(jobDirectoryPath);
            byte[] content = File.ReadAllBytes(jobContent.JobFilePath);
            string header = Encoding.ASCII.GetString(content, 0, Math.Min(content.Length, HeaderWindow));

            int start = header.IndexOf(XpifStart, StringComparison.OrdinalIgnoreCase);
            int end = start < 0 ? -1 : header.IndexOf(XpifEnd, start, StringComparison.OrdinalIgnoreCase);
            using (var output = File.Create(jobContent.JobFileWithoutXCPTPath))
            {
                if (start < 0 || end < 0)
                {
                    output.Write(content, 0, content.Length);
                    return;
                }

                end += XpifEnd.Length;
                while (end < content.Length && (content[end] == '\r' || content[end] == '\n'))
                {
                    end++;
                }

                output.Write(content, 0, start);
                output.Write(content, end, content.Length - end);
            }
        }

        /// <summary>
        /// Rewrites jobattributes.bin so the job prints in monochrome (color restricted) and/or on
        /// both sides (single-sided restricted). Only attributes already in the file are changed.
        /// </summary>
        public static void ApplyPrintRulesToIppHeaderFile(string jobDirectoryPath, bool colorRestricted, bool singleSidedRestricted)
        {
            string path = Path.Combine(jobDirectoryPath, DeviceIPPManager.JobAttributesFileName);
            if (!File.Exists(path) || (!colorRestricted && !singleSidedRestricted))
            {
                return;
            }

            var replacements = new Dictionary<string, string>(StringComparer.Ordinal);
            if (colorRestricted)
            {
                replacements["print-color-mode"] = "monochrome";
                replacements["output-mode"] = "monochrome";
            }

            if (singleSidedRestricted)
            {
                replacements["sides"] = "two-sided-long-edge";
            }

            byte[] rewritten = ReplaceAttributeValues(File.ReadAllBytes(path), replacements);
            File.WriteAllBytes(path, rewritten);
        }

        /// <summary>
        /// Walks IPP attribute encoding (RFC 8010: delimiter tags below 0x10; value tag, name
        /// length, name, value length, value) and replaces the values of the named attributes. An
        /// IPP request header (version, operation, request id) in front is kept.
        /// </summary>
        internal static byte[] ReplaceAttributeValues(byte[] data, IDictionary<string, string> replacements)
        {
            var output = new MemoryStream();
            int position = 0;
            if (data.Length > 8 && (data[0] == 1 || data[0] == 2) && data[8] < 0x10)
            {
                output.Write(data, 0, 8);
                position = 8;
            }

            string lastName = null;
            while (position < data.Length)
            {
                byte tag = data[position];
                if (tag < 0x10)
                {
                    output.WriteByte(tag);
                    position++;
                    if (tag == 0x03)
                    {
                        // end-of-attributes-tag: document data may follow.
                        output.Write(data, position, data.Length - position);
                        break;
                    }

                    continue;
                }

                if (position + 3 > data.Length)
                {
                    throw new InvalidDataException("IPP attribute is cut short.");
                }

                int nameLength = (data[position + 1] << 8) | data[position + 2];
                string name = Encoding.ASCII.GetString(data, position + 3, nameLength);
                int valuePosition = position + 3 + nameLength;
                int valueLength = (data[valuePosition] << 8) | data[valuePosition + 1];
                if (valuePosition + 2 + valueLength > data.Length)
                {
                    throw new InvalidDataException("IPP attribute value is cut short.");
                }

                // An empty name is another value of the attribute before it.
                string effectiveName = nameLength == 0 ? lastName : name;
                lastName = effectiveName;

                string newValue;
                output.Write(data, position, 3 + nameLength);
                if (effectiveName != null && replacements.TryGetValue(effectiveName, out newValue))
                {
                    byte[] value = Encoding.ASCII.GetBytes(newValue);
                    output.WriteByte((byte)(value.Length >> 8));
                    output.WriteByte((byte)(value.Length & 0xFF));
                    output.Write(value, 0, value.Length);
                }
                else
                {
                    output.Write(data, valuePosition, 2 + valueLength);
                }

                position = valuePosition + 2 + valueLength;
            }

            return output.ToArray();
        }
    }
}
