namespace Config_Utility
{
	partial class AddCustomDiscovery
	{
	}
}
