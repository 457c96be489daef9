using System;

namespace Obrefen.DotNetLib.Print
{
	//added 8/6/2014
	[AttributeUsage(AttributeTargets.Field)]
	public class OSTypeEXFieldAttribute : Attribute
	{
		public string LocalizationEnum;
		/// <summary>
		/// Server and Workstation default to false and the id to -1 unless set in the attribute
		/// usage.
		/// </summary>
		public long LocalizationEnumId = -1;
		public bool Server = false;
		public bool Workstation = false;

		public OSTypeEXFieldAttribute(string localizationEnum)
		{
			this.LocalizationEnum = localizationEnum;
		}

		public static string GetLocalizationEnum(OSTypeEX osType)
		{
			String retString;

			// An unnamed OSTypeEX value gives an empty string; a named field without this
			// attribute makes attrs empty and attrs[0] throws.
			System.Reflection.FieldInfo fi = typeof(OSTypeEX).GetField(osType.ToString());

			if (fi != null) 
			{
				// Get the custom attributes for this osType field.
				OSTypeEXFieldAttribute[] attrs = (OSTypeEXFieldAttribute[])
					fi.GetCustomAttributes(
					typeof(OSTypeEXFieldAttribute),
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
