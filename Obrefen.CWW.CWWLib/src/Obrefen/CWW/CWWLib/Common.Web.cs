// Helpers of CWWLib's Common that the web pages call but were not among the files: the client-side email
// check the pages register as the "legalEmailAddress" script block, and the checks of an import folder
// (automatic customer/job file import settings).
using System;
using System.IO;

namespace Obrefen.CWW.CWWLib
{
    public partial class Common
    {
        /// <summary>
        /// The script block the pages register under "legalEmailAddress": a legalEmailAddress(address)
        /// function that tests one address against the same shape IsValidEmailAddress requires (name@domain.tld).
        /// </summary>
        public string getEmailAddressValidation()
        {
            return "<script type=\"text/javascript\">\r\n" +
                "function legalEmailAddress(address) {\r\n" +
                "  return /^[^@\\s\"<>,;]+@[0-9A-Za-z]([-0-9A-Za-z]*[0-9A-Za-z])?(\\.[0-9A-Za-z]([-0-9A-Za-z]*[0-9A-Za-z])?)+$/.test(address);\r\n" +
                "}\r\n</script>\r\n";
        }

        /// <summary>
        /// Checks that a folder can be written to by creating, writing and deleting TestFile.csv in it
        /// (as the CWWUtil service does); false when any step fails.
        /// </summary>
        public bool TestFileAccess(string location)
        {
            try
            {
                string file = Path.Combine(location, "TestFile.csv");
                using (StreamWriter sw = File.CreateText(file))
                    sw.WriteLine("This is a test file");
                File.Delete(file);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True for a rooted path (drive or UNC) without characters that are invalid in a path.
        /// </summary>
        public static bool IsValidPath(string path)
        {
            if (string.IsNullOrEmpty(path) || path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                return false;
            try
            {
                return Path.IsPathRooted(path) && Path.GetFullPath(path).Length > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
