using System.IO;

namespace Obrefen.Workplace.IPP.Util
{
    /// <summary>
    /// Each job gets a folder named by its UUID under the root folder; the folder is created on
    /// first use.
    /// </summary>
    public class JobFolder
    {
        private readonly string _rootFolder;

        public JobFolder(string rootFolder)
        {
            _rootFolder = rootFolder;
        }

        /// <summary>
        /// The configured output directory, or "IPPJobs" in the temp folder when none is set.
        /// </summary>
        public static string GetRootFolder(IPPServiceConfiguration serviceConfiguration)
        {
            string root = serviceConfiguration?.OutputDirectoryileFullPath;
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Path.GetTempPath(), "IPPJobs");
            }
            return root;
        }

        public string GetJobFolder(string jobUUID)
        {
            string folder = Path.Combine(_rootFolder, jobUUID);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
