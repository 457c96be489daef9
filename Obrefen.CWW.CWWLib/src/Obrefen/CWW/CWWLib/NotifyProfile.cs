using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Security;
using System.Xml.Serialization;

using MimeZo.FeatureLicensing.Lib;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Notification profiles describe a set of events and the recipients of the e-mail
	/// notifications.  A notification profile is stored in the database, and this class
	/// encapsulated it in an object.
	/// </summary>
	public class NotifyProfile
	{
		private string profileId = null;
		/// <summary>
		/// Get/set this profile's unique Id
		/// </summary>
		public string ProfileId
		{
			get {return profileId;}
			set {profileId = value;}
		}
		
		private string displayName = null;
		/// <summary>
		/// Get/set this profile's name.  Most applications don't use this; it's there to
		/// make it easier to list multiple profiles.
		/// </summary>
		public string DisplayName
		{
			get {return displayName;}
			set {displayName = value;}
		}
		
		private long statusMask;
		/// <summary>
		/// Get/set the set of enabled events.  Each bit represents an NS_xxx constant.
		/// This is deprecated in v2.x, in favor of 'ExtStatusMasks'.
		/// </summary>
		public long StatusMask
		{
			// Setting this does not update ExtStatusMasks, and setting that does not update this.
			// The two are stored independently.
			get {return statusMask;}
			set {statusMask = value;}
		}

		/// <summary>
		/// Starts as an empty instance, so the getter does not return null unless null is assigned.
		/// </summary>
		ExtendedStatusMasks extMasks = new ExtendedStatusMasks();
		/// <summary>
		/// Get/set the extended status masks, which can define and filter many more events
		/// than the limited 'StatusMask'.
		/// </summary>
		public ExtendedStatusMasks ExtStatusMasks
		{
			get { return extMasks; }
			set { extMasks = value; }
		}

		/// <summary>
		/// Defaults to 0, not -1 like HiddenGroupID. No range check is made on assignment.
		/// </summary>
		private int groupID;
		/// <summary>
		/// Get/set the limiting group Id.  If GroupId < 0 then all devices are included, else
		/// only devices in the group are included.
		/// </summary>
		public int GroupID
		{
			get {return groupID;}
			set {groupID = value;}
		}

		private string selectedColumns = null;
		/// <summary>
		/// Get/set the list of columns to include in the message helper tag
		/// </summary>
		public string SelectedColumns
		{
			get { return selectedColumns; }
			set { selectedColumns = value; }
		}

		/// <summary>
		/// Each threshold is a value and units pair stored as separate ints. Set both together,
		/// since nothing here checks or combines them.
		/// </summary>
		private int leadingEdgeThresholdValue;
		public int LeadingEdgeThresholdValue
		{
			get { return leadingEdgeThresholdValue; }
			set { leadingEdgeThresholdValue = value; }
		}
		private int leadingEdgeThresholdUnits;
		public int LeadingEdgeThresholdUnits
		{
			get { return leadingEdgeThresholdUnits; }
			set { leadingEdgeThresholdUnits = value; }
		}
		private int trailingEdgeThresholdValue;
		public int TrailingEdgeThresholdValue
		{
			get { return trailingEdgeThresholdValue; }
			set { trailingEdgeThresholdValue = value; }
		}
		private int trailingEdgeThresholdUnits;
		public int TrailingEdgeThresholdUnits
		{
			get { return trailingEdgeThresholdUnits; }
			set { trailingEdgeThresholdUnits = value; }
		}
		private string alertFilterInExpression;
		/// <summary>
		/// Get/set the alert filter expression.
		/// </summary>
		public string AlertFilterInExpression
		{
			get { return alertFilterInExpression; }
			set { alertFilterInExpression = value; }
		}

		// Client/admin can deny access through UI to this field.
		// If hide the attribute, admin will get access to all data, even though
		// they behave(as per UI) as though they are client.
		private int m_hiddenGroupID = -1;
		public int HiddenGroupID
		{
			get { return m_hiddenGroupID; }
			set { m_hiddenGroupID = value; }
		}

		/// <summary>
		/// Starts at -1 until assigned. It is kept separately from the string ProfileId, and
		/// setting one does not change the other.
		/// </summary>
		private int m_intProfileId = -1;
		public int intProfileId
		{
			get { return m_intProfileId; }
			set { m_intProfileId = value; }
		}

		/// <summary>
		/// Defaults to false, so a newly created profile stays disabled until Enabled is set.
		/// </summary>
		private bool enabled;
		/// <summary>
		/// Gets/sets whether this profile is disabled or enabled.  Note that the code
		/// that processes e-mail events may break a profile if part of the destination
		/// equipment cannot be reached, deliveries fail, and other such problems.  This
		/// property lets the application disable and enable profiles explicitly.
		/// </summary>
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

	}
}
