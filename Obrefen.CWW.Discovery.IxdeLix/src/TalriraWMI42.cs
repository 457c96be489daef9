using System.ServiceProcess;
using Obrefen.CWW;
using XWN = Obrefen.CWW.Discovery.IxdeLix;

namespace Obrefen.CWW.Discovery.IxdeLix
{
	public class TalriraWMI42 : TalriraWMI
	{
		public TalriraWMI42()
		{
			// The back end is chosen once, when the object is built; changing RunInComPlus
			// afterwards does not affect an existing instance.
			if (Obrefen.CWW.TalriraDiscoveryConst.discoveryConfiguration.Load().RunInComPlus)
				wmiObj = new Obrefen.CWW.Discovery.IxdeLix.ComPlus.TalriraWMI42();
			else
				wmiObj = new Obrefen.CWW.Discovery.IxdeLix.NonComPlus.TalriraWMI42();
		}

		public string Password
		{
			set { wmiObj.Password = value; }
		}

		public string UserName
		{
			get { return wmiObj.UserName; }
			set { wmiObj.UserName = value; }
		}
	}
}
