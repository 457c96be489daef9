namespace CaldaNex.ConstantsLib
{
    /// <summary>
    /// Licensing values; the product GUID keeps its braces as part of the string.
    /// </summary>
    public class LicenseConstants
    {
        public const int VALID_DAYS = 15;
        public const string PRODUCT_GUID = "{69528593-9A69-4113-9052-1255174A59C3}";
        public const int PRODUCT_APPID = 4;        
    }

}
