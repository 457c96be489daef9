namespace Obrefen.CWW
{
    /// <summary>
    /// Base page for discovery. Each derived page reports its selection through SelectedItems.
    /// </summary>
    public abstract class discovery : CWWBasePage
    {
        protected discovery()
        {
        }

        public abstract string SelectedItems { get; }

    }
}
