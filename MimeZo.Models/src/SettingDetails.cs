using System;
using System.Linq;
using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// One setting with the value tried and per-reason failure counts.
    /// </summary>
    public class SettingDetails
    {
        protected string settingName;
        public int DevicePropertyID { get; set; }

        public string SettingName
        {
            get
            {
                // Only property 2598 gets the name combined with the value; others return the
                // plain name.
                if (!string.IsNullOrEmpty(AttemptedValue) && !string.IsNullOrWhiteSpace(AttemptedValue) && DevicePropertyID == 2598)
                {
                    // Colon-separated values localise each part except the last, for example
                    // "A:B:5" becomes "loc(A) : loc(B) : 5".
                    string displayValue = AttemptedValue;
                    if (AttemptedValue.Contains(":"))
                    {
                        char[] delimiterChars = { ':' };
                        string[] listattemptedValueStr = AttemptedValue.Split(delimiterChars);

                        string[] trimmed = new string[listattemptedValueStr.Count()];
                        for (int i = 0; i < listattemptedValueStr.Count(); ++i)
                        {
                            trimmed[i] = listattemptedValueStr[i].Trim();
                        }

                        // The last part stays as given, since it is the value, not a label.
                        string lastValue = trimmed[trimmed.Count() - 1];
                        trimmed = trimmed.Take(trimmed.Count() - 1).ToArray();

                        string[] arrayColl = new string[trimmed.Count()];

                        for (int i = 0; i < trimmed.Count(); i++)
                        {
                            arrayColl[i] = StringLocalizer.getString(trimmed[i]);
                        }
                        var stringBuilder = new System.Text.StringBuilder();
                        foreach (var item in arrayColl)
                        {
                            stringBuilder.Append(item).Append(" : ");
                        }
                        stringBuilder.Append(lastValue);
                        // The rebuilt text is kept locally, so AttemptedValue stays as given.
                        displayValue = stringBuilder.ToString();
                    }

                    // The whole rebuilt value is passed to the localizer once more.
                    return string.Format("{0} : {1}", settingName, StringLocalizer.getString(displayValue));
                }
                return settingName;
            }
            set
            {
                settingName = value;
            }
        }

        public string AttemptedValue { get; set; }
        public string SettingPath { get; set; }
        public int Connection { get; set; }
        public int SNMPAccess { get; set; }
        public int WrongDeviceAdminCredentials { get; set; }
        public int SettingNotApplicable { get; set; }
        public int ValueNotApplicable { get; set; }
        public int NotAccessible { get; set; }
        public int NotSettable { get; set; }
        public int FailedAudit { get; set; }
    }
}
