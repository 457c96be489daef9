namespace Obrefen.CWW.CWWLib
{
    /// <summary>Interface to AutoFileImport.  This holds methods to import files automatically into the CWW system at run time.</summary>
    public interface IAutoFileImport
    {
        /// <summary>the DollyFile directory to watch on a routine basis</summary>
        string ImportDirectoryFullPath
        { get; set; }

        /// <summary>imports the file name when called</summary>
        /// <param name="fileName">filename to import, only name, no directory information for security reasons</param>
        /// <returns>Sucesssful or not</returns>
        FileImportStats ImportFile(string fileName);
    }
}
