using System.Collections.Specialized;
using System.Text;
namespace Obrefen.CWW.Discovery.IxdeLix
{
	// Interface providing a Manged Datafile Access component , supporting a host of network file manipulations.
	public interface ITalriraFile
	{
		/// <summary>
		/// Creates all directories and subdirectories in the specified network path unless they already exist.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path"
		/// </summary>
		/// <param name="uncDirectory"></param>
		/// <returns>true if successful, false otherwise.</returns>
		bool CreateDirectory(string uncDirectory);

		/// <summary>
		/// Determines whether the given path refers to an existing directory on disk.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path"
		/// </summary>
		/// <param name="directoryName"></param>
		/// <returns></returns>
		bool DirectoryExists(string directoryName);

		/// <summary>
		/// Creates all directories and subdirectories in the specified network path unless they already exist.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path"
		/// </summary>
		/// <param name="directoryName"></param>
		void DirectoryCreate(string directoryName);

		/// <summary>
		/// Deletes a directory and its contents if it exists.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path"
		/// </summary>
		/// <param name="directoryName"></param>
		void DirectoryDelete(string directoryName);

		/// <summary>
		/// Returns the names of files in the specified network directory that match the specified search pattern.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path"
		/// Search pattern e.g. "\*.txt"
		/// </summary>
		/// <param name="directoryName"></param>
		/// <param name="pattern"></param>
		/// <returns></returns>
		string[] DirectoryGetFiles(string directoryName, string pattern);

		/// <summary>
		/// Determines whether the specified file exists.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path\\fileName.ext"
		/// </summary>
		/// <param name="fullFileName"></param>
		/// <returns>True if the caller has the required permissions and path contains the name of an existing file; otherwise, false. This method also returns false if path is null, an invalid path, or a zero-length string. If the caller does not have sufficient permissions to read the specified file, no exception is thrown and the method returns false regardless of the existence of path.</returns>
		bool FileExists(string fullFileName);

		/// <summary>
		/// Creates a file in the specified location.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path\\fileName.ext"
		/// </summary>
		/// <param name="fullFileName"></param>
		void FileCreate(string fullFileName);

		/// <summary>
		/// Copies an existing file to a new file. The new file CANNOT be overwritten if it exists.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path\\fileName.ext"
		/// </summary>
		/// <param name="fullFileNameSource"></param>
		/// <param name="fullFileNameDest"></param>
		void FileCopy(string fullFileNameSource, string fullFileNameDest);

		/// <summary>
		/// Moves a specified file to a new location, providing the option to specify a new file name.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path\\fileName.ext"
		/// </summary>
		/// <param name="fullFileNameSource"></param>
		/// <param name="fullFileNameDest"></param>
		void FileMove(string fullFileNameSource, string fullFileNameDest);

		/// <summary>
		/// Deletes the specified file.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path\\fileName.ext"
		/// </summary>
		/// <param name="fullFileName"></param>
		void FileDelete(string fullFileName);

		/// <summary>
		/// Returns the file name and extension of the specified file path string.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path\\fileName.ext"
		/// </summary>
		/// <param name="fullFileName"></param>
		/// <returns></returns>
		string FileGetName(string fullFileName);

		/// <summary>
		/// Returns the directory information for the specified file path string.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path\\fileName.ext"
		/// </summary>
		/// <param name="fullFileName"></param>
		/// <returns></returns>
		string FileGetPath(string fullFileName);

		/// <summary>
		/// Takes a local path and returns the UNC.
		/// UNC e.g. "\\\\SERVER\\shareName\\Path\\fileName.ext"
		/// </summary>
		/// <param name="localPath"></param>
		/// <returns></returns>
		string GetUniversalName(string localPath);

		/// <summary>
		/// uncFullFileName is expected to be a UNC path to the INI file.
		/// </summary>
		StringCollection ReadIniSection(string uncFullFileName, string iniSection);

		/// <summary>
		/// Error text is returned through the out parameter instead of being thrown.
		/// </summary>
		StringCollection ReadRemoteCsvFileWithMultipleEncodings(string uncFullFileName, out string errorString);
		StringCollection ReadRemoteFile(string uncFullFileName, Encoding encoding, out string errorString, bool readOneLine);
	}
}
