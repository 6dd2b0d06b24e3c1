namespace PRM
{
	/// <summary>
	/// How a promotion type is applied to an order: by the engine itself (Automatic), by the rep
	/// and required before saving (Mandatory), or by the rep when wanted (Preferable).
	/// </summary>
	public enum ApplicationModes
	{
		Automatic = 1,
		Mandatory = 2,
		Preferable = 3
	}
}
