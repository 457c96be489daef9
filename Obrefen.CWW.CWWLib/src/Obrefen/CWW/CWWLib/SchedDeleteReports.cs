using System;
using System.IO;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Class defining members of CWW reports to be deleted.
	/// </summary>
	/// <remarks>
	/// wakeUp() is the main entry point for this object when it's periodic scheduled event expires.
	/// </remarks>
	/// 
	public class SchedDeleteReports : Base
	{
        /// <summary>
        /// Only these three extensions, found directly in the data folder, are considered.
        /// Subfolders are not searched.
        /// </summary>
        private string[] m_reportExtensions = new string[] { "*.htm", "*.xls", "*.csv" };

        [Obsolete("Don't use SchedDeleteReports(); use SchedDeleteReports( GlobalSettings GS ) instead")]
        public SchedDeleteReports()
		{
		}

        public SchedDeleteReports(GlobalSettings GS) : base( GS )
		{
		}

        /// <summary>
        /// Entry point. It deletes report files in the data folder that are older than
        /// gs_reportsKeptForWeeks.
        /// </summary>
        public void wakeUp()
        {
            // No separator is added, so the install directory must already end with one.
            string repFolder = String.Format("{0}data", Common.getCWWInstallDirectory());

            System.Collections.ArrayList reportsToDelete = getOldReportFiles(repFolder);

            string filename = "";

            // The first failed delete stops the loop. filename records which file failed, and the
            // remaining files wait for the next run.
            try
            {
                foreach (string reportToDelete in reportsToDelete)
                {
                    filename = reportToDelete;
                    File.Delete(reportToDelete);
                }
            }
            #region Exception Handling
            catch (IOException ex)
            {
                ErrorLog.getInstance().logWarning("Error while deleting file: " + filename + " ex:" + ex.ToString());
            }

            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logWarning("Error while deleting file: " + filename + " ex:" + ex.ToString());
            }

            catch (UnauthorizedAccessException ex)
            {
                ErrorLog.getInstance().logWarning("Error while deleting file: " + filename + " ex:" + ex.ToString());
            }

            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logWarning("Error while deleting file: " + filename + " ex:" + ex.ToString());
            }
            #endregion
        }

		private System.Collections.ArrayList getOldReportFiles(string folder)
		{
			// get the ones older than the number of weeks configured
			System.Collections.ArrayList filesToDelete = new System.Collections.ArrayList();
			// Weeks become days. For example, 2 weeks gives a 14-day TimeSpan.
			System.TimeSpan ts = new System.TimeSpan(GS.gs_reportsKeptForWeeks*7,0,0,0); 
			System.DateTime weeksAgo = System.DateTime.Now - ts;

            // A path outside the allowed directory throws before any files are listed.
            if (!SecurityCommon.ValidatePath(folder, SecurityCommon.PathValidatorDirectories.Data))
                throw new DirectoryNotFoundException("getOldReportFiles: Invalid path " + folder);

			foreach (string ext in m_reportExtensions)
			{
				string[] files = Directory.GetFiles(folder, ext);
				foreach (string file in files)
				{
					// Age is judged by creation time, strictly older than the cutoff.
					if (File.GetCreationTime(file) < weeksAgo)
						filesToDelete.Add(file);
				}
			}

			return filesToDelete;
		}
	}
}
