namespace Obrefen.DotNetLib.Print
{
	/// <summary>
	/// Holds no members; constructing it has no effect.
	/// </summary>
	public class PrintConstants
	{
		public PrintConstants()
		{
		}
	}
}
