namespace ZenviRo.Droid.Library.ORM
{
	public partial class DataProcessor
	{
	}
}
