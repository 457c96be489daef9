using System.IO;
using System.Text;
using Obrefen.Workplace.JobContentModifier;
using Xunit;

namespace Obrefen.Workplace.JobContentModifier.Tests
{
    public class JobContentStreamTests
    {
        private const string AccountId = "<job-account-id syntax=\"name\" xml:space=\"preserve\">";
        private const string UserId = "<job-accounting-user-id syntax=\"name\" xml:space=\"preserve\">";

        /// <summary>
        /// A driver job: PJL job ticket lines (XPIF) ending in "</xpif>", then the document.
        /// </summary>
        private static string Job(string templateAttributes)
        {
            return "\u001B%-12345X@PJL JOB\r\n" +
                   "@PJL XCPT <?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n" +
                   "@PJL XCPT <xpif version=\"1.0\" xml:lang=\"en\">\r\n" +
                   "@PJL XCPT \t<job-template-attributes>\r\n" +
                   "@PJL XCPT \t\t<copies syntax=\"integer\">2</copies>\r\n" +
                   templateAttributes +
                   "@PJL XCPT \t</job-template-attributes>\r\n" +
                   "@PJL XCPT </xpif>\r\n" +
                   "@PJL ENTER LANGUAGE=PDF\r\n%PDF-1.4 body\r\n%%EOF\r\n";
        }

        private static string Modify(string job, string accountId, string userId)
        {
            var option = new JobContentOption
            {
                InputStream = new MemoryStream(Encoding.UTF8.GetBytes(job)),
                AccountingId = accountId,
                AccountingUserId = userId
            };
            using (var stream = JobContentStream.Create(option, null))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void Create_WritesTheAccountingIdsIntoTheJobTicket()
        {
            string modified = Modify(Job(""), "A12", "bob");

            Assert.Contains("@PJL XCPT \t    <client-default-attributes-col syntax=\"collection\">\r\n" +
                            "@PJL XCPT \t\t    " + AccountId + "A12</job-account-id>" + System.Environment.NewLine +
                            "@PJL XCPT \t\t    " + UserId + "bob</job-accounting-user-id>" + System.Environment.NewLine +
                            "@PJL XCPT \t    </client-default-attributes-col>" + System.Environment.NewLine +
                            "@PJL XCPT \t</job-template-attributes>", modified);
            Assert.EndsWith("@PJL ENTER LANGUAGE=PDF\r\n%PDF-1.4 body\r\n%%EOF\r\n", modified);
        }

        [Theory]
        // Ids already in the ticket are replaced.
        [InlineData("@PJL XCPT \t\t" + AccountId + "OLD</job-account-id>\r\n", AccountId + "A12</job-account-id>", "OLD")]
        // An existing client-default-attributes-col receives the ids.
        [InlineData("@PJL XCPT \t<client-default-attributes-col syntax=\"collection\">\r\n@PJL XCPT \t</client-default-attributes-col>\r\n",
                    "<client-default-attributes-col syntax=\"collection\">\r\n@PJL XCPT \t\t    " + AccountId + "A12</job-account-id>", null)]
        public void Create_UpdatesOrInsertsByWhatTheTicketHolds(string templateAttributes, string expected, string gone)
        {
            string modified = Modify(Job(templateAttributes), "A12", null);

            Assert.Contains(expected, modified);
            if (gone != null) Assert.DoesNotContain(gone, modified);
            Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(modified, "<job-account-id ").Count);
        }

        [Fact]
        public void Create_KeepsTheJobUnchangedWhenTheTicketCannotTakeTheIds()
        {
            // No closing job-template-attributes line to insert before: the edit is dropped.
            string job = Job("").Replace("@PJL XCPT \t</job-template-attributes>\r\n", "");

            Assert.Equal(job, Modify(job, "A12", "bob"));
        }

        [Fact]
        public void GetJobAccountingFromStream_ReadsTheIdsBack()
        {
            string job = Job("@PJL XCPT \t\t" + AccountId + "A12</job-account-id>\r\n@PJL XCPT \t\t" + UserId + "bob</job-accounting-user-id>\r\n");

            var data = JobContentStream.GetJobAccountingFromStream(new JobContentOption { InputStream = new MemoryStream(Encoding.UTF8.GetBytes(job)) }, null);

            Assert.Equal("A12", data.AccountId);
            Assert.Equal("bob", data.UserId);
        }
    }
}
