using System;
using System.Collections.Generic;
using System.Xml;

namespace Obrefen.Net.Ipp {
	/// <summary>
	/// These byte values are the section markers of the printing protocol's binary attribute
	/// encoding. Values up to MaximumDelimiter are delimiters, and higher bytes are value tags.
	/// </summary>
	public enum DelimiterTag : byte {
		Reserved = 0x00,
		OperationAttributes = 0x01,
		JobAttributes = 0x02,
		EndOfAttributes = 0x03,
		PrinterAttributes = 0x04,
		UnsupportedAttributes = 0x05,
		SubscriptionAttributes = 0x06,
		EventNotificationsAttributes = 0x07,
		MaximumDelimiter = 0x0F
	}

	// Taken from IPP Wide Format Implementer's Guide V1.2
	public enum OperationID : short {
		PrintJob = 0x0002,
		PrintUri = 0x0003,
		ValidateJob = 0x0004,
		CreateJob = 0x0005,
		SendDocument = 0x0006,
		SendUri = 0x0007,
		CancelJob = 0x0008,
		GetJobAttributes = 0x0009,
		GetJobs = 0x000A,
		GetPrinterAttributes = 0x000B,
		HoldJob = 0x000C,
		ReleaseJob = 0x000D,
		RestartJob = 0x000E,
		PausePrinter = 0x0010,
		ResumePrinter = 0x0011,
		PurgeJobs = 0x0012,
		CreatePrinterSubscriptions = 0x0016,
		CreateJobSubscriptions = 0x0017,
		GetSubscriptionAttributes = 0x0018,
		GetSubscriptions = 0x0019,
		RenewSubscriptions = 0x001A,
		CancelSubscriptions = 0x001B
	}

	// Taken from The Wide Format Implementers Guide V1.1 which pulls from various IPP specs
	public enum ValueTag : byte {
		Unsupported = 0x10,
		Default = 0x11,
		Unknown = 0x12,
		NoValue = 0x13,
		Reserved = 0x20,
		Integer = 0x21,
		Boolean = 0x22,
		Enum = 0x23,
		OctetStringWithUnspecifiedFormat = 0x30,
		DateTime = 0x31,
		Resolution = 0x32,
		RangeOfInteger = 0x33,
		CollectionBegin = 0x34,
		TextWithLanguage = 0x35,
		NameWithLanguage = 0x36,
		CollectionEnd = 0x37,
		TextWithoutLanguage = 0x41,
		NameWithoutLanguage = 0x42,
		Keyword = 0x44,
		Uri = 0x45,
		UriScheme = 0x46,
		CharSet = 0x47,
		NaturalLanguage = 0x48,
		MimeMediaType = 0x49,
		CollectionMemberAttributeName = 0x4A
	}

	/// <summary>
	/// This is a read-only view of one job's attributes, filled only through the XmlNode
	/// constructor. Numeric and date fields are nullable, so absent and unparsable values can be
	/// told apart from zero.
	/// </summary>
	public class JobAttributes {
		private JobAttributes() {
		}

		/// <summary>
		/// Each attribute is read in its own try block, so a missing element (a null from
		/// SelectSingleNode) or an unparsable value leaves only that property null and never stops
		/// the others from being read. Every lookup is relative to xmlNode, so it must be the
		/// element whose Attribute children have Name values such as "copies". A null xmlNode
		/// leaves every property unset.
		/// </summary>
		public JobAttributes(XmlNode xmlNode) {
			try {
				mCopies = Int32.Parse(xmlNode.SelectSingleNode("Attribute[@Name='copies']/Value").InnerText);
			} catch { }
			try {
				// DateTime.Parse uses the current culture, so the same text can parse differently,
				// or fail and stay null, on machines with other regional settings.
				mDateTimeAtCompleted = DateTime.Parse(xmlNode.SelectSingleNode("Attribute[@Name='date-time-at-completed']/Value").InnerText);
			} catch { }
			try {
				mDateTimeAtCreation = DateTime.Parse(xmlNode.SelectSingleNode("Attribute[@Name='date-time-at-creation']/Value").InnerText);
			} catch { }
			try {
				mDateTimeAtMarking = DateTime.Parse(xmlNode.SelectSingleNode("Attribute[@Name='date-time-at-marking']/Value").InnerText);
			} catch { }
			try {
				mDateTimeAtProcessing = DateTime.Parse(xmlNode.SelectSingleNode("Attribute[@Name='date-time-at-processing']/Value").InnerText);
			} catch { }
			try {
				mDateTimeAtProcessingCompleted = DateTime.Parse(xmlNode.SelectSingleNode("Attribute[@Name='date-time-at-processing-completed']/Value").InnerText);
			} catch { }
			try {
				mDocumentFormat = xmlNode.SelectSingleNode("Attribute[@Name='document-format']/Value").InnerText;
			} catch { }
			try {
				mJobAccountID = xmlNode.SelectSingleNode("Attribute[@Name='job-account-id']/Value").InnerText;
			} catch { }
			try {
				mJobAccountingUserID = xmlNode.SelectSingleNode("Attribute[@Name='job-accounting-user-id']/Value").InnerText;
			} catch { }
			try {
				mJobID = xmlNode.SelectSingleNode("Attribute[@Name='job-id']/Value").InnerText;
			} catch { }
			try {
				mJobImpressionsCompleted = Int32.Parse(xmlNode.SelectSingleNode("Attribute[@Name='job-impressions-completed']/Value").InnerText);
			} catch { }
			try {
				mJobImpressionsCompletedBlackOnly = Int32.Parse(xmlNode.SelectSingleNode("Attribute[@Name='job-impressions-completed-black-only']/Value").InnerText);
			} catch { }
			try {
				mJobImpressionsCompletedColor = Int32.Parse(xmlNode.SelectSingleNode("Attribute[@Name='job-impressions-completed-color']/Value").InnerText);
			} catch { }
			try {
				// The size is parsed as Int64, so a value past the Int32 range is still kept.
				mJobKOctets = Int64.Parse(xmlNode.SelectSingleNode("Attribute[@Name='job-k-octets']/Value").InnerText);
			} catch { }
			try {
				mJobID = xmlNode.SelectSingleNode("Attribute[@Name='job-id']/Value").InnerText;
			} catch { }
			try {
				mJobName = xmlNode.SelectSingleNode("Attribute[@Name='job-name']/Value").InnerText;
			} catch { }
			try {
				mJobOriginatingUserName = xmlNode.SelectSingleNode("Attribute[@Name='job-originating-user-name']/Value").InnerText;
			} catch { }
			try {
				// The state is kept as the raw integer from the report; it is not mapped to names
				// here.
				mJobState = Int32.Parse(xmlNode.SelectSingleNode("Attribute[@Name='job-state']/Value").InnerText);
			} catch { }
			try {
				mJobStateMessage = xmlNode.SelectSingleNode("Attribute[@Name='job-state-message']/Value").InnerText;
			} catch { }
			try {
				mJobStateReasons = xmlNode.SelectSingleNode("Attribute[@Name='job-state-reasons']/Value").InnerText;
			} catch { }
			try {
				// This passes the media-col Attribute element itself, not its Value child, because
				// its members are nested Attribute elements.
				mMediaCol = Media.CreateMediaList(xmlNode.SelectSingleNode("Attribute[@Name='media-col']"));
			} catch { }
			try {
				// Any value starting with "two-" in any letter case gives 2, and every other
				// present value gives 1. When the attribute is absent the lookup throws, and Sides
				// stays null instead of defaulting to 1.
				if (xmlNode.SelectSingleNode("Attribute[@Name='sides']/Value").InnerText.ToLower().StartsWith("two-")) {
					mSides = 2;
				} else {
					mSides = 1;
				}
			} catch { }
		}

		private int? mCopies = null;
		private DateTime? mDateTimeAtCompleted = null;
		private DateTime? mDateTimeAtCreation = null;
		private DateTime? mDateTimeAtMarking = null;
		private DateTime? mDateTimeAtProcessing = null;
		private DateTime? mDateTimeAtProcessingCompleted = null;
		private string mDocumentFormat;
		private string mJobAccountID;
		private string mJobAccountingUserID;
		private string mJobID;
		private int? mJobImpressionsCompleted = null;
		private int? mJobImpressionsCompletedBlackOnly = null;
		private int? mJobImpressionsCompletedColor = null;
		private long? mJobKOctets = null;
		private string mJobName;
		private string mJobOriginatingUserName;
		private int? mJobState = null;
		private string mJobStateMessage;
		private string mJobStateReasons;
		private List<Media> mMediaCol;
		private int? mSides = null;

		public int? Copies {
			get { return mCopies; }
		}

		public DateTime? DateTimeAtCompleted {
			get { return mDateTimeAtCompleted; }
		}

		public DateTime? DateTimeAtCreation {
			get { return mDateTimeAtCreation; }
		}

		public DateTime? DateTimeAtMarking {
			get { return mDateTimeAtMarking; }
		}

		public DateTime? DateTimeAtProcessing {
			get { return mDateTimeAtProcessing; }
		}

		public DateTime? DateTimeAtProcessingCompleted {
			get { return mDateTimeAtProcessingCompleted; }
		}

		public string DocumentFormat {
			get { return mDocumentFormat; }
		}

		public string JobAccountID {
			get { return mJobAccountID; }
		}

		public string JobAccountingUserID {
			get { return mJobAccountingUserID; }
		}

		public string JobID {
			get { return mJobID; }
		}

		public int? JobImpressionsCompleted {
			get { return mJobImpressionsCompleted; }
		}

		public int? JobImpressionsCompletedBlackOnly {
			get { return mJobImpressionsCompletedBlackOnly; }
		}

		public int? JobImpressionsCompletedColor {
			get { return mJobImpressionsCompletedColor; }
		}

		public long? JobKOctets {
			get { return mJobKOctets; }
		}

		public string JobName {
			get { return mJobName; }
		}

		public string JobOriginatingUserName {
			get { return mJobOriginatingUserName; }
		}

		public int? JobState {
			get { return mJobState; }
		}

		public string JobStateMessage {
			get { return mJobStateMessage; }
		}

		public string JobStateReasons {
			get { return mJobStateReasons; }
		}

		public List<Media> MediaCol {
			get { return mMediaCol; }
		}

		public int? Sides {
			get { return mSides; }
		}
	}

	/// <summary>
	/// This holds one entry of a job's media collection. All properties are read-only and are null
	/// wherever the matching source node was missing or invalid.
	/// </summary>
	public class Media {
		private Media() {
		}

		/// <summary>
		/// Any argument may be null. Each field is read in its own try block, so a null node or a
		/// non-numeric count leaves just that property null.
		/// </summary>
		public Media(XmlNode mediaBackCoating, XmlNode mediaColor, XmlNode mediaDescription, XmlNode mediaFrontCoating, XmlNode mediaHoleCount, XmlNode mediaKey, XmlNode mediaOrderCount, XmlNode mediaPrePrinted, XmlNode mediaRecycled, XmlNode mediaSize, XmlNode mediaType, XmlNode mediaWeightMetric) {
			try {
				mMediaBackCoating = mediaBackCoating.InnerText;
			} catch { }
			try {
				mMediaColor = mediaColor.InnerText;
			} catch { }
			try {
				mMediaDescription = mediaDescription.InnerText;
			} catch { }
			try {
				mMediaFrontCoating = mediaFrontCoating.InnerText;
			} catch { }
			try {
				mMediaHoleCount = Int32.Parse(mediaHoleCount.InnerText);
			} catch { }
			try {
				mMediaKey = mediaKey.InnerText;
			} catch { }
			try {
				mMediaOrderCount = Int32.Parse(mediaOrderCount.InnerText);
			} catch { }
			try {
				mMediaPrePrinted = mediaPrePrinted.InnerText;
			} catch { }
			try {
				mMediaRecycled = mediaRecycled.InnerText;
			} catch { }
			try {
				// A MediaSize is created whenever mediaSize is non-null. A null node makes its
				// constructor throw, which leaves this property null; a present node with no
				// dimensions gives a MediaSize whose X and Y are both null.
				mMediaSize = new MediaSize(mediaSize);
			} catch { }
			try {
				mMediaType = mediaType.InnerText;
			} catch { }
			try {
				mMediaWeightMetric = Int32.Parse(mediaWeightMetric.InnerText);
			} catch { }
		}

		private string mMediaBackCoating;

		private string mMediaColor;

		private string mMediaDescription;

		private string mMediaFrontCoating;

		private int? mMediaHoleCount = null;

		private string mMediaKey;

		private int? mMediaOrderCount = null;

		private string mMediaPrePrinted;

		private string mMediaRecycled;

		private MediaSize mMediaSize;

		private string mMediaType;

		private int? mMediaWeightMetric = null;

		public string MediaBackCoating {
			get { return mMediaBackCoating; }
		}

		public string MediaColor {
			get { return mMediaColor; }
		}

		public string MediaDescription {
			get { return mMediaDescription; }
		}

		public string MediaFrontCoating {
			get { return mMediaFrontCoating; }
		}

		public int? MediaHoleCount {
			get { return mMediaHoleCount; }
		}

		public string MediaKey {
			get { return mMediaKey; }
		}

		public int? MediaOrderCount {
			get { return mMediaOrderCount; }
		}

		public string MediaPrePrinted {
			get { return mMediaPrePrinted; }
		}

		public string MediaRecycled {
			get { return mMediaRecycled; }
		}

		public MediaSize MediaSize {
			get { return mMediaSize; }
		}

		public string MediaType {
			get { return mMediaType; }
		}

		public int? MediaWeightMetric {
			get { return mMediaWeightMetric; }
		}

		/// <summary>
		/// Builds one Media per position from the sibling Attribute elements under a media-col
		/// node. A null mediaColXmlNode throws here; JobAttributes catches that and leaves MediaCol
		/// null.
		/// </summary>
		public static List<Media> CreateMediaList(XmlNode mediaColXmlNode) {
			List<Media> list = null;

			XmlNodeList xclMediaBackCoating = mediaColXmlNode.SelectNodes("Attribute[@Name='media-back-coating']");
			XmlNodeList xclMediaColor = mediaColXmlNode.SelectNodes("Attribute[@Name='media-color']");
			XmlNodeList xclMediaDescription = mediaColXmlNode.SelectNodes("Attribute[@Name='media-description']");
			XmlNodeList xclMediaFrontCoating = mediaColXmlNode.SelectNodes("Attribute[@Name='media-front-coating']");
			XmlNodeList xclMediaHoleCount = mediaColXmlNode.SelectNodes("Attribute[@Name='media-hole-count']");
			XmlNodeList xclMediaKey = mediaColXmlNode.SelectNodes("Attribute[@Name='media-key']");
			XmlNodeList xclMediaOrderCount = mediaColXmlNode.SelectNodes("Attribute[@Name='media-order-count']");
			XmlNodeList xclMediaPrePrinted = mediaColXmlNode.SelectNodes("Attribute[@Name='media-pre-printed']");
			XmlNodeList xclMediaRecycled = mediaColXmlNode.SelectNodes("Attribute[@Name='media-recycled']");
			XmlNodeList xclMediaSize = mediaColXmlNode.SelectNodes("Attribute[@Name='media-size']");
			XmlNodeList xclMediaType = mediaColXmlNode.SelectNodes("Attribute[@Name='media-type']");
			XmlNodeList xclMediaWeightMetric = mediaColXmlNode.SelectNodes("Attribute[@Name='media-weight-metric']");

			// The count is the largest count among all twelve attribute lists, so no entry of any
			// kind is dropped even when the lists differ in length.
			int nCount = 0;
			nCount = Math.Max(nCount, xclMediaBackCoating.Count);
			nCount = Math.Max(nCount, xclMediaColor.Count);
			nCount = Math.Max(nCount, xclMediaColor.Count);
			nCount = Math.Max(nCount, xclMediaDescription.Count);
			nCount = Math.Max(nCount, xclMediaFrontCoating.Count);
			nCount = Math.Max(nCount, xclMediaHoleCount.Count);
			nCount = Math.Max(nCount, xclMediaKey.Count);
			nCount = Math.Max(nCount, xclMediaOrderCount.Count);
			nCount = Math.Max(nCount, xclMediaPrePrinted.Count);
			nCount = Math.Max(nCount, xclMediaRecycled.Count);
			nCount = Math.Max(nCount, xclMediaSize.Count);
			nCount = Math.Max(nCount, xclMediaType.Count);
			nCount = Math.Max(nCount, xclMediaWeightMetric.Count);

			// The list stays null when no media attribute of any kind is found, so callers get
			// null rather than an empty list for an empty collection.
			if (nCount > 0) {
				list = new List<Media>();
			}

			for (int i = 0; i < nCount; i++) {
				// Each list is indexed by the same position i, so the i-th media-back-coating,
				// i-th media-color and so on are paired into one Media. An XmlNodeList indexer
				// past its end returns null rather than throwing, and that null then lands in the
				// try blocks of the Media constructor and leaves the matching property unset. For
				// example, with two media-size entries but one media-color, the second Media gets
				// a size and a null color.
				list.Add(new Media(xclMediaBackCoating != null ? xclMediaBackCoating[i] : null, xclMediaColor != null ? xclMediaColor[i] : null, xclMediaDescription != null ? xclMediaDescription[i] : null, xclMediaFrontCoating != null ? xclMediaFrontCoating[i] : null, xclMediaHoleCount != null ? xclMediaHoleCount[i] : null, xclMediaKey != null ? xclMediaKey[i] : null, xclMediaOrderCount != null ? xclMediaOrderCount[i] : null, xclMediaPrePrinted != null ? xclMediaPrePrinted[i] : null, xclMediaRecycled != null ? xclMediaRecycled[i] : null, xclMediaSize != null ? xclMediaSize[i] : null, xclMediaType != null ? xclMediaType[i] : null, xclMediaWeightMetric != null ? xclMediaWeightMetric[i] : null));
			}

			return list;
		}
	}

	public class MediaSize {
		private MediaSize() {
		}

		/// <summary>
		/// The dimensions are read from nested Attribute elements named x-dimension and
		/// y-dimension, each one independently. A missing or non-integer value leaves only that
		/// dimension null, and no unit conversion is done.
		/// </summary>
		public MediaSize(XmlNode xmlNode) {
			try {
				mXDimension = Int32.Parse(xmlNode.SelectSingleNode("Attribute[@Name='x-dimension']/Value").InnerText);
			} catch { }
			try {
				mYDimension = Int32.Parse(xmlNode.SelectSingleNode("Attribute[@Name='y-dimension']/Value").InnerText);
			} catch { }
		}

		private int? mXDimension = null;
		private int? mYDimension = null;

		public int? XDimension {
			get { return mXDimension; }
		}

		public int? YDimension {
			get { return mYDimension; }
		}
	}

}
