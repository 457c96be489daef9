using System.Windows.Forms;

namespace Config_Utility
{
	partial class ObrefenAppAdministration
	{		
		private XDM_Base.XGComponents.XGForm _parfrmAppAdmin;
		
		public XDM_Base.XGComponents.XGForm parfrmAppAdmin
		{
			get
			{
				return this._parfrmAppAdmin;
			}
			set
			{
				this._parfrmAppAdmin = value;
			}
		}
	}
}
