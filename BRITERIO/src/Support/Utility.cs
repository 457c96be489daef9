/*
 * File and string helpers. They cut a known suffix off a path, pull out text between markers, hash
 * files through SecurityFactory providers, copy a stream to a file, read and write whole text
 * files, and find embedded resources by name suffix. Most log their inputs through Log.CurrentLog.
 */
using System;
using System.Reflection;
using System.IO;

namespace Support
{
    public class Utility
    {
        /// <summary>
        /// The suffix match is ordinal and case-sensitive: "C:\app\bin\x.dll" with "bin\x.dll"
        /// gives "C:\app\", and a non-matching suffix returns null.
        /// </summary>
        public static string DetermineRootPath(string absolutePath, string relativePath)
        {
            Log.CurrentLog.Output("AbsolutePath=" + absolutePath);
            Log.CurrentLog.Output("RelativePath=" + relativePath);
            string rv=null;
            if (absolutePath.EndsWith(relativePath))
            {
                rv = absolutePath.Substring(0, absolutePath.Length - relativePath.Length);

            }
            Log.CurrentLog.Output("result=" + rv);
            return rv;
        }

        public static string Between(string source, string left, string right)
        {   /* This function will return everything in between left and right.
             It finds the LAST occurance of left and then the LAST occurance of right
             after that point.
            */

            int lil = source.LastIndexOf(left);
            // Tracing "a[b]c[d]e" with "[" and "]": the last "[" is at 5, leaving "d]e", and the
            // last "]" there is at 1, giving "d". If left is absent, LastIndexOf returns -1, so
            // only left.Length - 1 characters are removed. If right is absent, Substring(0, -1)
            // throws ArgumentOutOfRangeException.
            string rv = source.Remove(0, lil + left.Length);
            lil = rv.LastIndexOf(right);
            return rv.Substring(0, lil);
        }


        /// <summary>
        /// Return a quick hash value of the file, used for version comparisons.  This is not cryptographically safe.
        /// </summary>
        /// <param name="pvFile">String path of the file</param>
        /// <returns>String representation of the file hash</returns>
        public static string GetFileHash(string pvFile, int version = 5)
        {
            // Version 5 gives a 64-character SHA-256 hex string; any other version gives a
            // 32-character MD5 hex string, so hashes from different versions never compare equal.
            var securityProvider = BRITERIO.SecurityProviders.SecurityFactory.GetProviderByLockVersion(version);
            return securityProvider.GetFileHash(pvFile);
        }

        public static void WriteIOStream(Stream tIOS, string pvPathFile)
        {
            FileStream lFS;
            // FileMode.Create truncates an existing file or creates a new one.
            lFS = new System.IO.FileStream(pvPathFile, System.IO.FileMode.Create);
            byte[] tBuff = new byte[tIOS.Length];
            // The buffer spans the whole stream length and is filled by a single Read starting at
            // the stream's current position.
            tIOS.Read(tBuff, 0, (int)tIOS.Length);
            lFS.Write(tBuff, 0, (int)tIOS.Length);
            lFS.Flush();
            lFS.Close();
        }

        public static string ReadFileIntoString(string pvPathFile)
        {
            FileInfo fi = new FileInfo(pvPathFile);


            // OpenText reads the file as UTF-8.
            StreamReader sr = fi.OpenText();
            string txtFile = null;
            txtFile = sr.ReadToEnd();
            sr.Close();
            return txtFile;

        }

        public static void WriteFileFromString(string pvPathFile, string content)
        {

            // Passing false overwrites the file instead of appending; StreamWriter writes UTF-8 by
            // default.
            StreamWriter sw = new StreamWriter(pvPathFile, false);
            sw.Write(content);
            sw.Close();

        }

        public static Stream FindResourceStream(string pvAssembly, Assembly localObj)
        {
            Log.CurrentLog.Output("PVAssembly=" + pvAssembly);
            Log.CurrentLog.Output("LocalObj.ToString()=" + localObj.GetName().FullName);
            Stream lIS = null;
            string[] names;
            names = localObj.GetManifestResourceNames();
            for (int I = 0; I < names.Length; I++)
            {
                Log.CurrentLog.Output("names[" + I + "]=" + names[I]);
                // The match is a case-insensitive suffix test. The loop does not stop at a hit, so
                // the last matching resource name wins, and the result is null when nothing
                // matches.
                if (names[I].ToLower().EndsWith(pvAssembly.ToLower()))
                {
                    lIS = localObj.GetManifestResourceStream(names[I]);
                }
            }
            return lIS;
        }
    }

}
