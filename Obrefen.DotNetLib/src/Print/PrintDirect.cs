using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Obrefen.DotNetLib.Print
{
	/// <summary>
	/// Sends a file or a buffer straight to a network printer: raw over a TCP port (9100, 2501,
	/// 2000), or to the printer's line printer daemon (RFC 1179) when the port is 515.
	/// </summary>
	public class PrintDirect
	{
		public const int LprPort = 515;
		private const int TimeoutMilliseconds = 30000;
		private static int jobNumber = new Random().Next(0, 1000);

		/// <summary>
		/// Sends the file's bytes to the printer at ipAddress on the given port.
		/// </summary>
		public PrintDirectError sendFileRaw(string ipAddress, string fileName, int port)
		{
			if (string.IsNullOrEmpty(ipAddress) || string.IsNullOrEmpty(fileName) || port <= 0)
				return PrintDirectError.INVALID_ARGUMENTS;
			byte[] data;
			try
			{
				data = File.ReadAllBytes(fileName);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is NotSupportedException || e is ArgumentException)
			{
				new CWWLog().logError("Obrefen.DotNetLib.Print.PrintDirect.sendFileRaw could not read " + fileName + ": " + e.Message, LogType.Application);
				return PrintDirectError.FileIO;
			}
			return Send(ipAddress, port, data, null, Path.GetFileName(fileName));
		}

		/// <summary>
		/// Prints the buffer as a job of the given user and name through the printer's line
		/// printer daemon; true when the printer took it.
		/// </summary>
		public bool PrintStringDirect(string ipAddress, byte[] buffer, string userName, string jobName)
		{
			if (string.IsNullOrEmpty(ipAddress) || buffer == null)
				return false;
			return Send(ipAddress, LprPort, buffer, userName, jobName) == PrintDirectError.OK;
		}

		private PrintDirectError Send(string ipAddress, int port, byte[] data, string userName, string jobName)
		{
			try
			{
				using (TcpClient client = new TcpClient())
				{
					client.SendTimeout = TimeoutMilliseconds;
					client.ReceiveTimeout = TimeoutMilliseconds;
					IAsyncResult connecting = client.BeginConnect(ipAddress, port, null, null);
					if (!connecting.AsyncWaitHandle.WaitOne(TimeoutMilliseconds))
						return PrintDirectError.Timeout;
					client.EndConnect(connecting);
					using (NetworkStream network = client.GetStream())
					{
						if (port == LprPort)
							return SendLpr(network, data, userName, jobName);
						network.Write(data, 0, data.Length);
						network.Flush();
					}
				}
				return PrintDirectError.OK;
			}
			catch (SocketException se)
			{
				new CWWLog().logError("Obrefen.DotNetLib.Print.PrintDirect could not send to " + ipAddress + ":" + port + ": " + se.Message, LogType.Application);
				if (se.SocketErrorCode == SocketError.HostNotFound || se.SocketErrorCode == SocketError.NoData)
					return PrintDirectError.UnknownHostException;
				return se.SocketErrorCode == SocketError.TimedOut ? PrintDirectError.Timeout : PrintDirectError.Refused;
			}
			catch (IOException ioe)
			{
				new CWWLog().logError("Obrefen.DotNetLib.Print.PrintDirect could not send to " + ipAddress + ":" + port + ": " + ioe.Message, LogType.Application);
				return PrintDirectError.General;
			}
		}

		/// <summary>
		/// Queue "lp": a control file naming host, user and job, then the data file; the daemon
		/// answers each step with a zero byte.
		/// </summary>
		private static PrintDirectError SendLpr(NetworkStream network, byte[] data, string userName, string jobName)
		{
			string host = Environment.MachineName;
			int job = System.Threading.Interlocked.Increment(ref jobNumber) % 1000;
			string dataFile = string.Format("dfA{0:000}{1}", job, host);
			string user = string.IsNullOrEmpty(userName) ? Environment.UserName : userName;
			string name = string.IsNullOrEmpty(jobName) ? dataFile : jobName;
			byte[] control = Encoding.ASCII.GetBytes("H" + host + "\nP" + user + "\nJ" + name + "\nl" + dataFile + "\nU" + dataFile + "\nN" + name + "\n");
			if (!Command(network, Encoding.ASCII.GetBytes("\x02lp\n"))
				|| !Command(network, Encoding.ASCII.GetBytes(string.Format("\x02{0} cfA{1:000}{2}\n", control.Length, job, host))))
				return PrintDirectError.Refused;
			if (!Command(network, Concat(control, new byte[] { 0 }))
				|| !Command(network, Encoding.ASCII.GetBytes(string.Format("\x03{0} {1}\n", data.Length, dataFile)))
				|| !Command(network, Concat(data, new byte[] { 0 })))
				return PrintDirectError.General;
			return PrintDirectError.OK;
		}

		private static byte[] Concat(byte[] a, byte[] b)
		{
			byte[] all = new byte[a.Length + b.Length];
			Buffer.BlockCopy(a, 0, all, 0, a.Length);
			Buffer.BlockCopy(b, 0, all, a.Length, b.Length);
			return all;
		}

		private static bool Command(NetworkStream network, byte[] bytes)
		{
			network.Write(bytes, 0, bytes.Length);
			network.Flush();
			return network.ReadByte() == 0;
		}
	}
}
