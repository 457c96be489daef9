using System.Collections.Generic;
using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// features details
    /// </summary>
    public class Feature : StatusAbstract
    {
        /// <summary>
        /// Protected feature enum
        /// </summary>
        protected string featureEnum;

        /// <summary>
        /// Gets or sets feature name
        /// </summary>
        public string FeatureName { get; set; }

        /// <summary>
        /// Gets or sets feature enum
        /// </summary>
        public string FeatureEnum
        {
            get
            {
                // The stored key is localized on every read, so the getter returns a translated
                // text rather than the value that was set.
                return StringLocalizer.getString(featureEnum);
            }

            set
            {
                featureEnum = value;
            }
        }

        /// <summary>
        /// Gets or sets featureresult
        /// </summary>
        public int FeatureResult { get; set; }

        /// <summary>
        /// Gets or sets string status
        /// </summary>
        public string StatusString
        {
            // Uses the same result-code mapping as the printer and device property levels.
            get { return getsStatusString(FeatureResult); }
        }

        /// <summary>
        /// lst of subfeature
        /// </summary>
        public List<SubFeature> SubFeatures = new List<SubFeature>();
    }
}
