namespace Obrefen.TypeDef
{
	/// <summary>
	/// The yes/no items of the outgoing fax "send header text" list (OutgoingFaxDefaultsCtrl):
	/// 1 sends the header text, 2 does not (the value the list's dependent text box is disabled on).
	/// </summary>
	public enum HeaderTextEnable
	{
		Enable = 1,
		Disable = 2
	}
}
