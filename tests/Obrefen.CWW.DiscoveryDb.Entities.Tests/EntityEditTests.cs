using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Xunit;

namespace Obrefen.CWW.DiscoveryDb.Entities.Tests
{
    public class EntityEditTests
    {
        [Fact]
        public void CancellingChangesOnANewEntityKeepsItUsable()
        {
            Model model = new Model();
            model.Description = "Phaser 6180";
            model.CancelChanges();
            Assert.Equal("Phaser 6180", model.Description);
        }

        [Fact]
        public void CancellingAnEditKeepsTheLoadedChildren()
        {
            SweepSettings sweep = new SweepSettings();
            sweep.MethodSettingsSweepSettingsCollection.Add(new MethodSettingsSweepSettings());
            sweep.AcceptChanges();

            IEditableObject edit = sweep;
            edit.BeginEdit();
            sweep.SwpComment = "Floor 2";
            edit.CancelEdit();

            Assert.Equal("", sweep.SwpComment);
            Assert.Single(sweep.MethodSettingsSweepSettingsCollection);
        }
    }
}
