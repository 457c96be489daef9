using System.Collections.Generic;
using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// sub feature details
    /// </summary>
    public class SubFeature : StatusAbstract
    {
        /// <summary>
        /// protected subfeature enum
        /// </summary>
        protected string subFeatureEnum;

        /// <summary>
        /// Gets or sets subfeature name
        /// </summary>
        public string SubFeatureName { get; set; }

        /// <summary>
        /// Gets or sets SubFeature enum
        /// </summary>
        public string SubFeatureEnum
        {
            get
            {
                // Localized on read; the raw key stays in subFeatureEnum and is only reachable
                // through the protected field.
                return StringLocalizer.getString(subFeatureEnum);
            }

            set
            {
                subFeatureEnum = value;
            }
        }

        /// <summary>
        /// Gets or sets subfeature result
        /// </summary>
        public int SubFeatureResult { get; set; }

        /// <summary>
        /// Gets or sets string status
        /// </summary>
        public string StatusString
        {
            // Unmapped SubFeatureResult codes give "Unknown".
            get { return getsStatusString(SubFeatureResult); }
        }

        /// <summary>
        /// lst device prop
        /// </summary>
        public List<DeviceProperty> DeviceProperties = new List<DeviceProperty>();
    }
}
