namespace PDA
{
	/// <summary>When a visit photo was taken: before or after the work at the customer.</summary>
	public enum PhotoTimeTypes
	{
		BEFORE = 1,
		Before = BEFORE,
		AFTER = 2,
		After = AFTER
	}
}
