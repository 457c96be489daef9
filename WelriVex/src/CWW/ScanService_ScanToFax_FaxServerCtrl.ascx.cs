using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_ScanService_ScanToFax_FaxServerCtrl : CWWConfigSetBaseCtrl
	{
		public override bool HasErrors()
		{
			HasError = _FaxServer.HasErrors();
			return base.HasErrors();
		}

		public override void GetValues()
		{
			// The inner panel writes its values before the base class applies the config set, so
			// they are included.
			_FaxServer.GetValues();
			base.GetValues();
		}
	}
}
