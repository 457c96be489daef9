namespace Obrefen.CWW
{
    /// <summary>
    /// Abstract, so only derived getting-started pages are created. It adds nothing to CWWBasePage.
    /// </summary>
    public abstract class gettingStarted1 : CWWBasePage
    {
        protected gettingStarted1()
        {
        }
    }
}
