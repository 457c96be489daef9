// Values of the protocol settings the web pages' configuration-set controls offer in their drop-downs
// (DNSCtrl, CompressionCtrl): each item's value is the number stored in the protocol config set.
namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    /// <summary>
    /// How the device builds its DNS host name (IPNetwork.HostNameValue): from the serial number or the MAC
    /// address alone (1, 2), or joined to the modifier text (3, 4).
    /// </summary>
    public enum DNSName
    {
        SerialNumber = 1,
        MacAddress = 2,
        Concat_Serial = 3,
        Concat_Mac = 4,
    }

    /// <summary>Arithmetic encoding of the email server's compression (EmailServer.CompressionArithmeticEncodingValue: 1 on, 0 off).</summary>
    public enum ArithmeticEncoding
    {
        NotSelected = 0,
        Selected = 1,
    }

    /// <summary>Huffman encoding of the email server's compression (EmailServer.CompressionHuffmanEncodingValue: 1 on, 0 off).</summary>
    public enum HuffmanEncoding
    {
        NotSelected = 0,
        Selected = 1,
    }
}
