namespace SnmpBat
{
	/// <summary>
	/// Per-device settings for one target address.
	/// </summary>
	public class CDevice
	{
		public CDevice() { }

		private string m_address;
		private string m_getCommunityName;
		private string m_currentGeneralLanguage;
		private string m_currentConsoleLanguage;
		/// <summary>
		/// The localization indexes start at zero until set by the caller.
		/// </summary>
		private int m_prtGeneralCurrentLocalizationIndex;
		private int m_prtConsoleLocalizationIndex;
		public string Address {
			get {return m_address;}
			set {m_address = value;}
		}
		public string GetCommunityName {
			get {return m_getCommunityName;}
			set {m_getCommunityName = value;}
		}
		public string CurrentGeneralLanguage {
			get {return m_currentGeneralLanguage;}
			set {m_currentGeneralLanguage = value;}
		}
		public string CurrentConsoleLanguage {
			get {return m_currentConsoleLanguage;}
			set {m_currentConsoleLanguage = value;}
		}
		public int PrtGeneralCurrentLocalizationIndex {
			get {return m_prtGeneralCurrentLocalizationIndex;}
			set {m_prtGeneralCurrentLocalizationIndex = value;}
		}
		public int PrtConsoleLocalizationIndex {
			get {return m_prtConsoleLocalizationIndex;}
			set {m_prtConsoleLocalizationIndex = value;}
		}
		/// <summary>
		/// Starts at 1 rather than 0, unlike the other index fields.
		/// </summary>
		private int m_deviceIndex = 1;
		public int DeviceIndex {
			get {return m_deviceIndex;}
			set {m_deviceIndex = value;}
		}
	}
}
