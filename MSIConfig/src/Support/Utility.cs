using System;
using System.Data.OleDb;	// Provide Oledb Objects
using System.Data;   // Dataset
using System.Windows.Forms;   // For  Application.DoEvents()
using System.IO;              // For StreamWriter
using System.Reflection;      // For assemblies

namespace Support
{
   public class Utility
   {
      

      /// <summary>
      /// Returns the part of AbsolutePath before a trailing RelativePath. For example, "C:\a\b\c"
      /// with "b\c" gives "C:\a\". The result is null when the suffix does not match. The
      /// comparison is ordinal and case-sensitive.
      /// </summary>
      public static string DetermineRootPath(string AbsolutePath, string RelativePath)
      {

         Log.CurrentLog.Output("AbsolutePath=" + AbsolutePath);
         Log.CurrentLog.Output("RelativePath=" + RelativePath);

         string tReturn = null;
         if (AbsolutePath.EndsWith(RelativePath))
         {
            tReturn = AbsolutePath.Substring(0, AbsolutePath.Length - RelativePath.Length);
         }

         Log.CurrentLog.Output("result=" + tReturn);

         return (tReturn);

      }

      /// <summary>
      /// Busy-waits while pumping the Windows Forms message loop, so the UI stays responsive but
      /// one CPU core stays busy. Zero or a negative value returns after the first check.
      /// </summary>
      public static void Wait(double Seconds)
      {

         // Get the date of when we started
         DateTime tNow1 = DateTime.Now;

         while (true)
         {
            DateTime tNow2 = DateTime.Now;
            TimeSpan tTimeSpan = tNow2.Subtract(tNow1);
            // Are we done?
            if (tTimeSpan.TotalSeconds >= Seconds)
               return;

            // Get the message loop
            Application.DoEvents();
         }

      }

      public static string Between(string Source, string Left, string Right)
      {
         // Both searches use the last occurrence. For example, Between("a[x]b[y]", "[", "]") gives
         // "y". A missing Left starts from index 0 after Remove(0, Left.Length - 1). A missing
         // Right makes Substring throw.
         int PosLeft = Source.LastIndexOf(Left);
         string part = Source.Remove(0, PosLeft + Left.Length);
         PosLeft = part.LastIndexOf(Right);
         return (part.Substring(0, PosLeft));
      }

      // This routine uses dotnet to generate a md5 hash of the passed in file name
      // and returns it as a hex string.
      static public string GetFileHash(string PVFile)
      {
         // The file is opened with default sharing, and the stream is not closed when hashing
         // throws. The output is 32 uppercase hex characters.
         System.IO.FileStream tFS = new System.IO.FileStream(PVFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
         System.Security.Cryptography.MD5CryptoServiceProvider tMD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
         byte[] tHash = tMD5.ComputeHash(tFS);
         tFS.Close();
         return (System.BitConverter.ToString(tHash).Replace("-", ""));
      }

      static public void WriteIOStream(System.IO.Stream tIOS, string PVPathFile)
      {
         FileStream tFS = new FileStream(PVPathFile, FileMode.Create);
         // Requires a seekable stream. The whole stream is read in one call from its current
         // position, and the result of Read is not checked.
         byte[] tArray = new byte[tIOS.Length];
         tIOS.Read(tArray, 0, (int)tIOS.Length);
         tFS.Write(tArray, 0, (int)tIOS.Length);
         tFS.Flush();
         tFS.Close();
      }

      static public string ReadFileIntoString(string PVPathFile)
      {
         System.IO.FileInfo tFI = new System.IO.FileInfo(PVPathFile);
         System.IO.StreamReader tSR;
         // OpenText reads the file as UTF-8.
         tSR = tFI.OpenText();
         string tReturn = tSR.ReadToEnd();
         tSR.Close();
         return (tReturn);
      }

      static public void WriteFileFromString(string PVPathFile, string content)
      {
         // false means the file is overwritten, not appended.
         System.IO.StreamWriter tSW = new System.IO.StreamWriter(PVPathFile, false);
         tSW.Write(content);
         tSW.Close();
      }
      

      // pass in the filename and the assembly, and is writes it to the same path that
      // the assembly came from.  I use this to create the file that is called at setup to transform.
      static public string ExtractAssembly(string PVAssembly,Assembly LocalObj)
      {

         Log.CurrentLog.Output("PVAssembly=" + PVAssembly);
        
         // Look at the full name 
         Log.CurrentLog.Output("LocalObj.ToString()=" + LocalObj.GetName().FullName);

         // The file is written next to the assembly file, under the resource name as given.
         string tFilePath = Path.GetDirectoryName(LocalObj.Location) + "\\" + PVAssembly;
         Log.CurrentLog.Output("tFilePath="+tFilePath);

         // This is the namespace of the Assembly object's runtime type, not of the code in the
         // assembly. It is used only for logging.
         string tNS = LocalObj.GetType().Namespace;
         Log.CurrentLog.Output("tNS=" + tNS);

         // A null result, when no resource matches, makes tIOS.Length below throw a
         // NullReferenceException.
         Stream tIOS = FindResourceStream(PVAssembly, LocalObj);

         Log.CurrentLog.Output("Stream Out Assembly to >" + tFilePath);
         FileStream tFS = new FileStream(tFilePath, FileMode.Create);
         byte[] tArray = new byte[tIOS.Length];
         tIOS.Read(tArray, 0, (int)tIOS.Length);
         tFS.Write(tArray, 0, (int)tIOS.Length);
         tFS.Flush();
         tFS.Close();

         return (tFilePath);

      }

      public static Stream FindResourceStream(string PVAssembly, Assembly LocalObj)
      {
         Log.CurrentLog.Output("PVAssembly=" + PVAssembly);

         // Look at the full name 
         Log.CurrentLog.Output("LocalObj.ToString()=" + LocalObj.GetName().FullName);
         Stream tIOS = null;
         {
            string[] names = LocalObj.GetManifestResourceNames();
            // Matching ignores case and compares only the end of the name, because manifest names
            // carry a namespace prefix. When several names match, the last one wins.
            for (int i = 0; i < names.Length; i++)
            {
               Log.CurrentLog.Output("names[" + i.ToString() + "]=" + names[i]);
               if (names[i].ToLower().EndsWith(PVAssembly.ToLower()))
               {
                  tIOS = LocalObj.GetManifestResourceStream(names[i]);
               }
            }

         }
         
         return (tIOS);
      }
   }
}
