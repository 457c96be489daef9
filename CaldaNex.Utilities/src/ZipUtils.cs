using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Tar;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// DescriptionL Zip/Unzip byte[]
    /// </summary>
    public class ZipUtils
    {
        /// <summary>
        /// Both Compress and DeCompress just return the input unchanged while this flag is false.
        /// The flag is shared across the whole process.
        /// </summary>
        public static bool CompressFlag = false;
        /// <summary>
        /// Name of the single entry written into each archive.
        /// </summary>
        public static string EntryName = "zipUtils";

        public static byte[] Compress(byte[] inputData)
        {
            
            // Sets a process-wide SharpZipLib setting that affects every zip operation, not just
            // this one.
            ZipStrings.CodePage = 437; //value is same on all languages. This makes strings that already are in the correct encoding work, but they won't round-trip.

            if (CompressFlag)
            {
                MemoryStream memInputStream = new MemoryStream(inputData);
                memInputStream.Position = 0;

                MemoryStream memOutputStream = new MemoryStream();

                // CompressIntoStream closes the output stream, but ToArray still works on a closed
                // MemoryStream.
                CompressIntoStream(memInputStream, EntryName, memOutputStream);
                return memOutputStream.ToArray();
            }
            else
            {
                return inputData;
            }
        }


        public static byte[] DeCompress(byte[] inputData)
        {
            ZipStrings.CodePage = 437; //value is same on all languages. This makes strings that already are in the correct encoding work, but they won't round-trip.

            if (CompressFlag)
            {
                MemoryStream memInputStream = new MemoryStream(inputData);
                memInputStream.Position = 0;

                // Only the first entry is used. An archive with no entries throws here.
                Stream outputStream = DecompressStream(memInputStream)[0];
                byte[] outputBuffer = new byte[outputStream.Length];
                // Reading once is enough because the source is a MemoryStream that is already
                // fully loaded.
                int readByteCount = outputStream.Read(outputBuffer, 0, (int)outputStream.Length);
                outputStream.Close();
                return outputBuffer;
            }
            else
            {
                return inputData;
            }
        }

        // Return list of Stream
        public static List<Stream> DecompressStream(Stream inputStream)
        {
            ZipStrings.CodePage = 437; //value is same on all languages. This makes strings that already are in the correct encoding work, but they won't round-trip.

            ZipInputStream zipInputStream = new ZipInputStream(inputStream);

            ZipEntry entry;
            List<Stream> outputStreams = new List<Stream>();

            // Every entry is read fully into memory, and each stream is rewound to 0 before the
            // caller gets it.
            while ((entry = zipInputStream.GetNextEntry()) != null)
            {
                MemoryStream outputStream = new MemoryStream();

                int size = 2048;
                byte[] data = new byte[2048];
                while (true)
                {
                    size = zipInputStream.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        outputStream.Write(data, 0, size);
                    }
                    else
                    {
                        break;
                    }
                }
                outputStream.Flush();

                outputStream.Position = 0;
                outputStreams.Add(outputStream);
            }

            return outputStreams;
        }

        public static void CompressIntoStream(Stream stream, string entryName, Stream outputstream)
        {
            ZipStrings.CodePage = 437; //value is same on all languages. This makes strings that already are in the correct encoding work, but they won't round-trip.

            // The input stream must be seekable and be at position 0 for this single read to get
            // everything.
            byte[] buffer = new byte[stream.Length];
            int readByteCount = stream.Read(buffer, 0, buffer.Length);
            stream.Close();

            ZipOutputStream zipOutputStream = new ZipOutputStream(outputstream);
            ZipEntry zipEntry = new ZipEntry(Path.GetFileName(entryName));
            // The local clock time is stored, so identical input gives different archive bytes.
            zipEntry.DateTime = DateTime.Now;
            zipEntry.Size = buffer.Length;
            zipOutputStream.PutNextEntry(zipEntry);
            zipOutputStream.Write(buffer, 0, buffer.Length);
            zipOutputStream.Finish();
            // Closing the zip stream closes outputstream as well.
            zipOutputStream.Close();
        }
    }
}
