using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Xunit;

namespace WelriVex.Tests
{
    /// <summary>The grid's pager and header template, and the XSS pages' per-user values.</summary>
    public class GridPartsTests
    {
        private class Pager : PagerCtrl
        {
            public void PreRender() { OnPreRender(EventArgs.Empty); }
            public object Save() { return SaveViewState(); }
            public void Load(object state) { LoadViewState(state); }
            public void Track() { TrackViewState(); }
            public DropDownList Pages { get { return (DropDownList)typeof(PagerCtrl).GetField("_DdCurrentPage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); } }
        }

        [Fact]
        public void PagerKeepsTheChosenPageSizeAcrossRequests()
        {
            Pager first = new Pager();
            first.Track();
            first.ListPerPage = 25;
            object state = first.Save();

            // The next request's pager is a new instance, given the view state of the last one.
            Pager next = new Pager();
            next.Track();
            next.Load(state);

            Assert.Equal(25, next.ListPerPage);
        }

        [Fact]
        public void PagerShowsAPageAddedAfterTheFirstRender()
        {
            Pager pager = new Pager { PageCount = 2, CurrentPage = 1 };
            pager.PreRender();

            pager.PageCount = 3;
            pager.CurrentPage = 3;
            pager.PreRender();

            Assert.Equal(3, pager.Pages.Items.Count);
            Assert.Equal("3", pager.Pages.SelectedValue);
        }

        [Fact]
        public void HeaderTemplateShowsItsHeaderTextInTheHeaderRow()
        {
            GridViewRow row = new GridViewRow(0, -1, DataControlRowType.Header, DataControlRowState.Normal);
            TableCell cell = new TableCell();
            row.Cells.Add(cell);
            new HeaderTemplate { HeaderText = "Model" }.InstantiateIn(cell);

            row.DataBind();

            StyledLabel label = null;
            foreach (Control c in cell.Controls[0].Controls)
                if (c is StyledLabel) label = (StyledLabel)c;
            Assert.NotNull(label);
            Assert.Equal("Model", label.Text);
        }

        private static HttpContext NewSession()
        {
            HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer(Guid.NewGuid().ToString("N"),
                new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            return context;
        }

        [Fact]
        public void PrinterUserIsKeptWithTheSessionThatAuthenticated()
        {
            try
            {
                HttpContext.Current = NewSession();
                XSS.Globals.SessionInfoDataSuccess = true;
                XSS.Globals.PrinterUsername = "alice";
                XSS.Globals.StartingIncidentNumber = 20;
                Assert.True(XSS.Globals.IsUserAuthenticatedOnPrinter);

                // Another user's session.
                HttpContext.Current = NewSession();
                Assert.False(XSS.Globals.IsUserAuthenticatedOnPrinter);
                Assert.Null(XSS.Globals.PrinterUsername);
                Assert.Equal(0, XSS.Globals.StartingIncidentNumber);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }
    }
}
