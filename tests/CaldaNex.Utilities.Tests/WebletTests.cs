using System.IO;
using System.Text;
using CaldaNex.Utilities;
using Xunit;

namespace CaldaNexUtilitiesTests
{
    /// <summary>
    /// Turning a .weblet (header lines starting "%%", then the zip body without its "PK") into a .zip.
    /// </summary>
    public class WebletTests
    {
        private static string Weblet(string content)
        {
            string dir = Path.Combine(Path.GetTempPath(), "weblet-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "app.weblet");
            File.WriteAllBytes(file, Encoding.ASCII.GetBytes(content));
            return file;
        }

        [Fact]
        public void AWebletOfHeaderLinesOnly_WithoutAFinalLineFeed_IsRefused()
        {
            Assert.False(new WebletToZipUtil().Convert(Weblet("%%Name=App\n%%Version=1")));
        }
    }
}
