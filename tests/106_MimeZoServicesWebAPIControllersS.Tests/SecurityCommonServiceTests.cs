using MimeZo.Services.API.Client.SecurityProvider;
using Xunit;

namespace MimeZo.Services.WebAPI.Controllers.Shared.Tests
{
    public class SecurityCommonServiceTests : IClassFixture<ServiceHost>
    {
        public SecurityCommonServiceTests(ServiceHost host) { }

        [Fact]
        public void Client_validates_request_data_through_the_hosted_controller()
        {
            Assert.True(SecurityCommonClient.ValidateRequestData("http://127.0.0.1/devices", SecurityCommonClient.ObjectDataType.URLString));
            Assert.False(SecurityCommonClient.ValidateRequestData("<script>alert(1)</script>", SecurityCommonClient.ObjectDataType.String));
        }
    }
}
