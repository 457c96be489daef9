// Written from its callers (SchedJobAcctDataImport, SchedCustomerAutoFileImport, Customers and the
// automatic import pages): the class was not among the files.
using System;
using System.Collections.Generic;
using System.IO;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Imports every file in an import directory that matches one of the patterns, through the
	/// scheduled event's IAutoFileImport.ImportFile, and sums the results. An imported file is moved
	/// into the directory's "Imported" folder so the next run does not import it again; the
	/// "_errors" files the importers write beside a file are not imported.
	/// </summary>
	public class AutoFileImport
	{
		public const string ImportedFolderName = "Imported";

		private readonly string importTypeName;
		private readonly string importDirName;
		private readonly List<string> filePatterns;
		private readonly IAutoFileImport importer;
		private readonly IGlobalSettings GS;

		public AutoFileImport(string importTypeName, string importDirName, List<string> filePatterns, IAutoFileImport importer, IGlobalSettings GS)
		{
			this.importTypeName = importTypeName;
			this.importDirName = importDirName;
			this.filePatterns = filePatterns;
			this.importer = importer;
			this.GS = GS;
		}

		/// <summary>Files found in the import directory on the last run.</summary>
		public int FilesAttempted { get; private set; }

		/// <summary>Files of the last run whose import did not fail.</summary>
		public int FilesProcessed { get; private set; }

		/// <summary>
		/// The folder dirName under the install directory, created when missing; null when the
		/// install directory is not known or the folder can't be made.
		/// </summary>
		public static string CreateDefaultImportDirectory(string dirName)
		{
			string installDir = Common.getCWWInstallDirectory();
			if (string.IsNullOrEmpty(installDir))
				return null;
			try
			{
				return Directory.CreateDirectory(Path.Combine(installDir, dirName)).FullName;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
			{
				ErrorLog.getInstance().logInfo("Could not create the default import directory " + dirName + ": " + e.Message);
				return null;
			}
		}

		public FileImportStats ImportFiles()
		{
			FileImportStats total = new FileImportStats();
			total.PercentCompleted = 100;
			FilesAttempted = FilesProcessed = 0;

			// The job import folder is stored HTML-encoded.
			string dir = System.Net.WebUtility.HtmlDecode(importer.ImportDirectoryFullPath ?? "");
			if (dir.Length == 0)
				dir = CreateDefaultImportDirectory(importDirName);
			if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
			{
				total.Status = FileImportStatus.NoFilesFound;
				return total;
			}

			List<string> files = new List<string>();
			foreach (string pattern in filePatterns)
			{
				foreach (string file in Directory.GetFiles(dir, pattern))
				{
					if (!Path.GetFileName(file).Contains("_errors.") && !files.Contains(file))
						files.Add(file);
				}
			}
			if (files.Count == 0)
			{
				total.Status = FileImportStatus.NoFilesFound;
				return total;
			}

			int failed = 0;
			foreach (string file in files)
			{
				FilesAttempted++;
				FileImportStats stats = importer.ImportFile(file);
				total.RecordsTotal += stats.RecordsTotal;
				total.RecordsAdded += stats.RecordsAdded;
				total.RecordsUpdated += stats.RecordsUpdated;
				total.RecordsDeleted += stats.RecordsDeleted;
				total.RecordsErrorCount += stats.RecordsErrorCount;
				if (stats.ErrorRows != null)
					total.ErrorRows.AddRange(stats.ErrorRows);
				if (stats.HeaderRow != null)
					total.HeaderRow = stats.HeaderRow;
				if (stats.Status == FileImportStatus.Failed)
					failed++;
				else
					FilesProcessed++;

				string importedDir = Directory.CreateDirectory(Path.Combine(dir, ImportedFolderName)).FullName;
				string target = Path.Combine(importedDir, Path.GetFileName(file));
				if (File.Exists(target))
					target = Path.Combine(importedDir, Path.GetFileNameWithoutExtension(file) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(file));
				File.Move(file, target);
			}
			ErrorLog.getInstance().logInfo(string.Format("{0} import: {1} of {2} files imported from {3}", importTypeName, FilesProcessed, FilesAttempted, dir));

			if (failed == files.Count)
				total.Status = FileImportStatus.Failed;
			else if (failed > 0 || total.RecordsErrorCount > 0)
				total.Status = FileImportStatus.SuccessfulWithErrors;
			else
				total.Status = FileImportStatus.Successful;
			return total;
		}
	}
}
