using System.Text;
using CaldaNex.Utilities;
using Xunit;

namespace CaldaNexUtilitiesTests
{
    public class Alert
    {
        public string uuid;
        public int severity;
    }

    /// <summary>
    /// How export payloads are serialized and packed before they are sent.
    /// </summary>
    public class PayloadTests
    {
        [Fact]
        public void ObjectsBecomeXmlWithoutDeclarationWhileTextAndNumbersStayPlain()
        {
            string xml = XMLSerializerUtils.SerializeObject(new Alert { uuid = "a-1", severity = 3 });
            Assert.StartsWith("<Alert", xml);
            Assert.DoesNotContain("<?xml", xml);
            Assert.Contains("<uuid>a-1</uuid>", xml);
            Assert.Contains("<severity>3</severity>", xml);

            Assert.Equal("12345678901", XMLSerializerUtils.SerializeObject(12345678901L));
            Assert.Equal("plain", XMLSerializerUtils.SerializeObject("plain"));
            Assert.Equal("", XMLSerializerUtils.SerializeObject(null));

            Alert back = (Alert)XMLSerializerUtils.DeserializeObject(xml, typeof(Alert));
            Assert.Equal("a-1", back.uuid);
            Assert.Equal(3, back.severity);
        }

        [Fact]
        public void PackingZipsOnlyWhenCompressionIsOn()
        {
            byte[] data = Encoding.UTF8.GetBytes(new string('x', 4000) + "end");
            bool saved = ZipUtils.CompressFlag;
            try
            {
                ZipUtils.CompressFlag = false;
                Assert.Same(data, ZipUtils.Compress(data));

                ZipUtils.CompressFlag = true;
                byte[] packed = ZipUtils.Compress(data);
                Assert.True(packed.Length < data.Length);
                Assert.Equal((byte)'P', packed[0]);
                Assert.Equal((byte)'K', packed[1]);
                Assert.Equal(data, ZipUtils.DeCompress(packed));
            }
            finally
            {
                ZipUtils.CompressFlag = saved;
            }
        }
    }
}
