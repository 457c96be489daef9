namespace Obrefen.FeatureToggle
{
    /// <summary>
    /// Holds the connection string shared by every feature toggle class; it is stored as given,
    /// with no check for null.
    /// </summary>
    public class Base
    {
        string m_dsn = null;
        public Base(string dsn)
        {
            this.m_dsn = dsn;
        }

        public string Dsn
        {
            get { return m_dsn; }
        }
    }
}
