namespace ZenviRo.Droid.Library.ORM
{
	public static partial class AutoMapperConfiguration
	{
	}
}
