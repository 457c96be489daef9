namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// 0 means None; the numbers are explicit, so keep them stable.
    /// </summary>
    public enum EmailSubjectTypes
    {
        None = 0,
        Default = 1,
        Custom = 2,
    }

    /// <summary>
    /// Custom is 4. Inserting a member would renumber the ones after it.
    /// </summary>
    public enum EmailBodyTypes
    {
        None = 0,
        Standard,
        StandardPlusCustomAtBeginning,
        StandardPlusCustomAtEnd,
        Custom,
    }
}
