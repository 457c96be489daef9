namespace BRAVEBEX
{
    /// <summary>
    /// Kinds of operation for items in BRAVEBEX.
    /// </summary>
    public enum OperationType
    {
        Create,
        Upgrade,
        CheckExists,
        Install,
        Remove
    }
}
