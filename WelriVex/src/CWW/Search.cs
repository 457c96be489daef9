namespace Obrefen.CWW
{
    /// <summary>
    /// The find box above a TableControl grid (find text, column choice, go/clear; raises
    /// SearchEventHandler with SearchEventArgs). TableControl names it in namespace Obrefen.CWW;
    /// its one copy in the tree is the VELVELIN twin, which this class takes over whole.
    /// </summary>
    public class Search : Obrefen.VELVELIN.Search
    {
    }
}
