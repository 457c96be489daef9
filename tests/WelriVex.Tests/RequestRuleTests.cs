using System.Web.Util;
using Xunit;

namespace WelriVex.Tests
{
    /// <summary>The application's request-validation rules for form, query-string and cookie values.</summary>
    public class RequestValidationRuleTests
    {
        private class Validator : HtmlRequestValidator
        {
            public bool Check(string value, RequestValidationSource source)
            {
                int index;
                return IsValidRequestString(null, value, source, "field", out index);
            }
        }

        [Theory]
        [InlineData("Printer 3 on floor 2", true)]
        [InlineData("3<4 and 12>10", true)]
        [InlineData("x <script>alert(1)</script>", false)]
        [InlineData("a%3Cscript%3Eb", false)]
        [InlineData("%61%6C%65%72%74%28", false)]
        [InlineData("%2561%256C%2565%2572%2574%2528", false)]
        [InlineData("=SUM(A1)", false)]
        [InlineData("  =cmd", false)]
        [InlineData("@SUM(A1)", false)]
        [InlineData("+12.5", true)]
        [InlineData("+cmd", false)]
        [InlineData("+1 (555) 555-0100", true)]
        [InlineData("+1-555-555-0100", true)]
        [InlineData("+44 20 7946 0958", false)]
        [InlineData("-5", true)]
        [InlineData("-cmd", false)]
        public void FormValues(string value, bool valid)
        {
            Assert.Equal(valid, new Validator().Check(value, RequestValidationSource.Form));
        }

        [Theory]
        [InlineData(RequestValidationSource.QueryString, false)]
        [InlineData(RequestValidationSource.Cookies, false)]
        [InlineData(RequestValidationSource.Headers, true)]
        public void TheRulesApplyToFormQueryStringAndCookiesOnly(RequestValidationSource source, bool valid)
        {
            Assert.Equal(valid, new Validator().Check("=HYPERLINK(\"x\")", source));
        }
    }

    /// <summary>The link forms the query-string encoding gives the application's URLs.</summary>
    public class QueryStringRuleTests
    {
        [Theory]
        [InlineData("http://127.0.0.1/app/devices.aspx?id=5", "http://127.0.0.1/app/devices.aspx?value=")]
        [InlineData("http://127.0.0.1/app/devices.aspx", "http://127.0.0.1/app/link=")]
        public void PagesAreEncrypted(string url, string prefix)
        {
            string encoded = EncodeQueryStringModule.Encrypt(url);
            Assert.StartsWith(prefix, encoded);
            Assert.NotEqual(prefix, encoded);
            Assert.DoesNotContain("devices.aspx?id", encoded.Substring(prefix.Length));
        }

        [Theory]
        [InlineData("http://127.0.0.1/app/status.txt")]
        [InlineData("http://127.0.0.1/app/api/ObrefenDeviceCheckIn/Device?x=1")]
        public void OtherUrlsAreLeftAsTheyAre(string url)
        {
            Assert.Equal(url, EncodeQueryStringModule.Encrypt(url));
        }
    }
}
