namespace MimeZo.Models
{
    /// <summary>
    /// Flag values for choosing which device information to request; they are powers of two so they
    /// can be combined.
    /// </summary>
    public class CTalriraDeviceInfo
    {
        //For Get basic device status
        public const long GET_BASICSTATUS = 2;

        //For get total usage volume
        public const long GET_BASICVOLUMEANDUSAGE = 8;

        //For get fax and scanner status
        public const long GET_FAX_SCANNER_STATUS = 0x40000000;
    };
}
