using System.Xml;
using Obrefen.Net.Ipp;
using Xunit;

namespace Obrefen.Net.Ipp.Tests
{
    public class JobAttributesTests
    {
        private static XmlNode Job(string attributes)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<Job>" + attributes + "</Job>");
            return doc.DocumentElement;
        }

        private static string Attr(string name, string value)
        {
            return "<Attribute Name=\"" + name + "\"><Value>" + value + "</Value></Attribute>";
        }

        [Fact]
        public void JobAttributes_ReadsAJobReport()
        {
            var job = new JobAttributes(Job(
                Attr("job-id", "17") + Attr("job-name", "Report.pdf") + Attr("copies", "2") + Attr("job-k-octets", "3000000000") +
                Attr("job-originating-user-name", "alice") + Attr("job-state", "9") +
                "<Attribute Name=\"media-col\">" +
                  "<Attribute Name=\"media-type\"><Value>stationery</Value></Attribute>" +
                  "<Attribute Name=\"media-size\">" + Attr("x-dimension", "21000") + Attr("y-dimension", "29700") + "</Attribute>" +
                "</Attribute>"));

            Assert.Equal("17", job.JobID);
            Assert.Equal("Report.pdf", job.JobName);
            Assert.Equal(2, job.Copies);
            Assert.Equal(3000000000L, job.JobKOctets);
            Assert.Equal("alice", job.JobOriginatingUserName);
            Assert.Equal(9, job.JobState);
            var media = Assert.Single(job.MediaCol);
            Assert.Equal("stationery", media.MediaType);
            Assert.Equal(21000, media.MediaSize.XDimension);
            Assert.Equal(29700, media.MediaSize.YDimension);
        }

        [Theory]
        [InlineData("two-sided-long-edge", 2)]
        [InlineData("TWO-SIDED-SHORT-EDGE", 2)]
        [InlineData("one-sided", 1)]
        public void Sides_CountsTwoForAnyTwoSidedKeyword(string sides, int expected)
        {
            Assert.Equal(expected, new JobAttributes(Job(Attr("sides", sides))).Sides);
        }

        [Fact]
        public void MissingOrUnparsableValues_StayNull()
        {
            var job = new JobAttributes(Job(Attr("copies", "two") + Attr("job-state", "")));

            Assert.Null(job.Copies);
            Assert.Null(job.JobState);
            Assert.Null(job.Sides);
            Assert.Null(job.MediaCol);
        }
    }
}
