namespace UnitTestInterface
{
	/// <summary>
	/// A class under test implements this to run its own checks and report overall success.
	/// </summary>
	public interface ITestMe
	{	bool TestMe();
	}
}
