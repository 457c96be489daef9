using System;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Data class for Customer Group Info
	/// </summary>
	public class CustomerGroupData
	{
		private string m_Name = "";
		private string m_Description = "";
		private string m_LastEditedBy = "";
		/// <summary>
		/// Holds DateTime.MinValue until set or UpdateLastEditedDateTime runs.
		/// </summary>
		private DateTime m_DateLastEdited;
		private bool m_mobileprintEnabled;

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		public string LastEditedBy
		{
			get { return m_LastEditedBy; }
			set { m_LastEditedBy = value; }
		}
		public DateTime DateLastEdited
		{
			get { return m_DateLastEdited; }
			set { m_DateLastEdited = value; }
		}
		public bool MobilePrintEnabled
		{
			get { return m_mobileprintEnabled; }
			set { m_mobileprintEnabled = value; }
		}

		internal void UpdateLastEditedDateTime()
		{
			// Local time, not UTC, so values depend on the server's time zone.
			m_DateLastEdited = DateTime.Now;
		}
	}
}
