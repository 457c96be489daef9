using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Xunit;

namespace WelriVex.Tests
{
    /// <summary>The list control whose entries can be put in alphabetical order.</summary>
    public class OrderControlTests
    {
        private class SortableOrder : OrderControl
        {
            public SortableOrder()
            {
                listBox = new ListBox();
                OrderedValues = new HtmlInputHidden();
            }

            public ListBox List { get { return listBox; } }

            public void Alphabetize()
            {
                AlphabetizeBtn_OnClick(this, EventArgs.Empty);
            }
        }

        [Fact]
        public void ItemsWithTheSameTextAreEachKeptOnce()
        {
            var order = new SortableOrder();
            order.List.Items.Add(new ListItem("Printer", "2"));
            order.List.Items.Add(new ListItem("Alpha", "3"));
            order.List.Items.Add(new ListItem("Printer", "1"));

            order.Alphabetize();

            Assert.Equal(3, order.List.Items.Count);
            Assert.Equal("3", order.List.Items[0].Value);
            Assert.NotNull(order.List.Items.FindByValue("1"));
            Assert.NotNull(order.List.Items.FindByValue("2"));
        }
    }
}
