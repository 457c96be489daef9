using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Zips a report's output files into one archive; the report export page (reportExport.aspx) sends the
    /// bytes to the browser as a single .zip download when a report produced more than one file.
    /// </summary>
    public static class Compress
    {
        /// <summary>The files (full paths) in one zip archive, each entry under the file's own name.</summary>
        public static byte[] CompressFiles(string[] files)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipOutputStream zip = new ZipOutputStream(ms))
                {
                    zip.IsStreamOwner = false;
                    foreach (string file in files)
                    {
                        zip.PutNextEntry(new ZipEntry(file.Substring(file.LastIndexOfAny(new char[] { '\\', '/' }) + 1)));
                        byte[] data = File.ReadAllBytes(file);
                        zip.Write(data, 0, data.Length);
                        zip.CloseEntry();
                    }
                }
                return ms.ToArray();
            }
        }
    }
}
