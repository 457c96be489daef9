using Obrefen.Infra;
using Xunit;

namespace Obrefen.Infra.Snmp.Tests
{
    public class IpxEndPointTests
    {
        // A receive-from hands the sender's socket address to Create on the endpoint bound to
        // IPXAddress.Any; the result must send back to that sender and compare equal to it.
        [Fact]
        public void CreateTakesTheSenderAndAddressesCompareByBytes()
        {
            const string text = "0000000F:00000ABC0DEF";
            IPXEndPoint sender = new IPXEndPoint(IPXAddress.Parse(text), 161);
            IPXEndPoint received = (IPXEndPoint)new IPXEndPoint(IPXAddress.Any, 0).Create(sender.Serialize());

            Assert.Equal(text, received.ToString());
            Assert.Equal(sender.Serialize(), received.Serialize());
            Assert.True(received.Equals(sender));
            Assert.Equal("00000000:000000000000", IPXAddress.Any.ToString());
            Assert.True(IPXAddress.Parse(text).Equals(IPXAddress.Parse(text)));
            Assert.False(IPXAddress.Parse(text).Equals(null));
            Assert.False(IPXAddress.Parse(text).Equals(text));
        }
    }
}
