namespace Obrefen.CWW
{
    public abstract class reportsList : CWWBasePage
    {
        public string reportType;

        protected reportsList()
        {
        }

        /// <summary>
        /// Derived pages report their selected reports here. reportType is a public field left for
        /// them to set.
        /// </summary>
        public abstract string selectedReports { get; }

    }

}
