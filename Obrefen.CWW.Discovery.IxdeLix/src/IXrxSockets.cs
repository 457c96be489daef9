namespace Obrefen.CWW.Discovery.IxdeLix
{
	/// <summary>
	/// This is the COM-visible contract for XrxSockets. The doc comment on PortConnect is repeated
	/// on the implementing class.
	/// </summary>
	public interface ITalriraSockets
	{
		Obrefen.CWW.Discovery.IxdeLix.TalriraSockets.NBTData[] GetNBTData(string[] windowsComputerNames);

		/// <summary>
		/// This method can be used to check if a remote target port is open. 
		/// If the port is open the method returns with success. If the port
		/// is closed the method returns false after the supplied timeout has been exceeded.
		/// </summary>
		/// <param name="ipAddress">IP Address of the target server.</param>
		/// <param name="msTimeout">Time in milliseconds to wait for success. If sucess is not obtained with this time the method returns false.</param>
		/// <param name="portNum">The port number to test e.g. 7 for EchoPort</param>
		/// <returns></returns>
		bool PortConnect(string ipAddress, int msTimeout, int portNum);

		int TraceLevelProperty { get; set; }
	}
}
