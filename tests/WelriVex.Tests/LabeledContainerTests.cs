using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;
using Xunit;

namespace WelriVex.Tests
{
    /// <summary>The labeled container that pages use to put a label beside their inputs.</summary>
    public class LabeledContainerTests
    {
        private class TwoInputs : ITemplate
        {
            public void InstantiateIn(Control container)
            {
                container.Controls.Add(new TextBox { ID = "first" });
                container.Controls.Add(new TextBox { ID = "second" });
            }
        }

        [Fact]
        public void EveryControlOfTheContentGoesIntoTheContentPanel()
        {
            var box = new LabeledContainer { Content = new TwoInputs() };

            Control panel = box.FindControl("contentPanel");

            Assert.NotNull(panel.FindControl("first"));
            Assert.NotNull(panel.FindControl("second"));
        }
    }
}
