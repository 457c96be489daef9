using System;
using System.Runtime.InteropServices;

namespace Obrefen.DotNetServiced
{
   namespace Print
   {
      /// <summary>
      /// Field order and types mirror the native DRIVER_INFO_6 layout read by PtrToStructure, so
      /// fields must not be reordered, added or removed.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
      [Serializable()]
      public struct DRIVER_INFO_6
      {
         public int cVersion;
         public string pName;
         public string pEnvironment;
         public string pDriverPath;
         public string pDataFile;
         public string pConfigFile;
         public string pHelpFile;
         /// <summary>
         /// Kept as a raw pointer because it is a double-null-terminated list that the default
         /// string marshaller would cut at the first null.
         /// </summary>
         private IntPtr pDependentFiles;
         public string pMonitorName;
         public string pDefaultDataType;
         private IntPtr pszzPreviousNames;
         /// <summary>
         /// Marshalled as a 64-bit value in place of a FILETIME, so the eight bytes are copied as
         /// they are.
         /// </summary>
         public long ftDriverDate;
         public long dwlDriverVersion;
         public string pszMfgName;
         public string pszOEMUrl;
         public string pszHardwareID;
         public string pszProvider;

         /// <summary>
         /// Copies the structure out of the unmanaged buffer; the buffer must stay valid while
         /// DependentFiles or PreviousNames are read, because those still point into it.
         /// </summary>
         internal DRIVER_INFO_6(IntPtr buffer)
         {
            this = (DRIVER_INFO_6)Marshal.PtrToStructure(buffer, typeof(DRIVER_INFO_6));
         }

         internal String[] DependentFiles
         {
            get
            {
               if (pDependentFiles == IntPtr.Zero)
                  return new String[0];
               else
                  return ParseMultiString(pDependentFiles);
            }
         }

         internal String[] PreviousNames
         {
            get
            {
               if (pszzPreviousNames == IntPtr.Zero)
                  return new String[0];
               else
                  return ParseMultiString(pszzPreviousNames);
            }
         }

         /// <summary>
         /// Scans for the double null that ends the list and returns its strings; with one-byte
         /// chars a 16-bit read of zero is two nulls, and with two-byte chars a 32-bit read of zero
         /// is two nulls.
         /// </summary>
         private static String[] ParseMultiString(IntPtr p)
         {
            int offset = 0;
            bool done = false;
            while (!done)
            {
               if (Marshal.SystemDefaultCharSize == 1)
               {
                  if (Marshal.ReadInt16(p, offset) == 0) done = true;
               }
               else
               {
                  if (Marshal.ReadInt32(p, offset * Marshal.SystemDefaultCharSize) == 0) done = true;
               }
               // Offset counts characters, so a list "a\0b\0\0" stops at offset 3 and the split
               // gives "a" and "b".
               if (!done) offset++;
            }
            String s = Marshal.PtrToStringAuto(p, offset);
            return s.Split((char)0);
         }
      }
   }
}
