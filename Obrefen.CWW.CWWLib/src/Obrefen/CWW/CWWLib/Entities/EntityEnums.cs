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
        Automatic = Default, // the group e-mail alert page's name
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
        // the group e-mail alert page's names: the custom note before or after the standard text, or in its place
        Front = StandardPlusCustomAtBeginning, Back = StandardPlusCustomAtEnd, Replace = Custom
    }
}
