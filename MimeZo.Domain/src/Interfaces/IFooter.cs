namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract that supplies the footer model.
    /// </summary>
    public interface IFooter
    {
        /// <summary>
        /// GetFooter
        /// </summary>
        /// <returns></returns>
        MimeZo.Models.Footer GetFooter();

        }
}
