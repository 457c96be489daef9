// CWWLib's Time primitive (not among the files), written from its callers: written to the device by PrinterDefaultManager.TimeUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    [Serializable, XmlInclude(typeof(Time))]
    public class Time : TimeBase
    {
        private PrinterDefaultService _PrinterDefaultService;

        public Time(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public Time(int policyID, CommunicationSystem comm) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public Time(long printerID, PrinterDefaultService service, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _PrinterDefaultService = service;
            LoadFromDevice();
        }

        /// <summary>
        /// The current GMT time, the offset of the time zone (its "(UTC+hh:mm)" text in the device library's
        /// zone list, one hour more with daylight saving) and the local time in that zone, formatted for the
        /// culture; the legacy mode does not change the offset.
        /// </summary>
        public static CalculatedDateTimeDisplay GetCalculatedTime(string culture, int timeZoneId, bool legacyMode, bool daylightSavings)
        {
            System.Globalization.CultureInfo cultureInfo;
            try { cultureInfo = new System.Globalization.CultureInfo(culture); }
            catch (ArgumentException) { cultureInfo = System.Globalization.CultureInfo.InvariantCulture; }

            TimeSpan offset = TimeSpan.Zero;
            Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TimeZoneUncOffset zone = Obrefen.CWW.CWWLib.PrinterDefaults.GetTimeZoneUncOffsets().Find(z => z.Id == timeZoneId);
            System.Text.RegularExpressions.Match match = zone == null ? null : System.Text.RegularExpressions.Regex.Match(zone.Description ?? "", @"([+-])(\d{1,2}):(\d{2})");
            if (match != null && match.Success)
            {
                offset = new TimeSpan(int.Parse(match.Groups[2].Value), int.Parse(match.Groups[3].Value), 0);
                if (match.Groups[1].Value == "-") offset = offset.Negate();
            }
            if (daylightSavings) offset = offset.Add(TimeSpan.FromHours(1));

            DateTime gmt = DateTime.UtcNow;
            return new CalculatedDateTimeDisplay
            {
                GmtTime = gmt.ToString(cultureInfo),
                GmtOffset = (offset < TimeSpan.Zero ? "-" : "+") + offset.Duration().ToString(@"hh\:mm"),
                LocalTime = gmt.Add(offset).ToString(cultureInfo)
            };
        }

        // What the device reported when it was read (its time service), as the time settings
        // control shows it: whether it offers NTP and an internal clock, whether the legacy mode
        // can be changed, and its own date and time (MinValue when it gave none).
        public bool IsNtpSupported
        {
            get { return _PrinterDefaultService != null && _PrinterDefaultService.TimeService != null && _PrinterDefaultService.TimeService.IsNtpSupported; }
        }

        public bool LegacyModeIsReadOnly
        {
            get { return _PrinterDefaultService != null && _PrinterDefaultService.TimeService != null && _PrinterDefaultService.TimeService.LegacyModeIsReadOnly; }
        }

        public bool IsInternalClockSupported
        {
            get { return _PrinterDefaultService != null && _PrinterDefaultService.TimeService != null && _PrinterDefaultService.TimeService.DevDateTimeIsSupported; }
        }

        public DateTimeOffset DeviceDateTime
        {
            get
            {
                object deviceTime = _PrinterDefaultService == null || _PrinterDefaultService.TimeService == null ? null : _PrinterDefaultService.TimeService.DevDateTime;
                if (deviceTime is DateTimeOffset) return (DateTimeOffset)deviceTime;
                if (deviceTime is DateTime) return new DateTimeOffset((DateTime)deviceTime);
                return DateTimeOffset.MinValue;
            }
        }

        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = PrinterDefaultManager.TimeUpdateDevice(this, Convert.ToInt32(PrinterID), ref _PrinterDefaultService, false, false);
        }
    }
}
