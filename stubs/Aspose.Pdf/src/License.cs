// Stand-in for Aspose.Pdf's License class (a paid, signed licence). It looks for the licence
// where the library does (the path as given, beside the library, the calling and entry
// assemblies, and the calling assembly's embedded resources). A missing licence fails as in the
// library; a found one can't be verified without the licensed library, so it is refused too:
// this stand-in never grants a licence.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Aspose.Pdf
{
    public class License
    {
        public void SetLicense(string licenseName)
        {
            if (string.IsNullOrEmpty(licenseName))
            {
                throw new ArgumentNullException(nameof(licenseName));
            }

            Assembly caller = Assembly.GetCallingAssembly();
            Assembly entry = Assembly.GetEntryAssembly();
            var folders = new[] { typeof(License).Assembly, caller, entry }
                .Where(a => a != null && !string.IsNullOrEmpty(a.Location))
                .Select(a => Path.GetDirectoryName(a.Location));

            bool found = File.Exists(licenseName)
                || folders.Any(f => File.Exists(Path.Combine(f, licenseName)))
                || caller.GetManifestResourceNames().Contains(licenseName);

            if (!found)
            {
                throw new FileNotFoundException(string.Format("Cannot find license '{0}'.", licenseName), licenseName);
            }

            throw new InvalidOperationException(string.Format(
                "The license '{0}' was found, but this stand-in for Aspose.Pdf can't verify it; the licensed library is needed.", licenseName));
        }
    }
}
