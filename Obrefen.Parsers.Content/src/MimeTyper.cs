using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Obrefen.Parsers.Content
{
	/// <summary>
	/// Identifies a file's MIME type from its first 256 bytes using the Windows urlmon sniffer.
	/// </summary>
	public static class MimeTyper
	{
		[DllImport(@"urlmon.dll", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
		private static extern int FindMimeFromData(
		   IntPtr pBC,
		   [MarshalAs(UnmanagedType.LPWStr)]  string pwzUrl,
		   [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 3)] 
			byte[] pBuffer,
		   int cbSize,
		   [MarshalAs(UnmanagedType.LPWStr)]  string pwzMimeProposed,
		   int dwMimeFlags,
		   out IntPtr ppwzMimeOut,
		   int dwReserved);

		public static string GetMimeFromFile(string filename)
		{
			if (!File.Exists(filename))
				throw new FileNotFoundException(filename + " not found");

			byte[] buffer = new byte[256];
			using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				if (fs.Length >= 256)
					fs.Read(buffer, 0, 256);
				else
					fs.Read(buffer, 0, (int)fs.Length);
			}
			IntPtr mimetype = IntPtr.Zero;
			try
			{
				// Always passes 256 bytes; for shorter files the tail is the zero fill of the
				// buffer.
				int result = FindMimeFromData(IntPtr.Zero, null, buffer, 256, null, 0, out mimetype, 0);
				if (result != 0)
				{
					Marshal.FreeCoTaskMem(mimetype);
					throw Marshal.GetExceptionForHR(result);
				}
				string mime = Marshal.PtrToStringUni(mimetype);
				Marshal.FreeCoTaskMem(mimetype);

				return mime;
			}
			catch
			{
				// Freeing happens only in this path after a failure, since a successful return has
				// already freed the pointer.
				if (mimetype != IntPtr.Zero)
					Marshal.FreeCoTaskMem(mimetype);

				return "unknown/unknown";
			}
		}
	}
}
