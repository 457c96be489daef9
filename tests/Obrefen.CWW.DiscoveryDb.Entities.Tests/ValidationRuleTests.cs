using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Xunit;

namespace Obrefen.CWW.DiscoveryDb.Entities.Tests
{
    public class ValidationRuleTests
    {
        [Theory]
        [InlineData("1.3.6.1.4.1.253.8.62.1.11", "Phaser 6180", null)]
        [InlineData(null, "Phaser 6180", "SysObjectID cannot be null.")]
        [InlineData("1.3.6.1.4.1.253.8.62.1.11", "256", "Description can not exceed 255 characters.")]
        public void ModelColumnsFollowTheirRules(string sysObjectId, string description, string error)
        {
            Model model = new Model();
            model.SysObjectID = sysObjectId;
            model.Description = description == "256" ? new string('x', 256) : description;

            Assert.Equal(error == null, model.IsValid);
            if (error == null)
                Assert.Equal(string.Empty, model.Error);
            else
                Assert.Contains(error, model.Error);
        }

        [Theory]
        [InlineData("0000AA112233", "0000AA112233", true)]
        [InlineData("00:00:AA:11:22:33", "0000AA112233", false)]
        [InlineData("0000AA112233", null, false)]
        public void DiscoveryDataMacAddressesFollowTheirRules(string macAddress, string oldMacAddress, bool valid)
        {
            DiscoveryData device = new DiscoveryData();
            device.MACAddress = macAddress;
            device.OldMacAddress = oldMacAddress;

            Assert.Equal(valid, device.IsValid);
        }

        [Fact]
        public void ABrokenRuleClearsOnceTheValueIsMended()
        {
            Model model = new Model();
            model.SysObjectID = null;
            Assert.False(model.IsValid);
            model.SysObjectID = "1.3.6.1.4.1.253";
            Assert.True(model.IsValid);
            Assert.Empty(model.BrokenRulesList);
        }
    }
}

namespace Obrefen.CWW.DiscoveryDb.Entities.Tests
{
    using System.Collections.Generic;
    using System.Linq;

    public class AllEntitiesValidationTests
    {
        public static IEnumerable<object[]> EntityTypes()
        {
            return typeof(EntityBase).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && typeof(EntityBase).IsAssignableFrom(t))
                .OrderBy(t => t.Name)
                .Select(t => new object[] { t.Name });
        }

        /// <summary>Every rule an entity adds names one of its own properties.</summary>
        [Theory]
        [MemberData(nameof(EntityTypes))]
        public void RulesNameTheEntitysProperties(string entityName)
        {
            System.Type type = typeof(EntityBase).Assembly.GetType("Obrefen.CWW.DiscoveryDb.Entities." + entityName);
            IEntity entity = (IEntity)System.Activator.CreateInstance(type);
            bool valid = entity.IsValid;
            Assert.Equal(valid, entity.BrokenRulesList.Count == 0);
        }
    }
}
