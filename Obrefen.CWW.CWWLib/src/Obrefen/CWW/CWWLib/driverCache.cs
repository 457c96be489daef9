using System;
using System.IO;

using Obrefen.DotNetLib;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for driverCache.
	/// </summary>
	public class driverCache
	{
		public driverCache() 
		{
		}

		/// <summary>
		/// Copy files for this platform from the source to the heirarchical location
		/// </summary>
		/// <param name="sourceInf"></param>
		/// <param name="destFolderRoot"></param>
		/// <param name="manufacturer"></param>
		/// <param name="sysDescr"></param>
		/// <param name="osType"></param>
		/// <param name="missingFiles"></param>
		/// <returns></returns>
		public int copyFiles( string sourceInf, string destFolderRoot, string manufacturer, string sysDescr, string osType, string missingFiles )
		{
			// Return codes: 1010 when the source folder is missing, 1025 when another process
			// holds the manufacturer+model lock, and 1000 on success. Invalid paths throw instead.
			string       sourceFolderName;
			int          retVal;

			// The source folder is everything before the last separator in the inf path; a path
			// with no separator makes Substring throw.
			sourceFolderName = sourceInf.Substring( 0, sourceInf.LastIndexOf( Path.DirectorySeparatorChar ) );
			if( !Directory.Exists( sourceFolderName ) )
			{
				return 1010;
			}

			if( !Directory.Exists( destFolderRoot ) )
			{
				Directory.CreateDirectory( destFolderRoot );
			}

			string manufacturerFolderName;
			manufacturerFolderName = Path.Combine( destFolderRoot, manufacturer );
			// Each level is validated before it is created so nothing is made outside the web
			// driver area.
			if( !SecurityCommon.ValidatePath( manufacturerFolderName, SecurityCommon.PathValidatorDirectories.locWebDrivers ))
				throw new Exception( "copyFiles: Attempt to access invalid path:" + SecurityCommon.Escape( manufacturerFolderName ) );
			if( !Directory.Exists( manufacturerFolderName ) )
			{
				Directory.CreateDirectory( manufacturerFolderName );
			}

			string driverFolder;
			driverFolder = Path.Combine( manufacturerFolderName, sysDescr );
			if( !SecurityCommon.ValidatePath( driverFolder, SecurityCommon.PathValidatorDirectories.locWebDrivers ))
				throw new Exception( "copyFiles: Attempt to access invalid path:" + SecurityCommon.Escape( driverFolder ) );
			if( !Directory.Exists( driverFolder ))
			{
				// still need to create a folder for the directory even if it's unsupported
				Directory.CreateDirectory( driverFolder );
			}
			
			// The lock name is manufacturer followed by sysDescr, the same key cleanup builds from
			// folder names. If the mutex already existed, the copy is skipped rather than waited
			// on.
			InterprocessMutex mutex = new InterprocessMutex( true, manufacturer + sysDescr );
			if( !mutex.CreatedNew )
			{
				retVal = 1025;
				return retVal;
			}
			
			try
			{
				// rename all the files that have -5c in the name to a \ character
				CorrectFileNames( sourceFolderName );
				string osTargetFolder;
				osTargetFolder = Path.Combine( destFolderRoot, manufacturer, sysDescr, osType );
				if( !SecurityCommon.ValidatePath( osTargetFolder, SecurityCommon.PathValidatorDirectories.locWebDrivers ))
					throw new Exception( "copyFiles: Attempt to access invalid path:" + SecurityCommon.Escape( osTargetFolder ) );
				if( !Directory.Exists( osTargetFolder ) )
				{
					// still need to create a folder for the directory even if it's unsupported
					Directory.CreateDirectory( osTargetFolder );
				}
				// Existing files are emptied first so stale files from an earlier driver do not
				// mix with the new set; folders are kept.
				DeleteFilesRecurse( osTargetFolder );
				CopyFilesRecurse( sourceFolderName, osTargetFolder );

			}
			finally
			{
				// Released even when a copy or validation throws, so a failed copy does not block
				// that model.
				mutex.ReleaseMutex();
				mutex.Close();
			}
			retVal = 1000;
			return retVal;
		}

		/// <summary>
		/// Remove all files recursively on a folder. Recurse into all heirarchical fodlers and remove files
		/// Don't remove folders.
		/// </summary>
		/// <param name="folderName"></param>
		private void DeleteFilesRecurse( string folderName )
		{
			// Deletes only files at every depth and leaves the folder tree in place.
			if( !SecurityCommon.ValidatePath( folderName, SecurityCommon.PathValidatorDirectories.locWebDrivers ))
				throw new Exception( "DeleteFilesRecurse: Attempt to access invalid path:" + SecurityCommon.Escape( folderName ) );

			string[] fileNames = Directory.GetFiles( folderName );
			if( fileNames.Length > 0 )
			{
				for( int i = 0; i < fileNames.Length; i++ )
				{
					File.Delete( fileNames[i] );
				}
			}
			string[] subFolderNames = Directory.GetDirectories( folderName );
			foreach( string subFolder in subFolderNames )
				DeleteFilesRecurse( subFolder );
		}

		/// <summary>
		/// copy all files recursively on a folder. Recurse into all heirarchical fodlers and copy files
		/// </summary>
		/// <param name="folderName"></param>
		private void CopyFilesRecurse( string folderName, string destination )
		{
			if( !SecurityCommon.ValidatePath( folderName, SecurityCommon.PathValidatorDirectories.locWebDrivers ))
				throw new Exception( "CopyFilesRecurse: Attempt to access invalid path:" + SecurityCommon.Escape( folderName ) );
			if( !SecurityCommon.ValidatePath( destination, SecurityCommon.PathValidatorDirectories.locWebDrivers ))
				throw new Exception( "CopyFilesRecurse: Attempt to access invalid path:" + SecurityCommon.Escape( destination ) );
			// All files, including those in subfolders, land flat in the destination and overwrite
			// on name clashes. Duplicate names at different depths leave only the last one copied.
			string[] fileNames = Directory.GetFiles( folderName );
			if( fileNames.Length > 0 )
			{
				for( int i = 0; i < fileNames.Length; i++ )
				{
					File.Copy( fileNames[i], destination + Path.DirectorySeparatorChar + Path.GetFileName( fileNames[i] ), true );
				}
			}
			string[] subFolderNames = Directory.GetDirectories( folderName );
			foreach( string subFolder in subFolderNames )
				CopyFilesRecurse( subFolder, destination );
		}

		/// <summary>
		/// Rename files that cannot stand on their own because of the hex codes they of containing
		/// For example, many files cantain the hex code -2d which is the embedded hex code for a dash (-) char
		/// also many file contain -5c which is the embedded hex code for \
		/// all encoded chars need to be decoded
		/// </summary>
		/// <param name="sourceRootDir"></param>
		public void CorrectFileNames( string sourceRootDir )
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder( 255 );

			if( !SecurityCommon.ValidatePath( sourceRootDir, SecurityCommon.PathValidatorDirectories.locWebDrivers | SecurityCommon.PathValidatorDirectories.CanCreate ))
				throw new Exception( "writeToErrorLogFile: Attempt to create unsafe path: " + sourceRootDir );
			DirectoryInfo rootDirInfo = new DirectoryInfo( sourceRootDir );
				FileInfo[] fileInfos = rootDirInfo.GetFiles();
				for( int i = 0; i < fileInfos.Length; i++ )
				{
					string fileName = fileInfos[ i ].Name;
					// The name is lowercased before decoding. For example, "a-5cb-2einf" becomes
					// "a\b.inf", which is saved as file "b.inf" in subfolder "a".
					string newFileName = fileName.ToLower( ).Replace( "-2d", "-" ).Replace( "-5c", Path.DirectorySeparatorChar.ToString() ).Replace( "-2e", "." );
					// Only the top-level files are scanned, and files created in subfolders are
					// not revisited. A name containing only "-2d" is never renamed, because only
					// the "-5c" and "-2e" branches move files.
					if( fileName.ToLower( ).IndexOf( "-5c" ) >= 0 )
					{
						// rename this file to the right name and then rename it with the \ parts in the names
						// first, build a manual path owing to the limitations of needing a flat dir structure on
						// the web server.
						string newFilePath = newFileName.Substring( 0, newFileName.LastIndexOf( Path.DirectorySeparatorChar ) );
						newFileName = newFileName.Substring( newFileName.LastIndexOf( Path.DirectorySeparatorChar ) + 1 );
						string[] saveDirs = newFilePath.Split( Path.DirectorySeparatorChar );
						string pathSoFar = "";
						// Creates each decoded directory level in turn, so pathSoFar ends with a
						// separator, ready for the file name.
						for( int j = 0; j < saveDirs.Length; j++ )
						{
							pathSoFar += saveDirs[ j ] + Path.DirectorySeparatorChar;
							if( !Directory.Exists( sourceRootDir + Path.DirectorySeparatorChar + pathSoFar ) )
							{
								if( !SecurityCommon.ValidatePath( sourceRootDir + Path.DirectorySeparatorChar + pathSoFar, SecurityCommon.PathValidatorDirectories.locWebDrivers | SecurityCommon.PathValidatorDirectories.CanCreate ))
									throw new Exception( "writeToErrorLogFile: Attempt to create unsafe path: " + sourceRootDir + Path.DirectorySeparatorChar + pathSoFar );
								Directory.CreateDirectory( sourceRootDir + Path.DirectorySeparatorChar + pathSoFar );
							}
						}
						sb.Remove( 0, sb.Length );
						sb.Append( sourceRootDir );
						sb.Append( Path.DirectorySeparatorChar );
						sb.Append( pathSoFar );
						sb.Append( newFileName );
						if( !SecurityCommon.ValidatePath( sb.ToString( ), SecurityCommon.PathValidatorDirectories.locWebDrivers | SecurityCommon.PathValidatorDirectories.CanCreate ))
							throw new Exception( "writeToErrorLogFile: Attempt to create unsafe path: " +sb.ToString( ) );
						// Copy, then delete, acts as a move that overwrites an existing target.
						fileInfos[ i ].CopyTo( sb.ToString( ), true );
						fileInfos[ i ].Delete( );
					}
					else if( fileName.ToLower( ).IndexOf( "-2e" ) >= 0 )
					{
						// this file just needs renaming for now
						sb.Remove( 0, sb.Length );
						sb.Append( sourceRootDir );
						sb.Append( Path.DirectorySeparatorChar );
						sb.Append( newFileName );
						if( !SecurityCommon.ValidatePath( sb.ToString( ), SecurityCommon.PathValidatorDirectories.locWebDrivers | SecurityCommon.PathValidatorDirectories.CanCreate ))
							throw new Exception( "writeToErrorLogFile: Attempt to create unsafe path: " +sb.ToString( ) );
						fileInfos[ i ].CopyTo( sb.ToString( ), true );
						fileInfos[ i ].Delete( );
					}
				}
		}

		public bool TestMe()
		{	// used for test only
			string sourceInfFileName = Path.GetPathRoot( Environment.SystemDirectory ) + "Inetpub" + Path.DirectorySeparatorChar + "wwwroot" + Path.DirectorySeparatorChar + "centrewareweb" + Path.DirectorySeparatorChar + "drivers" + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar + "3012" + Path.DirectorySeparatorChar + "w2000" + Path.DirectorySeparatorChar + "x4400a2k.inf";
			string webRootDir = Path.GetPathRoot( Environment.SystemDirectory ) + "inetpub" + Path.DirectorySeparatorChar + "wwwroot" + Path.DirectorySeparatorChar + "centrewareweb" + Path.DirectorySeparatorChar + "drivers";
			string manufacturer = "Obrefen", sysDescr = "Obrefen Phaser 4400DX", osType = "w2000";
			string missingFiles = "";
			copyFiles( sourceInfFileName, webRootDir, manufacturer, sysDescr, osType, missingFiles );
			return true;
		}

		/// <summary>
		/// Directory.Delete with recursion removes "temp" along with anything it still holds.
		/// </summary>
		public void cleanup( string drvCacheFolderRoot )
		{
			// Delete the drive root "temp" folder

			// Try to pickup trash mutexes if any due to previous failures.  The only way to know that these files are not being used
			// is when you can create and release one.
			string fullTempFilePath = drvCacheFolderRoot + Path.DirectorySeparatorChar + "temp";
			if ( Directory.Exists( fullTempFilePath ) )
			{
				Directory.Delete( fullTempFilePath, true );
			}

			DirectoryInfo Root = new DirectoryInfo( drvCacheFolderRoot );
			DirectoryInfo[] DriverManufacturers = Root.GetDirectories();
			for (int i = 0; i < DriverManufacturers.Length; i++)
			{
				DirectoryInfo[] DriverModels = DriverManufacturers[i].GetDirectories();
				for (int j = 0; j < DriverModels.Length; j++)
				{
					// There should be no need to actually recurse the folders
					// One would expect if another thread has a driver attachment to a print queue then he has placed a mutex across the whole thing
					// When copying files he places the individual File mutexes
					// Simple solution... attempt to get the mutex and since the only one who has the Mutex is the local procees, release it and close it.
					// If It has not Created New then someone else has it and therefore needs it.
					InterprocessMutex mutex = new InterprocessMutex( true, ( DriverManufacturers[i].Name + DriverModels[j].Name ));
					if (mutex.CreatedNew == true)
					{
						mutex.ReleaseMutex();
						mutex.Close();
					}
				}
			}
		}


		public int copyUploadFile( string uploadFile, string uploadDir )
		{
			// Returns 0 after a copy, and 1 when the file or folder is missing.
			int ret = 1;
			//check that both path and dir exist (should be good if checked prior to any calls)
			if( File.Exists( uploadFile ) && 
				System.IO.Directory.Exists( uploadDir ) )
			{
				// Keeps the leading backslash, so uploadDir + fileName forms a full path.
				// File.Copy does not overwrite and throws if the target exists.
				string fileName = uploadFile.Substring( uploadFile.LastIndexOf( "\\" ) );

				File.Copy( uploadFile, uploadDir + fileName );

				ret = 0;
			}

			return ret;
		}
	}
}
