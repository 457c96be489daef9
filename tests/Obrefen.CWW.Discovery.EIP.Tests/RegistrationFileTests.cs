using System.IO;
using Obrefen.EIP.Registration;
using Xunit;

namespace Obrefen.EIP.Tests
{
    public class RegistrationFileTests
    {
        /// <summary>
        /// A registration saved to a file and read back keeps its optional Provides entry
        /// (MustProvide false) with its own MustProvide value.
        /// </summary>
        [Fact]
        public void OptionalProvidesEntrySurvivesTheFileRoundTrip()
        {
            string file = Path.GetTempFileName();
            try
            {
                RegistrationSettings saved = new RegistrationSettings();
                saved.RegistrationItem.Name = "Scan App";
                saved.RegistrationItem.Provides = new[] { new RegistrationProvides { Type = ApplicationType.xeACCOUNTING, MustProvide = false } };
                RegistrationServiceHelper helper = new RegistrationServiceHelper();
                helper.WriteRegistrationFile(file, "Client", "1.0", saved);

                RegistrationSettings read = null;
                helper.ReadCurrentRegistration(file, ref read);

                RegistrationProvides provides = Assert.Single(read.RegistrationItem.Provides);
                Assert.Equal(ApplicationType.xeACCOUNTING, provides.Type);
                Assert.False(provides.MustProvide);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
