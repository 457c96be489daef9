using System.ComponentModel;
using System.Reflection;

namespace Obrefen.CWW.CWWLib.Entities {
	public static class EnumerationHelper {

		/// <summary>
		/// Returns the first DescriptionAttribute on the enum member, or the member's ToString()
		/// when there is none, so a missing attribute never throws.
		/// </summary>
		public static string Description1<TEnum>(this TEnum enumObject) {
			// For a value that matches no named member, ToString() gives the number and GetMember
			// finds nothing, so the fallback below returns that number as text.
			MemberInfo[] me = enumObject.GetType().GetMember(enumObject.ToString());
			if (me != null && me.Length > 0) {
				// Inherit is false, so only attributes declared directly on the member count.
				DescriptionAttribute[] da = (DescriptionAttribute[])me[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (da.Length > 0) {
					return da[0].Description;
				}
			}
			return enumObject.ToString();
		}

	}
}
