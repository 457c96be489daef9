using System.Web.Mvc;

namespace MimeZo.Controllers
{
    /// <summary>
    /// The MVC controller Global.asax's Application_Start registers in a Unity container under
    /// the name "Policy" (as an IController); nothing else of it is called.
    /// </summary>
    public class PolicyController : Controller
    {
    }
}
