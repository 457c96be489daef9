using System.Web.Mvc;

namespace MimeZo.Controllers
{
    /// <summary>
    /// Base of the device-management controllers.
    /// </summary>
    public abstract class DMBaseController : Controller
    {
    }
}
