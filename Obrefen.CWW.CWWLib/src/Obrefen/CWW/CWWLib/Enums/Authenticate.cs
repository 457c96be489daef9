namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Registration with the asset manager service, as held in GlobalSettings.gs_amRegistrationStatus.
	/// </summary>
	public static class Authenticate
	{
		/// <summary>
		/// Accepted is the stored value of a registered server (AMRegistrationStatus.REGISTERED, the
		/// 1 that the job accounting service compares with).
		/// </summary>
		public enum REGSTATUS
		{
			Accepted = (int)AMRegistrationStatus.REGISTERED
		}
	}
}
