namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Data class for Chargeback Code Field Info
	/// </summary>
	public class CustomerChargebackCodeFieldData
	{
		/// <summary>
		/// Defaults are empty strings, false and zero.
		/// </summary>
		private string m_Name = "";
		private string m_RegularExpression = "";
		private bool m_IsRestricted = false;
		private int m_Width = 0;
		private int m_MaxLength = 0;

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		public string RegularExpression
		{
			get { return m_RegularExpression; }
			set { m_RegularExpression = value; }
		}
		public bool IsRestricted
		{
			get { return m_IsRestricted; }
			set { m_IsRestricted = value; }
		}
		public int Width
		{
			get { return m_Width; }
			set { m_Width = value; }
		}
		public int MaxLength
		{
			get { return m_MaxLength; }
			set { m_MaxLength = value; }
		}
	}
}
