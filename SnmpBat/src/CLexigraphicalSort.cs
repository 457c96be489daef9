using System;
using System.Collections;

namespace SnmpBat
{
	/// <summary>
	/// Orders OIDs by numeric segment so "1.10" sorts after "1.9", and orders "hex:hex" hardware
	/// addresses by their two hex halves.
	/// </summary>
	public class CLexigraphicalSort : System.Collections.IComparer
	{
		public int Compare(Object a, Object b)
		{
			if (null == a || null == b || !(a is string) || !(b is string))
				throw new Exception("null or unknown type");

			//MAC addresses are not really OIDs
			if ( ((string)a).IndexOf(":") != -1 &&  ((string)b).IndexOf(":") != -1)
			{
				if ((string)a == (string)b)
					return 0;
				string[] aArray = ((string)a).Split(new char[] { ':' });
				string[] bArray = ((string)b).Split(new char[] { ':' });
				// Other colon counts fall through to the final throw, as do halves that are equal
				// after parsing but differ as text.
				if (aArray.Length == 2 && bArray.Length==2)
				{
					uint aArrayFirstHalf = System.Convert.ToUInt32(aArray[0], 16);
					uint bArrayFirstHalf = System.Convert.ToUInt32(bArray[0], 16);
					if (aArrayFirstHalf<bArrayFirstHalf)
						return -1;
					if (aArrayFirstHalf>bArrayFirstHalf)
						return 1;
					ulong aArraySecondHalf = System.Convert.ToUInt64(aArray[1], 16);
					ulong bArraySecondHalf = System.Convert.ToUInt64(bArray[1], 16);
					if (aArraySecondHalf<bArraySecondHalf)
						return -1;
					if (aArraySecondHalf>bArraySecondHalf)
						return 1;
				}
			} else {
				//Regular OIDs
				string[] aArray = ((string)a).Split(new char[] { '.' });
				string[] bArray = ((string)b).Split(new char[] { '.' });
				int aLen = aArray.Length;
				int bLen = bArray.Length;
				if (0 == aLen)
					return -1;
				if (0 == bLen)
					return 1;
				// With fewer than three segments no ordering is defined: unequal values always
				// give -1, so the comparison is not symmetric for such input.
				if (aLen < 3 || bLen < 3)
				{
					if (a.ToString() == b.ToString())
						return 0;
					return -1;
				}
				int minimumSegLength = aLen;
				minimumSegLength = (bLen < aLen) ? bLen : minimumSegLength;
				for (int i = 0; i < minimumSegLength; i++)
				{
					if (0 == aArray[i].Length && 0 == bArray[i].Length)
						return 0;
					if (0 == aArray[i].Length && 0 != bArray[i].Length)
						return -1;
					if (0 != aArray[i].Length && 0 == bArray[i].Length)
						return 1;
					// Non-numeric segments throw FormatException here, which aborts the whole
					// sort.
					int aInt = int.Parse(aArray[i]);
					int bInt = int.Parse(bArray[i]);
					if (aInt < bInt)
						return -1;
					if (aInt > bInt)
						return 1;
				}
				if (aLen < bLen)
					return -1;
				if (aLen == bLen)
					return 0;
				if (aLen > bLen)
					return 1;
			}
			throw new Exception("unknown comparison data");
		}
	}
}
