namespace WelriVex
{
    public partial class LimitConcurrentSessions
    {
        protected global::Obrefen.CWW.MasterPageMainFrame MasterPage;
    }
}
