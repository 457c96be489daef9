using System;

namespace EvroLio.Snmp.OidCollection
{
    public class OidIdentifier
    {
        private int[] oid;

        public OidIdentifier(string sOid)
        {
            oid = ConvertOidStringIntoIntArray(sOid);
        }

        public int[] IntOid
        {
            get { return oid; }
        }

		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			// Matches on the short type name, so a derived type is never equal.
			if (obj.GetType().Name != "OidIdentifier")
				return false;

			OidIdentifier otherOid = (OidIdentifier)obj;

			if (this.oid.Length != otherOid.oid.Length)
				return false;

			for (ushort i=0; i < this.oid.Length && i < otherOid.oid.Length; i++)
			{
				if (this.oid[i] != otherOid.oid[i])
					return false;
			}

			return true;
		}

		/// <summary>
		/// Sums the low 16 bits of each arc. Order is ignored, so equal OIDs always hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			int returnNum = 0;
			foreach (System.Int32 val in this.oid)
			{
				UInt16 val1 = (UInt16)val;
				returnNum += val1;
			}

			return returnNum;
		}

        /// <summary>
        /// Returns 10 to the given power. Zero or negative gives 1, and above 9 the int overflows.
        /// </summary>
        public static int RaiseToPower(int number)
        {
            int r = 1;
            if (number == 0)
            {
                return (1);
            }

            for (int i = 0; i < number; i++)
            {
                r = r * 10;
            }

            return r;
        }

        /// <summary>
        /// True when left's first differing arc is smaller, or when the shared prefix is equal.
        /// "1.3.5" vs "1.3.6" is true, "1.3.6" vs "1.3.5" false, and "1.3" vs "1.3.6" true.
        /// </summary>
        public static bool GreaterThanOrEqual(string oidLeft, string oidRight)
        {
            int[] left = ConvertOidStringIntoIntArray(oidLeft);
            int[] right = ConvertOidStringIntoIntArray(oidRight);

            for (int i = 0; i < left.Length && i < right.Length; i++)
            {
                if (left[i] > right[i])
                    return false;
                else if (left[i] < right[i])
                    return true;
            }

            return true;
        }

        /// <summary>
        /// Same walk, but an equal shared prefix gives false, so only a smaller differing arc in
        /// left gives true.
        /// </summary>
        public static bool GreaterThan(string oidLeft, string oidRight)
        {
            int[] left = ConvertOidStringIntoIntArray(oidLeft);
            int[] right = ConvertOidStringIntoIntArray(oidRight);

            for (int i = 0; i < left.Length && i < right.Length; i++)
            {
                if (left[i] > right[i])
                    return false;
                else if (left[i] < right[i])
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Joins all but the last oidValuesToRemoveFromEnd arcs with dots, and gives an empty
        /// string if none remain. With incrementLastDigit the last kept arc is also incremented in
        /// the caller's array. {1,3,6,1} with 1 and true gives "1.3.7" and leaves {1,3,7,1}.
        /// </summary>
        public static string TrimOidDigit(int[] oidIntArray, int oidValuesToRemoveFromEnd, bool incrementLastDigit)
        {
            string oidReturn = string.Empty;

            for (int i = 0; i < (oidIntArray.Length) - oidValuesToRemoveFromEnd; i++)
            {
                if (i != oidIntArray.Length - oidValuesToRemoveFromEnd - 1)
                {
                    oidReturn += oidIntArray[i];
                    oidReturn += ".";
                }
                else
                {
                    if (incrementLastDigit)
                    {
                        oidReturn += ++oidIntArray[i];
                    }
                    else
                    {
                        oidReturn += oidIntArray[i];
                    }
                }
            }

            return oidReturn;
        }

        /// <summary>
        /// Null or empty gives an empty array. Otherwise there is one element per dot plus one,
        /// each summed from character minus '0' times a power of ten; "1.3.6" gives {1,3,6}.
        /// </summary>
        public static int[] ConvertOidStringIntoIntArray(string toConvert)
        {
            if (string.IsNullOrEmpty(toConvert))
            {
                return new int[0];
            }
            try
            {

				char[] oidChars = toConvert.ToCharArray();
				int numOfElements = 0;
				foreach (char c in oidChars)
				{
					if (c == '.')
						numOfElements++;
				}
				numOfElements++;

                int[] oidIntArray = new int[numOfElements];
                int power = 0;
                int firstIndex = 0;
                int secondIndex = 0;
                int arrayPos = 0;
                for (int i = 0; i < oidChars.Length; i++)
                {
                    // The last arc has no closing dot, so it is flushed here including the current
                    // character. For "1.3.16" this adds 1×10 + 6.
                    if (i == (oidChars.Length - 1))
                    {
                        power = (secondIndex - firstIndex);
                        for (int j = firstIndex; j <= secondIndex; j++)
                        {
                            oidIntArray[arrayPos] = oidIntArray[arrayPos] + ((((int)oidChars[j]) - 48) * (RaiseToPower(power)));
                            power--;
                        }
                    }
                    if (oidChars[i] == '.')
                    {
                        // Stops before the dot so it is not added to the arc.
                        power = (secondIndex - firstIndex) - 1;
                        for (int j = firstIndex; j <= (secondIndex - 1); j++)
                        {
                            oidIntArray[arrayPos] = oidIntArray[arrayPos] + ((((int)oidChars[j]) - 48) * (RaiseToPower(power)));
                            power--;
                        }
                        secondIndex++;
                        firstIndex = secondIndex;
                        arrayPos++;
                    }
                    else
                    {
                        secondIndex++;
                    }
                }

                return oidIntArray;
            }
            catch (Exception ex)
            {
                // Any parsing failure is rethrown with the input string attached.
                throw new Exception("Problem while converting oidString: " + toConvert + "into IntArray", ex);
            }
        }
    }
}
