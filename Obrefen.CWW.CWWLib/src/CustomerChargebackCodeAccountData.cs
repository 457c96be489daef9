using System;
using System.Collections.Specialized;
using System.Text;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Data class for Chargeback Code Account Info
	/// </summary>
	public class CustomerChargebackCodeAccountData : BaseDB
	{
		/// <summary>
		/// Fields start as empty strings and an empty array, so reads never see null unless a
		/// setter assigns it.
		/// </summary>
		private string m_ChargebackCodeName = "";
		private string m_FieldSeparator = "";
		private bool m_AdhocAllowed = false;
		private CustomerChargebackCodeFieldData[] m_FieldData = new CustomerChargebackCodeFieldData[0];

		public string ChargebackCodeName
		{
			get { return m_ChargebackCodeName; }
			set { m_ChargebackCodeName = value; }
		}
		public string FieldSeparator
		{
			get { return m_FieldSeparator; }
			set { m_FieldSeparator = value; }
		}
		public bool AdhocAllowed
		{
			get { return m_AdhocAllowed; }
			set { m_AdhocAllowed = value; }
		}
		public CustomerChargebackCodeFieldData[] FieldData
		{
			get { return m_FieldData; }
			set { m_FieldData = value; }
		}

		/// <summary>
		/// data is passed by ref but never reassigned here.
		/// </summary>
		public string GetChargebackCodeWithFieldSeparators(ref CustomerChargebackCodeData data)
		{
			if (data == null)
			{
				// Rejects null up front with a message naming this method.
				throw (new NullReferenceException("Null CustomerChargebackCodeData passed into CustomerChargebackCodeAccountData.GetChargebackCodeWithFieldSeparators"));
			}

			StringBuilder builder = new StringBuilder();
			StringCollection col = data.FieldValues;

			// Separator goes between values only: "A","B","C" with "-" gives "A-B-C"; one value
			// gives no separator and none gives an empty string.
			for (int i = 0; i < col.Count; i++)
			{
				if (i != 0)
				{
                    builder.Append(this.FieldSeparator);
				}
				builder.Append( col[ i ] );
			}
            return builder.ToString();
        }
    }
}
