using System.Collections.Specialized;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Data class for CustomerChargebackCode Information
	/// </summary>
	public class CustomerChargebackCodeData : BaseDB
	{
		/// <summary>
		/// Fields start as empty strings and an empty collection, so a new instance has no null
		/// members.
		/// </summary>
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string PIN
		{
			get { return m_PIN; }
			set { m_PIN = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}


		/// <summary>
		/// The setter can store null, which GetChargebackCodeWithFieldSeparators does not guard
		/// against.
		/// </summary>
		public StringCollection FieldValues
		{
			get { return m_FieldValues; }
			set { m_FieldValues = value; }
		}

		private string m_name = "";
		private string m_PIN = "";
		private string m_Description = "";
		StringCollection m_FieldValues = new StringCollection();
	}
}
