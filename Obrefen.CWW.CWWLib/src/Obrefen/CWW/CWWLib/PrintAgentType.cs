namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Kinds of print agent rows in the printer table (p_type) that have no communication dates;
    /// the table control leaves their last-communication and age cells empty. Own value: it lies
    /// outside the printer types.
    /// </summary>
    public enum PrintAgentType
    {
        ETHERSCALE = 100
    }
}
