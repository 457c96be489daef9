using System;
using System.Data.SqlTypes;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for Utility.
    /// </summary>
    public class Utility
    { 
        /// <summary>
        /// Raises values below the SQL Server datetime minimum, such as DateTime.MinValue, to that
        /// minimum. Values above the range are returned unchanged.
        /// </summary>
        public static DateTime GetDBValidSqlDateTime(DateTime dateTime)
		{
            DateTime DT1 = dateTime;
            SqlDateTime min = SqlDateTime.MinValue;
            if (DT1 < min.Value)
            {
                 return SqlDateTime.MinValue.Value;
            }
            else
            {
                return dateTime;
            }

		}

        /// <summary>
        /// given a byte array compares it with gzip hearders to check whether it's gzipped or not.  
        /// </summary>
        /// <param name="arr">byte array</param>
        /// <returns>
        /// true if gzip false otherwise
        /// </returns>
        public static bool IsGZHeader(byte[] arr)
        {
            // Checks the gzip magic bytes 0x1F 0x8B and compression method 8 (deflate). Arrays
            // shorter than three bytes return false, and a null array throws.
            return (arr.Length >= 3 && arr[0] == 31 && arr[1] == 139 && arr[2] == 8);
        }
    }
}
