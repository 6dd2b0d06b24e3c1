namespace ZenviRo.Droid.Library
{
	public static partial class TextDrawable
	{
	}
}
