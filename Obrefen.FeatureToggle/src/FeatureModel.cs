namespace Obrefen.FeatureToggle
{
    /// <summary>
    /// State of one feature as read from or written to the database.
    /// </summary>
    public class FeatureModel
    {
        /// <summary>
        /// Sent as the key when saving; reading details by code never fills it in.
        /// </summary>
        public System.Guid FeatreCode { get; set; }
        public bool  FeatureEnabled { get; set; }
        public string FeatureName { get; set; }
        public bool FeatureLicenseRequired { get; set; }
        public string FeatureLicense { get; set; }
        /// <summary>
        /// Never set or saved by the code shown here, so it keeps its default value.
        /// </summary>
        public System.DateTime FeatureReqDate  { get; set; }
    }
}
