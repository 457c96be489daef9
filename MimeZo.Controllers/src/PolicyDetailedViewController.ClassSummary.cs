namespace MimeZo.Controllers
{
    /// <summary>
    /// PolicyDetailedView actions.
    /// </summary>
    public partial class PolicyDetailedViewController : DMBaseController
    {
    }
}
