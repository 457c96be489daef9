// Stand-in for Aspose.Pdf.Text.TextAbsorber: collects the text of the pages it visits.
namespace Aspose.Pdf.Text
{
    public class TextAbsorber
    {
        public string Text { get; private set; } = string.Empty;

        internal void Visit(Page page)
        {
            Text += page.Text;
        }
    }
}
