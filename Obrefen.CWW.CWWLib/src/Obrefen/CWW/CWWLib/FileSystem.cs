using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using MimeZo.Services.API.Client;

namespace Obrefen.CWW.CWWLib
{

	public class FileSystem
	{
		/// <summary>
		/// Tests writability by writing and then deleting a probe file in this process, so the
		/// result reflects this process's identity. A missing directory returns false. An existing
		/// file with the probe name is overwritten and then removed.
		/// </summary>
		public static bool VerifyRWDirectoryInProc(string dirPath)
		{
			bool result;
			try
			{
				string testFileName = "XDMTest.txt";
				if (!Directory.Exists(dirPath))
				{
					result = false;
				}
				else
				{
					string path = Path.Combine(dirPath, testFileName);
					File.WriteAllText(path, "Test successfull");
					File.Delete(path);
					result = true;
				}
			}
			catch (IOException ex)
			{
				ErrorLog.getInstance().logError("VerifyRWDirectoryInProc failure: " + dirPath, ex);
				result = false;
			}
			catch (ArgumentException ex)
			{
				ErrorLog.getInstance().logError("VerifyRWDirectoryInProc failure: " + dirPath, ex);
				result = false;
			}
			catch (NotSupportedException ex)
			{
				ErrorLog.getInstance().logError("VerifyRWDirectoryInProc failure: " + dirPath, ex);
				result = false;
			}
			catch (UnauthorizedAccessException ex)
			{
				ErrorLog.getInstance().logError("VerifyRWDirectoryInProc failure: " + dirPath, ex);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Delegates the check to the service client. Any return without an exception counts as
		/// writable. The listed exceptions are logged and return false, and other exceptions
		/// propagate.
		/// </summary>
		public static bool VerifyRWDirectoryCom(string dirPath)
		{
			bool result;
			try
			{
				MimeZo.Services.API.Client.DotNetServiced.CWWUtilClient.TestFileAccess(dirPath);
				result = true;
			}
			catch (ObjectDisposedException ex)
			{
				ErrorLog.getInstance().logError("VerifyRWDirectoryCom failure: " + dirPath, ex);
				result = false;
			}
			catch (EncoderFallbackException ex)
			{
				ErrorLog.getInstance().logError("VerifyRWDirectoryCom failure: " + dirPath, ex);
				result = false;
			}
			catch (IOException ex)
			{
				ErrorLog.getInstance().logError("VerifyRWDirectoryCom failure: " + dirPath, ex);
				result = false;
			}
			catch (ArgumentException ex)
			{
				ErrorLog.getInstance().logError("VerifyRWDirectoryCom failure: " + dirPath, ex);
				result = false;
			}
			catch (UnauthorizedAccessException ex)
			{
				ErrorLog.getInstance().logError("VerifyRWDirectoryCom failure: " + dirPath, ex);
				result = false;
			}
			return result;
		}
	}
}
