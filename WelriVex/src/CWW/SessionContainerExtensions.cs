namespace Obrefen.CWW
{
    /// <summary>
    /// Reads a session value written through SecurityCommon.SaveToSessionContainer, called on the
    /// session entry itself (Session["searchCollection"].GetFromSessionContainer&lt;T&gt;()) as
    /// NextDMConfigSetBaseCtrl's asset tab does.
    /// </summary>
    public static class SessionContainerExtensions
    {
        public static T GetFromSessionContainer<T>(this object container)
        {
            return CWWLib.SecurityCommon.GetFromSessionContainer<T>(container);
        }
    }
}
