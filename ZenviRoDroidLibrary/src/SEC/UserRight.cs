namespace SEC
{
	public static partial class UserRight
	{
	}
}
