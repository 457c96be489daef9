using System;
using System.Linq;
using System.Text;
using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// Device properties for a device
    /// </summary>
    public class DeviceProperty : StatusAbstract
    {
        protected string devicePropertyLocalizationEnum;
        protected string subFeatureGroupLocalizationEnum;
        private string snmpErrorStatus;
        /// <summary>
        /// Gets or sets device property id (from ConfigurationTasks.DevicePropertyID)
        /// </summary>
        public int DevicePropertyID { get; set; }

        /// <summary>
        /// Gets or sets the device property localization enum, as used by UI Alerts (from DeviceProperty.LocalizationEnumName)
        /// </summary>
        public string DevicePropertyLocalizationEnum
        {
            get
            {
                // The getter ignores whatever the setter stored and rebuilds the text from
                // DevicePropertywithFullPath on every read.
                devicePropertyLocalizationEnum = DevicePropertywithFullPath;
                // Only device property 2598 with a non-blank AttemptedValue gets the attempted
                // value appended.
                if (!string.IsNullOrEmpty(AttemptedValue) && !string.IsNullOrWhiteSpace(AttemptedValue) && this.DevicePropertyID == 2598)
                {
                    // Every colon-separated part except the last is a localization key; the last
                    // part is kept verbatim. For example "A : B : 42" becomes "loc(A) : loc(B) :
                    // 42".
                    string displayValue = AttemptedValue;
                    if (AttemptedValue.Contains(':'))
                    {
                        char[] splitChar = { ':' };
                        string[] stringToSplit = AttemptedValue.Split(splitChar);
                        string validValue;
                        string[] fqdnProfileValue;
                        fqdnProfileValue = new string[stringToSplit.Count()];
                        for (int i = 0; i < stringToSplit.Count(); i++)
                        {
                            fqdnProfileValue[i] = stringToSplit[i].Trim();
                        }
                        // Split always returns at least one element, so the last index is valid
                        // here.
                        validValue = fqdnProfileValue[fqdnProfileValue.Count() - 1];
                        fqdnProfileValue = fqdnProfileValue.Take(fqdnProfileValue.Count() - 1).ToArray();
                        string[] lstValue = new string[fqdnProfileValue.Count()];

                        for (int i = 0; i < fqdnProfileValue.Count(); i++)
                        {
                            lstValue[i] = StringLocalizer.getString(fqdnProfileValue[i]);
                        }
                        StringBuilder builder = new StringBuilder();
                        foreach (string str in lstValue)
                        {
                            builder.Append(str).Append(" : ");
                        }
                        builder.Append(validValue);

                        // The localized parts go into a local copy, so AttemptedValue itself
                        // stays as it was set.
                        displayValue = builder.ToString();
                                               
                    }


                    // The whole display value is passed through the localizer again, and the
                    // format leaves a trailing space.
                    return string.Format("{0} : {1} ", devicePropertyLocalizationEnum, StringLocalizer.getString(displayValue));
                }
                else
                {
                   return devicePropertyLocalizationEnum;
                }

            }

            set
            {
                devicePropertyLocalizationEnum = value;
            }
        }

        /// <summary>
        /// Gets or sets the device property enum, as provided by the device
        /// </summary>
        public string DevicePropertyEnum { get; set; }

        /// <summary>
        /// Gets or sets the SubFeatureGroup localization enum
        /// </summary>
        public string SubFeatureGroupLocalizationEnum
        {
            get
            {
                return StringLocalizer.getString(subFeatureGroupLocalizationEnum);
            }

            set
            {
                subFeatureGroupLocalizationEnum = value;
            }
        }

        /// <summary>
        /// Gets or sets the new value of device property attribute
        /// </summary>
        public string Newvalue { get; set; }

        /// <summary>
        /// Gets or sets the attempted value of device property attribute
        /// </summary>
        public string AttemptedValue { get; set; }

        /// <summary>
        /// Gets or sets the old value of device property attribute
        /// </summary>
        public string OldValue { get; set; }

        /// <summary>
        /// Gets or sets the result status of device property attribute (Translated from TaskAttempt.ResultID)
        /// </summary>
        public string ResultStatus { get; set; }

        /// <summary>
        /// Gets or sets the response status of device property attribute (TaskAttempt.ResponseID)
        /// </summary>
        public string ResponseStatus { get; set; }

        /// <summary>
        /// Gets or sets the turn around time of device property attribute
        /// </summary>
        public string TurnAroundTime { get; set; }

        /// <summary>
        /// Gets or sets the last attempt time stamp of device property attribute
        /// </summary>
        public string LastAttemptTime { get; set; }

        /// <summary>
        /// Gets or sets the last success attempt time stamp of device property
        /// </summary>
        public string LastSuccessAttemptTime { get; set; }

        /// <summary>
        /// Gets or sets the SNMP error status attribute (from TaskAttempt.SnmpErrorStatus)
        /// </summary>
        public string SnmpErrorStatus
        {
            get
            {
                return snmpErrorStatus;
            }

            set
            {
                snmpErrorStatus = value;
            }
        }

        /// <summary>
        /// Gets or sets the status css class
        /// </summary>
        public string StatusCSSClass { get; set; }

        /// <summary>
        /// Device property with full path
        /// </summary>
        public string DevicePropertywithFullPath { get; set; }

    }
}
