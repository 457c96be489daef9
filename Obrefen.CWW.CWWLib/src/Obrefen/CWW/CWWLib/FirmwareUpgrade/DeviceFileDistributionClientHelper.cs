using System;
using System.Threading.Tasks;

using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Collections.Generic;

using System.ServiceProcess;


namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// StringWriter reports UTF-16 by default. Overriding Encoding makes XmlWriter write the
    /// declared encoding given here, for example UTF-8, into the XML declaration.
    /// </summary>
    public class Utf8StringWriter : StringWriter
    {
        private Encoding utf8Encoding;
        public override Encoding Encoding
        {
            get
            {
                return utf8Encoding;
            }
        }
        public Utf8StringWriter(Encoding encoding)
        {
            utf8Encoding = encoding;
        }
    }
    public class DeviceFileDistributionClientHelper
    {
        /// <summary>
        /// Runs operation up to times attempts, retrying only on TException. For example, with
        /// times = 3 and a 2 s delay, two failures wait 4 s in total and the third failure is
        /// rethrown. If times is zero or less, the operation never runs.
        /// </summary>
        public async System.Threading.Tasks.Task RetryOnExceptionAsync<TException>(
            int times, TimeSpan delay, Func<System.Threading.Tasks.Task> operation)
            where TException : Exception
        {
            for (int i = 0; i < times; i++)
            {
                try
                {
                    await operation();
                    break;
                }
                catch (TException ex)
                {
                    // The exception is rethrown only on the final attempt, so the caller sees the
                    // last failure rather than the first.
                    if (i == times - 1)
                        throw;
                    // Thread.Sleep blocks the calling thread for the whole delay, even though the
                    // method is async.
                    Thread.Sleep(delay);
                }
            }
        }
    }

	public class setFleetSyncSettingsRequest
	{
		// The host name of the location from which the file will be obtained. If the
		// user is until does not call this function or fails to supply a host name then
		// the sync will fail silently.
		public string syncHost { get; set; }                //Not Supported

		// How often the sync to occurs. Expected values are as follows.
		// < never | weekly | monthly >. Default until set initially is monthly.
		public string syncFrequency { get; set; }           //Not Supported

		// The day of the week on which the SysFileDist is scheduled for a sync--only
		// used if syncFrequency is set to "weekly". Expected values as follows.
		// < 0 | 1 | 2 | 3 | 4 | 5 | 6 >. Default when not set is 0 or Sun.
		public string syncDayNumber { get; set; }           //Not Supported

		// The time of day to perform the sync--used for both Weekly and Monthly. Expected
		// values are as follows. < 0 - 23 >. Default when not set is 12 (or 12:00 pm).
		public string syncTimeOfDay { get; set; }           //Not Supported

		// The amount of time in minutes, after the "syncTimeOfDay", the device should test
		// to see if a sync is in progress before performing a sync. Expected values are as
		// follows. < 0 - 60 >. Default when not set is 10. This has so little impact, that
		// it is simply fixed via a 5 ms sleep on the device. This value is not mapped to CLX directly.
		public string syncTimeRandomDelayRange { get; set; }// DIAS field

		// The schedule time of day to install the downloaded unlimited file package.
		// Expected values are as follows. < 0 - 23 >. Default when not set is 13 (or 1:00 pm).
		public string installTimeOfDay { get; set; }

		// The schedule day of the week on which the unlimited package should be installed.
		// Expected values as follows. < 0 | 1 | 2 | 3 | 4 | 5 | 6 >.
		// DIAS usage and can be used for either weekly ("WK") or monthly ("MN") values.
		// "0" means default day of the week is to be used. Default when not set is 0 or Sun.
		public string installDayNumber { get; set; }

		// Indicates whether the install should be performed repeatedly hourly (when "1"
		// is specified) or as a one-time install (when "0" is specified).
		// DIAS only. Default when not set is 0 or values of only once as in one-time install.
		public string installRepeated { get; set; }

		// Indicates the type of frequency for the installTimeOfDay, either weekly or monthly.
		// A value of "WK" for weekly and "MN" for monthly.
		// DIAS only. Default when not set is "WK" for weekly.
		public string installFrequency { get; set; }
	}

	// Wrapper for the setTrustInfo request.
	public class setTrustInfoRequest
	{
		// If this value is set to "1", the device will keep the community's sharing
		// authorization secure. It will request the TL serial number during an unlimited
		// package install rather than providing it from the community token, and it will
		// request the TL sharing token in a request to copy data to another device.
		// If this value is set to "0", the community token will provide the TL serial
		// number when sharing unlimited packages and the TL sharing token during remote
		// app install of a data migrate app to the community token. The CLX code indicates
		// these decisions are part of a Sharing Authorization or "SA" configuration option.
		// "1" equals secure SA.
		public string sharingToken { get; set; }

		// The trustLeader value must be set to "1" or the remaining trust setting will NOT
		// be set on the device. If this value is set to "0", the device may not promote
		// itself to become the Trust Leader and serve files unlimited files to community members.
		// A value of "1" is required to set any of the following values.
		// This value is set as a BOOL AndroidPlatform::Configuration::CONFIGURATION_MODE
		// of either CONFIGURATION_MODE_SHARING_AUTHORIZED_ONLY or
		// CONFIGURATION_MODE_NETWORK_ENABLED depending on if it is 0 or 1.
		public string trustLeader { get; set; }

		// This value must be set before any other trust values may be set. It is set
		// within CLX as the uniqueKey to zero so that the DeviceStore part of CLX which
		// triggers jobs based on this stores the Trust information correctly.
		public string communityFriendlyName { get; set; }

		// If provided (and the security token is not being used), this serial number will
		// be provided to requesting devices during an unlimited file download request.
		// The set text is limited to 100 character values. The value is set as ExternalDeviceID.
		public string trustLeaderSerialNumber { get; set; }

		// IP/Hostname of TrustLeader
		public string trustLeaderDeviceName { get; set; }

		// If specified, the TL's MAC address, replacing any prior value.
		// The set text is limited to 32 character values. The value is set as LocalNetworkAddress.
		public string trustLeaderMacAddress { get; set; }

		// If specified, the TL's machine model string, replacing any prior value.
		// The set text is limited to 32 character values. The value is set as TypeName.
		public string trustLeaderMachineModel { get; set; }

		// If specified, the TL's Location string, replacing any prior value.
		// The set text is limited to 32 character values. The value is set as UserLocation.
		public string trustLeaderLocation { get; set; }

		// If specified, the TL's Administrator string, replacing any prior value.
		// The set text is limited to 32 character values. The value is set as UserAdministrator.
		public string trustLeaderAdministrator { get; set; }
	}
	// Begin class SWDownloadHistoryList
	[SerializableAttribute]
	[XmlRoot("SWDownloadHistoryList")]
	public class SWDownloadHistoryList
	{
		// Multiple entries possible--one per file downloaded
		[XmlElement("SWDownload")]
		public List<SWDownload> SWDownloadList { get; set; }
	}

	// Begin class SWDownload
	public class SWDownload
	{
		public SWDownload()
		{ }
		/// <summary>
		/// The transaction object is wrapped in a new DownloadTransactions so the serialized XML
		/// nests the DownloadTransaction element inside a DownloadTransactions element.
		/// </summary>
		public SWDownload(string contentID, string sourceUrl, string packageName, string packageVersion, string userLoginLevel, string totalSize, DownloadTransaction downloadTransaction, DownloadStatus status)
		{
			ContentID = contentID;
			SourceURL = sourceUrl;
			PackageName = packageName;
			PackageVersion = packageVersion;
			UserLoginLevel = userLoginLevel;
			TotalSize = totalSize;
			DownloadTransactions = new DownloadTransactions();
			DownloadTransactions.DownloadTransaction = downloadTransaction;
			Status = status;
		}
		// These elements will be attributes to the "SWDownload" entry node
		public string SpecVersion { get; set; }
		public string ContentID { get; set; }
		public string SourceURL { get; set; }
		public string PackageName { get; set; }
		public string PackageVersion { get; set; }
		public string UserLoginLevel { get; set; }
		public string TotalSize { get; set; }
		// Begin object: DownloadTransactions
		public DownloadTransactions DownloadTransactions { get; set; }
		// Begin object: DownloadStatus
		public DownloadStatus Status { get; set; }
	} //End class SWDownload
	public class DownloadTransactions
	{
		public DownloadTransaction DownloadTransaction { get; set; }
	}
	// Begin class EpochTimestamp
	public class EpochTimestamp : TimeConverter
	{
		public string StartDownloadTime { get; set; }
		public string EndDownloadTime { get; set; }
		public DateTime StartDownloadTimeConverted
		{ get
			{ return ConvertUnixTimeStamp(StartDownloadTime); }
		}
		public DateTime EndDownloadTimeConverted
		{ get
			{ return ConvertUnixTimeStamp(EndDownloadTime); }
		}
	}
	// Begin class TimeConverter
	public class TimeConverter
	{
		/// <summary>
		/// Timestamps here are milliseconds since 1970-01-01 UTC, and the result is converted to
		/// local time. For example, "86400000" becomes 1970-01-02 00:00 UTC. A null or empty input
		/// returns the epoch itself, still in UTC.
		/// </summary>
		public DateTime ConvertUnixTimeStamp(string unixTimeStamp)
		{
			// Unix timestamp is milliseconds past epoch
			DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			if (!string.IsNullOrEmpty(unixTimeStamp))
			{
				return dateTime.AddMilliseconds(Convert.ToDouble(unixTimeStamp)).ToLocalTime();
			}
			else
			{
				return dateTime;
			}
		}
	}
	// Begin class DownloadTransaction
	public class DownloadTransaction
	{
		public EpochTimestamp EpochTimestamp { get; set; }
		public string BytesDownloaded { get; set; }
	}
	// Begin class DownloadStatus
	public class DownloadStatus
	{
		public DownloadStatus()
		{ }
		// Below element will be an attribute to the "Status" entry node
		public string TerminalState { get; set; }
		public ServiceCodes ServiceCodes { get; set; }
		public string EngineeringDescription { get; set; }
	}
	// Begin class ServiceCodes
	public class ServiceCodes
	{
		public ServiceCodeEntry ServiceCodeEntry { get; set; }
	}
	// Begin class ServiceCodeEntry
	public class ServiceCodeEntry : TimeConverter
	{
		public String ServiceCode { get; set; }
		public String ServiceCodeEpochTimestamp { get; set; }
		public DateTime ServiceCodeEpochTimestampConverted
		{ get
			{ return ConvertUnixTimeStamp(ServiceCodeEpochTimestamp); }
		}
	}
	// Begin class SWInstallHistoryLog
	[SerializableAttribute]
	[XmlRoot("SWInstallHistoryLog")]
	public class SWInstallHistoryLog
	{
		public PublicationData PublicationData { get; set; }
		[XmlElement("Event")]
		public List<Event> EventList { get; set; }
	}
	// Begin class PublicationData
	public class PublicationData
	{
		public string SchemaVersion { get; set; }
		public string DeviceMacAddress { get; set; }
		public string DeviceID { get; set; }
		public string SystemSoftwareVersion { get; set; }
	}
	// Begin class Event
	public class Event : TimeConverter
	{
		public String TimestampMillis { get; set; }
		public String Timestamp8601 { get; set; }
		public SWUpgradeCompleted SWUpgradeCompleted { get; set; }
		public DateTime InstallTimeStampConverted {
			get { return ConvertUnixTimeStamp(TimestampMillis); }
		}
	}
	public class SWUpgradeCompleted
	{
		// elements under "Originator" will be attributes to "Originator"
		public Originator Originator { get; set; }
		public string SystemSoftwareVersion { get; set; }
		public string InstallResult { get; set; }
	}
	public class Originator
	{
		public string RemoteServicesContentID { get; set; }
	}
}
