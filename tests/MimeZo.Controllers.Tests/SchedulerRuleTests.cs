using System.Runtime.Serialization;
using MimeZo.Domain;
using Xunit;

namespace MimeZo.Controllers.Tests
{
    public class SchedulerRuleTests
    {
        // The dashboard's scheduler calendar repeats a stored policy event by its interval type
        // (the scheduler's numbers: 3 hours, 4 days, 5 weeks); a one-time event gets no frequency.
        [Theory]
        [InlineData(3, 6, "FREQ = HOURLY;INTERVAL =6")]
        [InlineData(4, 2, "FREQ = DAILY;INTERVAL =2")]
        [InlineData(5, 1, "FREQ = WEEKLY;INTERVAL =1")]
        [InlineData(1, 1, ";INTERVAL =1")]
        public void IntervalTypeGivesTheRecurrenceRule(int intervalType, int interval, string expected)
        {
            // The constructor opens the dashboard repository; the rule needs none of it.
            var manager = (DeviceHealthManager)FormatterServices.GetUninitializedObject(typeof(DeviceHealthManager));

            Assert.Equal(expected, manager.getSchedulerRecurrenceRule(intervalType, interval));
        }
    }
}
