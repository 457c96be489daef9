using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Threading;

namespace Obrefen.CWW
{
	public class Util
	{
		public Util()
		{
		}


		/// <summary>
		/// Selects the first item whose value equals the string form of selectedValue. With null or
		/// no match, the current selection is left as it is.
		/// </summary>
		public static void setSelected(object selectedValue, DropDownList dropDownList)
		{
            if (selectedValue != null)
            {
                string s = selectedValue.ToString();
                for (int i = 0; i < dropDownList.Items.Count; i++)
                {
                    if (dropDownList.Items[i].Value == s)
                    {
                        dropDownList.SelectedIndex = i;
                        break;
                    }
                }
            }
		}


		public static void setSelected(object selectedValue, HtmlSelect dropDownList)
		{
            if (selectedValue != null)
            {
                string s = selectedValue.ToString();
                for (int i = 0; i < dropDownList.Items.Count; i++)
                {
                    if (dropDownList.Items[i].Value == s)
                    {
                        dropDownList.SelectedIndex = i;
                        break;
                    }
                }
            }
		}


		public static bool IsNonNegativeInteger(string value)
		{
			bool isValid = true;

			// An empty string has no characters and so counts as valid, and a null value throws
			// here. Char.IsDigit also accepts non-ASCII Unicode digits.
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				if (!Char.IsDigit(chars[i]))
					isValid = false;
			}

			return isValid;
		}

		public static bool IsGreaterThanZeroInteger(string value)
		{
			bool isValid = false;
			if (IsNonNegativeInteger(value))
			{
				// Int32.TryParse rejects an empty string and digit strings above
				// Int32.MaxValue, even though they passed the check above.
				int number;
				isValid = Int32.TryParse(value, out number) && number > 0;
			}

			return isValid;
		}


		public static bool IsNonNegativeDouble(string value)
		{
			bool isValid = true;
			// The currency separator is used, not the number separator, and in most cultures these
			// are the same.
			string decimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

			// looks like culture decimal separator could be one character...
			// we should support one or zero decimal point
			if (value.Contains(decimalSeparator))
			{
				// Index of the decimal position
				int indexOfDecimalSeparator = value.IndexOf(decimalSeparator);

				// double decimal ?
				if (indexOfDecimalSeparator != value.LastIndexOf(decimalSeparator))
				{
					isValid = false;
				}
				// all char are digits and no decimal before separator (7.2)
				else if (!IsNonNegativeInteger(value.Substring(0, indexOfDecimalSeparator)))
				{
					isValid = false;
				}
				// all char are digits after the separator (.12)
				else if (!IsNonNegativeInteger(value.Substring(indexOfDecimalSeparator+1)))
				{
					isValid = false;
				}
			}
			else
			{
				isValid = IsNonNegativeInteger(value);
			}

			return isValid;
		}

		public static bool IsGreaterThanZeroDouble(string value)
		{
			bool isValid = false;
			if (IsNonNegativeDouble(value))
			{
				double number;
				isValid = Double.TryParse(value, out number) && number > 0;
			}

			return isValid;
		}
	}
}
