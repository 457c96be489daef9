using System;
using System.Net.NetworkInformation;

namespace Obrefen.DotNetLib.Net
{
	/// <summary>
	/// One ICMP echo to a device. StatusEnum holds the name of the result's status (Success,
	/// TimedOut, DestinationHostUnreachable ...; BadDestination for an empty or unknown address),
	/// which the troubleshooting pages show through the language table.
	/// </summary>
	public class ICMPPing
	{
		public const int TimeoutMilliseconds = 4000;

		private string statusEnum = "";

		public string StatusEnum
		{
			get { return statusEnum; }
		}

		/// <summary>
		/// True when the device answered the echo.
		/// </summary>
		public bool Send(string address)
		{
			IPStatus status;
			try
			{
				using (Ping ping = new Ping())
				{
					status = string.IsNullOrEmpty(address) ? IPStatus.BadDestination : ping.Send(address, TimeoutMilliseconds).Status;
				}
			}
			catch (PingException pe)
			{
				new CWWLog().logError("Obrefen.DotNetLib.Net.ICMPPing.Send(" + address + ") caught " + (pe.InnerException ?? pe).Message, LogType.Application);
				status = IPStatus.BadDestination;
			}
			statusEnum = status.ToString();
			return status == IPStatus.Success;
		}
	}
}
