/*
 * Code-behind that only declares the master page and an email notification control and adds no
 * behaviour of its own.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class EmbeddedSecurity : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected EmailNotification AuditNotificationCtrl1;
    }
}
