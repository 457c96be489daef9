using System;
using System.Collections;
using System.Collections.Generic;


namespace BRITERIO
{
	/// <summary>
	/// Class stored the information of 1 key file.
	/// </summary>
	public class IKey 
	{
		public const bool XLM_AND = false;
		public const bool XLM_OR = true;

		public BitArray Value;
		public string  KeyString;
		public byte    LockHash0;
		public byte    LockHash1; //Protect LockHash 
		public int     CRMID;

		public LimitType LimitType1;
		public LimitType LimitType2;

		public bool Conditional1;
		public bool Conditional2;
		public byte Major1;
		public byte Major2;
		public ushort Minor1;
		public ushort Minor2;
		public ushort Build1;
		public ushort Build2;
		public ushort DateDiff1;
		public ushort DateDiff2;
		public int Count1;
		public int Count2;

		public byte KeyVersion;

        public IEnumerable<Addon> Addons { get; set; } = Array.Empty<Addon>();

		public struct Addon
		{
			public int      ID             { get; set; }
			public DateTime ExpirationDate { get; set; }
		}

		public enum LimitType : byte
		{
			NA		= 0,
			Version = 1,
			DateDiff = 2,
			Count    = 3,

		}
		public IKey()
		{
			// The key holds 125 bits; every bit starts false until a key string is parsed into it.
			Value  = new BitArray(125);
		}
		public static ushort CovertDateToDiff(DateTime tDate)
		{
			try
			{
				// DateTime.Parse uses the current culture, so on a day-first culture the base date
				// still reads as 1 January 2000 only because day and month are both 1.
				int diff = Convert.ToInt32((tDate - DateTime.Parse("01/01/2000")).TotalDays);
				// A diff must fit a ushort: 0 is 1 Jan 2000 and 65535 is the last day that can be
				// stored, about 179 years later.
				if (diff<0 || diff>65535)
				{
					throw new XLMException(XLMException.XLMErrorType.LockKeyDateOutOfRangeException);
				}
				return Convert.ToUInt16(diff);
			}
			catch (Exception err)
			{
				throw err;
			}
		}

		/// <summary>
		/// Reverses CovertDateToDiff: a diff of 366 gives 1 Jan 2001, since 2000 is a leap year.
		/// </summary>
		public static DateTime CovertDiffToDate(ushort tDiff)
		{
			DateTime dt = (new DateTime(2000, 1, 1)).AddDays(Convert.ToDouble(tDiff));
			return dt;
		}
	
	}
}
