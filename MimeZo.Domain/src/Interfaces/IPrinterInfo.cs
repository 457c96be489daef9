namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract of the printer information domain object (PrinterInfo).
    /// </summary>
    public interface IPrinterInfo
    {
    }
}
