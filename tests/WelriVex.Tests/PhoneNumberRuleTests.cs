using System.Web.Util;
using Xunit;

namespace WelriVex.Tests
{
    /// <summary>International phone numbers in form values, as the application's request validator sees them.</summary>
    public class PhoneNumberRuleTests
    {
        private class Validator : HtmlRequestValidator
        {
            public bool Check(string value)
            {
                int index;
                return IsValidRequestString(null, value, RequestValidationSource.Form, "phone", out index);
            }
        }

        [Theory]
        [InlineData("+1 555 555 0100")]
        [InlineData("+1 (555) 555 0100")]
        public void NumbersSeparatedOnlyBySpacesAreAccepted(string phone)
        {
            Assert.True(new Validator().Check(phone));
        }
    }
}
