using System.Web;

/// <summary>
/// Saves the posted request to the physical path of the request
/// </summary>
public class Upload : IHttpHandler
{

    #region Public Methods

    public bool IsReusable
    {
        get
        {
            return true;
        }
    }

    public void ProcessRequest(HttpContext context)
    {
        HttpRequest request = context.Request;


        request.SaveAs(request.PhysicalPath, false);
    }

    #endregion

}
