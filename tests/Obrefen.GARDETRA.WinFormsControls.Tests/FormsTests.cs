using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using Xunit;
using MessageBox = Obrefen.GARDETRA.WinFormsControls.MessageBox;

namespace Obrefen.GARDETRA.WinFormsControls.Tests
{
    /// <summary>The key itself as the text, so the tests can see which key a control asked for.</summary>
    internal sealed class KeyLangData : ILangData
    {
        public string GetString(string lang, string enumName) { return "[" + enumName + "]"; }
        public int GetStringID(string lang, string enumName) { return -1; }
        public string GetString(string lang, int stringID) { return string.Empty; }
    }

    internal sealed class TestAppContext : BaseAppContext
    {
        internal static void Init()
        {
            ILangData = new KeyLangData();
            ProductName = "Product";
        }
    }

    public class FormsTests
    {
        public FormsTests()
        {
            TestAppContext.Init();
        }

        [Theory]
        [InlineData(MessageBox.Buttons.Ok, MessageBox.Icon.Error, new[] { "btnOk" }, true)]
        [InlineData(MessageBox.Buttons.YesNo, MessageBox.Icon.Question, new[] { "btnYes", "btnNo" }, true)]
        [InlineData(MessageBox.Buttons.Ok, MessageBox.Icon.None, new[] { "btnOk" }, false)]
        public void MessageBox_ShowsTheAskedButtonsAndTheIconFromItsImageList(MessageBox.Buttons buttons, MessageBox.Icon icon, string[] shown, bool withIcon)
        {
            using (MessageBox box = new MessageBox(buttons, icon, "text"))
            {
                box.Show();
                foreach (string name in new[] { "btnOk", "btnYes", "btnNo" })
                    Assert.Equal(System.Array.IndexOf(shown, name) >= 0, box.Controls[name].Visible);
                Assert.Equal(withIcon, box.Controls["pictureBox1"].Visible);
                if (withIcon)
                    Assert.NotNull(((PictureBox)box.Controls["pictureBox1"]).Image);
                Assert.Equal("Product", box.Text);
                Assert.Equal("[SDE_OK]", box.Controls["btnOk"].Text);
                box.Close();
            }
        }

        private static int CountControls(Control control)
        {
            return control.Controls.Cast<Control>().Sum(c => 1 + CountControls(c));
        }

        [Fact]
        public void Cancel_ReturnsAndHidesTheSheet_AndASecondCancelAddsNoControl()
        {
            // Cancel clears the error of every control; Mono's ErrorProvider adds a window beside
            // each control it is given. The sheet runs on its own thread so a Cancel that never
            // returns fails the test instead of hanging it.
            int first = -1, second = -1;
            bool visible = true;
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (PropertySheet sheet = new PropertySheet())
                    {
                        sheet.Show();
                        sheet.onCancel(sheet, EventArgs.Empty);
                        first = CountControls(sheet);
                        visible = sheet.Visible;
                        sheet.onCancel(sheet, EventArgs.Empty);
                        second = CountControls(sheet);
                    }
                }
                catch (Exception e) { error = e; }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();

            Assert.True(ui.Join(60000), "Cancel did not return");
            Assert.Null(error);
            Assert.False(visible);
            Assert.Equal(first, second);
        }
    }
}
