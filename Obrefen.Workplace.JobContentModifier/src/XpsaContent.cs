using System.Diagnostics.CodeAnalysis;

namespace Obrefen.Workplace.JobContentModifier
{
    using System;
    using System.IO;
    using System.Text;

    [ExcludeFromCodeCoverage]
    public static class XpsaContent
    {
        /// <summary>
        /// Only the first 10 KB are searched for the PDF start marker.
        /// </summary>
        private const int HeaderSearchLimit = 10240;

        public static void RemoveXcptHeader(string inputFile, string outputFile)
        {
            if (string.IsNullOrEmpty(inputFile) || !File.Exists(inputFile))
                throw new ArgumentException("Invalid Argument: inputFile");
            if (string.IsNullOrEmpty(outputFile) || !Directory.Exists(Path.GetDirectoryName(outputFile)))
                throw new ArgumentException("Invalid Argument: outputFile");


            // The marker is plain ASCII, so both UTF-8 and ASCII give the same bytes; a UTF-16 or
            // UTF-32 file will not match.
            byte[] searchTarget = ((GetDocumentEncoding(inputFile) == Encoding.UTF8) ? Encoding.UTF8.GetBytes("@PJL ENTER LANGUAGE=PDF") : Encoding.ASCII.GetBytes("@PJL ENTER LANGUAGE=PDF"));
            long dataOffset = FindContentStartOffset(inputFile, searchTarget);

            if (dataOffset < 0)
            {
                throw new InvalidOperationException("The string '@PJL ENTER LANGUAGE=PDF' not found.");
            }

            using (FileStream inputStream = new FileStream(inputFile, FileMode.Open, FileAccess.Read))
            using (FileStream outputStream = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
            {

                // Everything from the offset to the end is copied, dropping the PJL header and its
                // line break.
                inputStream.Seek(dataOffset, SeekOrigin.Begin);
                inputStream.CopyTo(outputStream);
            }
        }

        public static Stream RemoveXcptHeader(string inputFile)
        {
            if (string.IsNullOrEmpty(inputFile) || !File.Exists(inputFile))
                throw new ArgumentException("Invalid Argument: inputFile");

            byte[] searchTarget = ((GetDocumentEncoding(inputFile) == Encoding.UTF8) ? Encoding.UTF8.GetBytes("@PJL ENTER LANGUAGE=PDF") : Encoding.ASCII.GetBytes("@PJL ENTER LANGUAGE=PDF"));

            long dataOffset = FindContentStartOffset(inputFile, searchTarget);

            if (dataOffset < 0)
            {
                throw new InvalidOperationException("The string '@PJL ENTER LANGUAGE=PDF' not found.");
            }

            // The caller owns and must dispose the returned stream; its position is reset to 0 for
            // reading.
            MemoryStream memoryStream = new MemoryStream();
            using (FileStream inputStream = new FileStream(inputFile, FileMode.Open, FileAccess.Read))
            {
                inputStream.Seek(dataOffset, SeekOrigin.Begin);
                inputStream.CopyTo(memoryStream);
            }
            memoryStream.Position = 0;
            return memoryStream;
        }

        private static long FindContentStartOffset(string inputFile, byte[] marker)
        {
            byte[] buffer = new byte[HeaderSearchLimit];
            using (FileStream inputStream = new FileStream(inputFile, FileMode.Open, FileAccess.Read))
            {
                int bytesRead = inputStream.Read(buffer, 0, buffer.Length);
                int index = GetMatchingIndex(buffer, marker);
                if (index == -1)
                {
                    return -1; // not found
                }

                long offset = index + marker.Length;

                // Skip possible CR/LF characters after pattern match
                while (offset < bytesRead && (buffer[offset] == '\r' || buffer[offset] == '\n'))
                {
                    offset++;
                }

                return offset;
            }
        }

        private static int GetMatchingIndex(byte[] data, byte[] search)
        {
            // A marker split across the 10 KB limit is not found.
            for (int i = 0; i <= data.Length - search.Length; i++)
            {
                bool match = true;
                for (int j = 0; j < search.Length; j++)
                {
                    if (data[i + j] != search[j])
                    {
                        match = false;
                        break;
                    }
                }

                if (match)
                {
                    return i;
                }
            }

            return -1;
        }

        public static Encoding GetDocumentEncoding(string jobContentFile)
        {
            byte[] bom = new byte[4];
            using (FileStream fileStream = new FileStream(jobContentFile, FileMode.Open, FileAccess.Read))
            {
                _ = fileStream.Read(bom, 0, 4);
            }

            // Byte-order marks decide the encoding; with no mark the system default ANSI code page
            // is returned. The UTF-32 check comes last, so a little-endian UTF-32 mark beginning
            // FF FE is reported as UTF-16.
            if (bom[0] == 43 && bom[1] == 47 && bom[2] == 118)
            {
                return Encoding.UTF7;
            }

            if (bom[0] == 239 && bom[1] == 187 && bom[2] == 191)
            {
                return Encoding.UTF8;
            }

            if (bom[0] == byte.MaxValue && bom[1] == 254)
            {
                return Encoding.Unicode;
            }

            if (bom[0] == 254 && bom[1] == byte.MaxValue)
            {
                return Encoding.BigEndianUnicode;
            }

            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 254 && bom[3] == byte.MaxValue)
            {
                return Encoding.UTF32;
            }

            return Encoding.Default;
        }
    }
}
