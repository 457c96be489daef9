using System;
using System.Collections.Specialized;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Contains data about document types.
	/// </summary>
	public class DocumentTypeData
	{
		#region Instance Variables
		// Members
		private string m_Name = "";
		/// <summary>
		/// Each collection starts empty and not null, but the setters accept null, so callers
		/// should not assume they are non-null.
		/// </summary>
		private System.Collections.Specialized.StringCollection   m_Prefixes  = new StringCollection();
		private System.Collections.Specialized.StringCollection   m_Substrings = new StringCollection();
		private System.Collections.Specialized.StringCollection   m_Extensions = new StringCollection();
		/// <summary>
		/// New instances are marked as system types unless the caller clears this flag.
		/// </summary>
		private bool m_IsSystemType = true;
		private String			m_LastEditedBy	= "";
		/// <summary>
		/// Holds DateTime.MinValue until it is set or UpdateLastEditedDateTime is called.
		/// </summary>
		private DateTime		m_DateLastEdited;
		#endregion
		#region Properties
		/// <summary>
		/// Document Type name.
		/// </summary>
		public string Name
		{
			get   {  return m_Name;  }
			set   {  m_Name = value;  }
		}

		/// <summary>
		/// Document Type isSystemType flag.
		/// </summary>
		public bool IsSystemType
		{
			get   {  return m_IsSystemType;  }
			set   {  m_IsSystemType = value;  }
		}

		/// <summary>
		/// Document prefixes
		/// </summary>
		public System.Collections.Specialized.StringCollection Prefixes
		{
			get   {  return m_Prefixes;  }
			set   {  m_Prefixes = value;  }
		}
		
		/// <summary>
		/// Document substrings
		/// </summary>
		public System.Collections.Specialized.StringCollection Substrings
		{
			get   {  return m_Substrings;  }
			set   {  m_Substrings = value;  }
		}
		
		/// <summary>
		/// File Extensions
		/// </summary>
		public System.Collections.Specialized.StringCollection Extensions
		{
			get   {  return m_Extensions;  }
			set   {  m_Extensions = value;  }
		}
		/// <summary>
		/// Last Edited By
		/// </summary>
		public String LastEditedBy
		{
			get  { return m_LastEditedBy; }
			set  { m_LastEditedBy = value; }
		}

		/// <summary>
		/// Date Last Edited
		/// </summary>
		public DateTime DateLastEdited
		{
			get  { return m_DateLastEdited; }
			set  { m_DateLastEdited = value; }
		}

		/// <summary>
		///  Updates the Date and Time to the current time.
		/// </summary>
		internal void UpdateLastEditedDateTime()
		{
			// Stores local time, not UTC, so values written from different time zones do not
			// compare directly.
			m_DateLastEdited = DateTime.Now;
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Default constructor: everything uninitialized.
		/// </summary>
		public DocumentTypeData()
		{
		}
		#endregion
	}
}
