using System;

namespace Obrefen.DotNetLib.Print
{
	[AttributeUsage(AttributeTargets.Field)]
	public class OSTypeFieldAttribute : Attribute
	{
		/// <summary>
		/// Read by GetLocalizationEnum; the result is kept as a string.
		/// </summary>
		public string LocalizationEnum;

		public OSTypeFieldAttribute(string localizationEnum)
		{
			this.LocalizationEnum = localizationEnum;
		}

		public static string GetLocalizationEnum(OSType osType)
		{
			String retString;

			// GetField returns null when the value is not a named OSType member, which gives an
			// empty string.
			System.Reflection.FieldInfo fi = typeof(OSType).GetField(osType.ToString());

			if (fi != null) 
			{
				// Get the custom attributes for this osType field.
				OSTypeFieldAttribute[] attrs = (OSTypeFieldAttribute[])
					fi.GetCustomAttributes(
					typeof(OSTypeFieldAttribute),
					false);

				// What's our localization enum??  (will save this in db as string)
				retString = attrs[0].LocalizationEnum;
			} 
			else
				retString = string.Empty;

			return retString;
		}
	}
}
