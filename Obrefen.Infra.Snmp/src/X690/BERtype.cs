namespace X690
{
	/// <summary>
	/// These are the four tag classes held in an identifier octet's class bits.
	/// </summary>
	public enum BERtype : int
	{
		Universal = 0,
		Application = 1,
		Context = 2,
		Private = 3,
	}
}
