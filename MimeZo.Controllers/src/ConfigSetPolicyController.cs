namespace MimeZo.Controllers
{
    /// <summary>
    /// Base of the controllers behind the configuration-set policy pages.
    /// </summary>
    public abstract class ConfigSetPolicyController : DMBaseController
    {
    }
}
