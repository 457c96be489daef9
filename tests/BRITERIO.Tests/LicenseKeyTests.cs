using BRITERIO;
using Xunit;

namespace BRITERIO.Tests
{
  public class LicenseKeyTests
  {
    // The key scheme is not in the tree: every key, well formed or not, must be refused by the
    // decoder ClientLicense.LicenseMe and IsLicensed go through.
    [Theory]
    [InlineData("ABCDE-FGHJK-MNPQR-STUVW-XYZ23")]
    [InlineData("ABCD-EFGHJ")]
    public void DecryptKey_RefusesTheKey(string key)
    {
      var decryptor = new KeyDecryptor(null, 2);

      var ex = Assert.Throws<XLMException>(() => decryptor.DecryptKey(key));

      Assert.Equal(XLMException.XLMErrorType.LicenseSchemeInValid, ex.ErrorNumber);
    }

    // A lock or key of 125 bits reads as five dash-separated blocks of five characters.
    [Fact]
    public void AlphaBits_RoundTripsTheText()
    {
      var bits = new BitArray(125);

      AlphaBits.AlphaToByte("ABCDE-FGHLJ-KMNPQ-RSTUV-29XY8", ref bits);

      Assert.Equal("ABCDE-FGHLJ-KMNPQ-RSTUV-29XY8", AlphaBits.BitsToAlpha(bits));
    }
  }
}
