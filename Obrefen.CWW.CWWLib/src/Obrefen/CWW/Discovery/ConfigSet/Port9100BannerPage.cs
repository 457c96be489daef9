namespace Obrefen.CWW.Discovery.ConfigSet
{
	/// <summary>
	/// When a raw TCP/IP (port 9100) port prints a banner page: for no job, the first job only or
	/// every job. The web's PrintCtrl lists these for the three IP direct ports and stores the number
	/// in Print.IPDirectP1/P2/P3BannerPageValue (-1 there means unset, shown as ALL_JOBS).
	/// </summary>
	public enum Port9100BannerPage
	{
		NO_JOBS = 0,
		FIRST_JOB_ONLY = 1,
		ALL_JOBS = 2
	}
}
