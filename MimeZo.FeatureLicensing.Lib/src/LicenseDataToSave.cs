/*
 * Bundles a LicenseInfo with its invoice number and comments.
 */
namespace MimeZo.FeatureLicensing.Lib
{
    public class LicenseDataToSave
    {
        public LicenseInfo License;
        public string InvoiceNumber;
        public string Comments;
    }
}
