using System;
using System.Collections.Specialized;
using System.Text; 

namespace SnmpBat
{
	public class CCheckArgs
	{
		public CCheckArgs() {}

		private StringCollection m_Usage;
		private string[] m_args;

		/// <summary>
		/// Returns false when there are fewer than minArgLen arguments or any argument contains
		/// "?", so a caller can show Usage() instead of running.
		/// </summary>
		public bool Init(string[] args, int minArgLen, StringCollection usage)
		{
			m_Usage = usage;
			m_args = args;

			if (args.Length < minArgLen) {
				return false;
			}

			foreach (string arg in args) {
				if (-1 != arg.IndexOf("?")) {
					return false;
				}
			}

			return true;
		}

		public string Usage()
		{
			StringBuilder stringBuilder = new StringBuilder();
			foreach(string t in m_Usage)
			{
				stringBuilder.Append(t);
				stringBuilder.Append("\n");
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// On a miss ret receives defaultString, yet the result is still false, so callers can tell
		/// a default from a supplied value.
		/// </summary>
		public bool Find(string switchString, string defaultString, ref string ret)
		{
			if (false == Find(switchString, ref ret)) 
			{
				ret = defaultString;
				return false;
			} else
				return true;
		}

		public bool Find(string switchString)
		{
			string dummy = null;
			return Find(switchString, ref dummy);
		}

		public bool Find(string switchString, ref string ret)
		{
			ret = null;
			foreach(string s in m_args) {
				// Matching is a case-insensitive prefix test and the first hit wins, so a switch
				// that is a prefix of another ("OID=" vs "OIDX=") can match the wrong argument.
				if (s.ToUpper().StartsWith(switchString.ToUpper()))
				{
					ret = s.Remove(0, switchString.Length);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// index is zero-based over arguments with this prefix; with "OID=a OID=b", index 1 yields
		/// "b".
		/// </summary>
		public bool FindNext(int index, string switchString, ref string outString)
		{
			outString = null;
			int count = 0;

			foreach(string s in m_args) {
				if (s.ToUpper().StartsWith(switchString.ToUpper()))
					if (count++ == index) {
						outString = s.Remove(0,switchString.Length);
						return true;
					}
			}
			return false;
		}
	}
}
