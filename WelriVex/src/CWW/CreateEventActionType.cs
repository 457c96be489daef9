namespace Obrefen.CWW
{
    /// <summary>
    /// Action numbers that begin the names of the scheduled events these actions create
    /// ("&lt;number&gt;-..."). CWWBasePage's schedule display keeps the real interval unit for them
    /// instead of labelling a status schedule in minutes.
    /// </summary>
    public enum CreateEventActionType
    {
        Conformance = 9001,
        LocalAgentPolling = 9002
    }
}
