using System.IO;
using Xunit;

namespace SnmpBat.Tests
{
    public class FileIoTests
    {
        [Fact]
        public void InputLinesEndingInCrLfAreAllRead()
        {
            var reader = new StringReader("address=a,oid=1\r\naddress=b,oid=2\r\n");

            Assert.Equal("address=a,oid=1\n", FileIO.GetFileContentLineByLine(reader, FileIO.MAX_FILELINECHARCOUNT));
            Assert.Equal("address=b,oid=2\n", FileIO.GetFileContentLineByLine(reader, FileIO.MAX_FILELINECHARCOUNT));
            Assert.Null(FileIO.GetFileContentLineByLine(reader, FileIO.MAX_FILELINECHARCOUNT));
        }
    }
}
