/*
 * Wraps SharpZipLib to turn a byte array into a one-entry zip archive and back again. Compress and
 * DeCompress work on byte arrays through memory streams. CompressIntoStream and DecompressStream
 * do the stream work, with DecompressStream returning one rewound MemoryStream per entry.
 */
using System;
using System.IO;
using System.Collections.Generic;

using ICSharpCode.SharpZipLib.Zip;

namespace PriteNia
{
  /// <summary>
  /// zip/unzip helper functions
  /// </summary>
  public class ZipUtils
  {
    /// <summary>
    /// Every archive made by Compress has a single entry with this name; DeCompress does not check
    /// the name.
    /// </summary>
    public static string EntryName = "zipUtils";

    /// <summary>
    /// compress data
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static byte[] Compress(byte[] inputData)
    {
      byte[] decompressedData;
      using (MemoryStream inputStream = new MemoryStream(inputData))
      {
        using (MemoryStream memoryStream = new MemoryStream())
        {
          inputStream.Position = 0;
          CompressIntoStream(inputStream, EntryName, memoryStream);
          // MemoryStream.ToArray still returns the data even though CompressIntoStream has closed
          // the stream.
          decompressedData = memoryStream.ToArray();
        }
      }
      return decompressedData;
    }

    /// <summary>
    /// Uncompress data
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static byte[] DeCompress(byte[] inputData)
    {
      byte[] decompressedData;
      using (MemoryStream inputStream = new MemoryStream(inputData))
      {
        inputStream.Position = 0;
        //Get the destination stream
        Stream outputStream = DecompressStream(inputStream)[0];
        decompressedData = new byte[outputStream.Length];
        outputStream.Read(decompressedData, 0, (int)outputStream.Length);
        outputStream.Close();
      }
      return decompressedData;
    }

    /// <summary>
    /// When an incoming stream requires a decompression, this
    /// method does the decompress and returns with an output
    /// stream.
    /// </summary>
    /// <param name="inputStream">Input compressed data stream</param>
    /// <returns></returns>
    public static List<Stream> DecompressStream(Stream inputStream)
    {
      ZipInputStream s = new ZipInputStream(inputStream);
      List<Stream> streams = new List<Stream>();

      while (s.GetNextEntry() != null)
      {
        MemoryStream os = new MemoryStream();
        try
        {
          int size = 2048;
          byte[] data = new byte[2048];
          while (true)
          {
            // Read returns 0 at the end of the current entry, which ends the copy loop;
            // GetNextEntry then moves on to the next entry.
            size = s.Read(data, 0, data.Length);
            if (size > 0)
            {
              os.Write(data, 0, size);
            }
            else
            {
              break;
            }
          }
          os.Flush();
          os.Position = 0;
          streams.Add(os);
          // Clearing os hands ownership to the list, so the finally block disposes only a stream
          // whose copy threw part way through.
          os = null;
        }
        finally
        {
          if (os != null)
          {
            os.Dispose();
          }
        }
      }
      return streams;
    }

    /// <summary>
    /// Compress a stream into a zip entry using a given name
    /// </summary>
    /// <param name="stream">input stream</param>
    /// <param name="entryName">name of the key</param>
    /// <param name="outputstream">stream that receives the zipped data</param>
    public static void CompressIntoStream(Stream stream, String entryName, Stream outputstream)
    {
      byte[] data = new byte[stream.Length];
      stream.Read(data, 0, data.Length);
      // The caller's input stream is closed here.
      stream.Close();

      ZipOutputStream s = new ZipOutputStream(outputstream);
      //Get just the name of the file
      ZipEntry entry = new ZipEntry(Path.GetFileName(entryName));
      entry.DateTime = DateTime.Now;
      entry.Size = data.Length;

      s.PutNextEntry(entry);
      s.Write(data, 0, data.Length);
      // Finish writes the archive's central directory. Closing the zip stream afterwards also
      // closes outputstream, because SharpZipLib owns the stream by default.
      s.Finish();
      s.Close();
    }
  }
}
