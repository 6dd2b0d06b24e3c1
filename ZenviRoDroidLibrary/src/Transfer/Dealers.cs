namespace ZenviRo.Droid.Library.Transfer
{
	public enum Dealers
	{
	}
}
