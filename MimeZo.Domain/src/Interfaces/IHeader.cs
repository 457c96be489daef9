namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract that supplies the header model.
    /// </summary>
    public interface IHeader
    {
        /// <summary>
        /// Returns the header model for the page layout.
        /// </summary>
        MimeZo.Models.Header GetHeader();

    }
}
