namespace MimeZo.Services.API.Client.Models
{
    /// <summary>
    /// Unknown is 2, not 0, so a default zero reads as Distributions.
    /// </summary>
    public enum DomainGroupType
    {
        Distributions = 0,
        Security = 1,
        Unknown = 2
    }

    public enum DomainGroupScope
    {
        Universal = 0,
        Global = 1,
        DomainLocal = 2,
        Unknown = 3
    }
}
