namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
	/// <summary>
	/// Values shared by the product-specific settings of a configuration set. The paper
	/// management control stores each tray's auto-selection as effect.Enable, or else as
	/// effect.Disable (any other value, Invalid included).
	/// </summary>
	public class SpecificProductConfigSet
	{
		// names from the web pages; numbers not among the files
		public enum effect
		{
			Invalid = -1,
			Disable = 0,
			Enable = 1
		}
	}
}
