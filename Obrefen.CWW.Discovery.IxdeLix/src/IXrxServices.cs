namespace Obrefen.CWW.Discovery.IxdeLix
{
	public interface ITalriraServices
	{
		/// <summary>
		/// Start Service.
		/// </summary>
		/// <param name="strHost"></param>
		/// <param name="strServiceName"></param>
		/// <param name="intWaitSeconds"></param>
		/// <returns></returns>
		bool StartService(string strHost, string strServiceName, int intWaitSeconds);

		/// <summary>
		/// Stop Service.
		/// </summary>
		/// <param name="strHost"></param>
		/// <param name="strServiceName"></param>
		/// <param name="intWaitSeconds"></param>
		/// <returns></returns>
		bool StopService(string strHost, string strServiceName, int intWaitSeconds);

		/// <summary>
		/// newStartMode is passed as text, so its accepted values depend on the implementation.
		/// </summary>
		void ServiceStartupType(string serviceName, string newStartMode);

		int TraceLevelProperty { get; set; }
	}
}
