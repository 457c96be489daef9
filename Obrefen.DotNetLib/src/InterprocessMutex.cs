using System;
using System.Threading;

namespace Obrefen.DotNetLib
{
	/// <summary>
	/// A mutex named across processes, so that work on one key (a device, a driver, a table) runs
	/// in one process or thread at a time. CreatedNew tells whether this call created it, and
	/// so owns it when initiallyOwned was asked for.
	/// </summary>
	public class InterprocessMutex
	{
		private readonly Mutex mutex;
		private readonly bool createdNew;

		public InterprocessMutex(bool initiallyOwned, string name)
		{
			// Backslashes would make the name a path into a kernel namespace.
			mutex = new Mutex(initiallyOwned, (name ?? "").Replace('\\', '_'), out createdNew);
		}

		public bool CreatedNew
		{
			get { return createdNew; }
		}

		public bool WaitOne(int millisecondsTimeout, bool exitContext)
		{
			try
			{
				return mutex.WaitOne(millisecondsTimeout, exitContext);
			}
			catch (AbandonedMutexException)
			{
				// The previous owner ended without releasing it; the wait still acquired it.
				return true;
			}
		}

		public void ReleaseMutex()
		{
			mutex.ReleaseMutex();
		}

		public void Close()
		{
			mutex.Close();
		}
	}
}
