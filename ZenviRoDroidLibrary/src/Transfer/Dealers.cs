namespace ZenviRo.Droid.Library.Transfer
{
	/// <summary>Dealer companies whose rules differ; the value is the company id.</summary>
	public enum Dealers
	{
		Zalvoto = 2
	}
}
