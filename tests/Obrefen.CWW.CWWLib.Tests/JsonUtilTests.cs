using Newtonsoft.Json;
using Obrefen.CWW.CWWLib;
using Xunit;

namespace CWWLibTests
{
    /// <summary>
    /// JsonUtil's encoding read back by a strict JSON parser.
    /// </summary>
    public class JsonUtilTests
    {
        [Fact]
        public void GreaterThanIsEncodedAsValidJson()
        {
            string json = "\"" + JsonUtil.JsonEncode("a>b") + "\"";

            Assert.Equal("a>b", JsonConvert.DeserializeObject<string>(json));
        }
    }
}
