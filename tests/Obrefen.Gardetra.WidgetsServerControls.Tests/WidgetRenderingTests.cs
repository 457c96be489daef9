using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using Obrefen.Gardetra.WidgetsServerControls;
using Xunit;

namespace WidgetsServerControls.Tests
{
    /// <summary>
    /// A page of the site: it translates the widgets' SDE_ string ids (ILangInfo) and refuses the
    /// "admin" right (IRightsInfo), as the web application's base pages do.
    /// </summary>
    public class TranslatingPage : Page, ILangInfo, IRightsInfo
    {
        public string getString(string enumName)
        {
            return enumName == "SDE_DEVICE_NAME" ? "Device <name> & model" : null;
        }

        public bool rightsGranted(string RightsString, Control control)
        {
            return RightsString != "admin";
        }
    }

    /// <summary>Runs in the site's domain and hands a request to the ASP.NET runtime.</summary>
    public class SiteHost : MarshalByRefObject
    {
        public string Get(string page)
        {
            StringWriter body = new StringWriter();
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, string.Empty, body));
            return body.ToString();
        }
    }

    public class WidgetRenderingTests : IDisposable
    {
        private readonly string site = Path.Combine(Path.GetTempPath(), "widgets-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(site, true); } catch (IOException) { }
        }

        /// <summary>
        /// Puts the widgets and this assembly in the site's bin, writes a TranslatingPage holding
        /// the given controls in its form, and returns the page as the site serves it.
        /// </summary>
        private string Render(string page, string controls)
        {
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            foreach (Type t in new[] { typeof(StyledLabel), typeof(SiteHost) })
                File.Copy(t.Assembly.Location, Path.Combine(site, "bin", Path.GetFileName(t.Assembly.Location)));
            File.WriteAllText(Path.Combine(site, page),
                "<%@ Page Language=\"C#\" Inherits=\"WidgetsServerControls.Tests.TranslatingPage\" %>\n" +
                "<%@ Register Assembly=\"WidgetsServerControls\" Namespace=\"Obrefen.Gardetra.WidgetsServerControls\" TagPrefix=\"sdi\" %>\n" +
                "<html><body><form id=\"form1\" runat=\"server\">\n" +
                controls +
                "</form></body></html>");

            SiteHost host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", site);
            return host.Get(page);
        }

        [Fact]
        public void StyledLabelsRenderTranslatedEncodedTextAndTheRightsOutcome()
        {
            Directory.CreateDirectory(site);
            File.WriteAllText(Path.Combine(site, "Web.config"),
                "<?xml version=\"1.0\"?><configuration><system.web><compilation debug=\"true\"/></system.web></configuration>");
            string html = Render("label.aspx",
                "<sdi:StyledLabel ID=\"deviceName\" runat=\"server\" Type=\"bodyBold\" Text=\"SDE_DEVICE_NAME\" HtmlEncodeText=\"true\" />\n" +
                "<sdi:StyledLabel ID=\"adminOnly\" runat=\"server\" Text=\"Reset\" RightsString=\"admin\" />\n");

            Assert.Contains("<span id=\"deviceName\" class=\"bodyBold\">Device &lt;name&gt; &amp; model</span>", html);
            Assert.Contains("<span id=\"adminOnly\" rights=\"false\" class=\"bodyReg StyledLabelDisabled\">Reset</span>", html);
        }

        [Fact]
        public void AHiddenStyledLabelWithAWidthIsHidden()
        {
            string html = Render("hidden.aspx",
                "<sdi:StyledLabel ID=\"rack\" runat=\"server\" Text=\"Rack 4\" Width=\"80px\" Hidden=\"true\" />\n");

            int at = html.IndexOf("<span id=\"rack\"");
            Assert.True(at >= 0, html);
            string tag = html.Substring(at, html.IndexOf('>', at) - at);
            Assert.Contains("display:none;", tag);
            Assert.Equal(1, tag.Split(new[] { "style=" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void ANavBarButtonKeepsItsSelectionBeforeItIsAdded()
        {
            GTopNavBar_Button button = new GTopNavBar_Button("Devices");
            button.Selected = true;
            Assert.True(button.Selected);
        }
    }
}
