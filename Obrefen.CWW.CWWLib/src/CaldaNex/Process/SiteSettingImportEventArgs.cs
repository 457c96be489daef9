using System;

namespace CaldaNex.Process
{
	/// <summary>
	/// Carries only whether the site setting import task succeeded.
	/// </summary>
	public class SiteSettingImportEventArgs :EventArgs
	{
		public bool Taskstatus = false;
		public SiteSettingImportEventArgs()
		{
		}

	}
}
