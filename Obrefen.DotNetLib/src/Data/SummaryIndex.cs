using System;
using System.Collections;

namespace Obrefen.DotNetLib.Data
{
	/// <summary>
	/// Walks the record list held by an SQLSubsetDataReader by index, so it sees the list as it is
	/// at each call rather than a snapshot.
	/// </summary>
	public class SQLSubsetEnumerator : IEnumerator
	{

		public SQLSubsetEnumerator (SQLSubsetDataReader r)
		{
			data_reader = r;
			// Starts before the first record; Current is only valid after MoveNext has returned
			// true.
			m_current = -1;
		}
		
		
		public object Current {
			get {
				// Reading Current before MoveNext or after the end throws, because the index is -1
				// or out of range.
				return (System.Data.Common.DbDataRecord) data_reader.m_record_list[(int)m_current];
			}
		}
		
		public bool MoveNext ()
		{
			// Stops when the next index would equal Count; on an empty list the first call returns
			// false at once.
			if (m_current + 1 == data_reader.m_record_list.Count)
				return false;
			m_current++;
			return true;
		}
		
		public void Reset ()
		{
			m_current = -1;
		}			
		
		protected long m_current;
		protected SQLSubsetDataReader data_reader;

	}
}

namespace Obrefen.DotNetLib
{
	#region LogType enum
	public enum LogType : int
	{
		Application = 0,
		SchedulerCOM = 3,
		SchedulerNonCOM = 4,
		GenericLogCom = 6,
		GenericLogNonCom = 5,
		DSC = 7,
		Discovery = 8
	}
	#endregion
	#region LogSource enum
	public enum LogSource : int
	{
		Firmware = 1,
		Import = 2,
		PasswordPolicy = 3,
		Certificate = 4,
		SecurityPolicy = 5,
		Supplies = 6,
		Meters = 7,
		DRA = 8,
		RemoteCommand = 9
	}
	#endregion
	#region LogLevels enum
	public enum Logtypes : int
	{
		info = 0,
		warn = 1,
		debug = 2,
		error = 3
	}
	#endregion
	#region LogNames enum
	public enum LogNameType : int 
	{ 
		General = 0,
		Application = 1,
		Scheduler = 2,
		Discovery = 3
	}
	#endregion
}

namespace Obrefen.DotNetLib.ManagedPrint
{
	#region OSType
	public enum OSType : int
	{
		Unknown = 0,
		Windows95 = 1,
		Windows98 = 2,
		WindowsMe = 3,
		WindowsNT351 = 4,
		WindowsNT4 = 5,
		Windows2000 = 6,
		WindowsXP = 7,
		Windows2003 = 8,
		Vista = 9
	}
	#endregion
}
