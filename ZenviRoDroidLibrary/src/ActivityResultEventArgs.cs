namespace ZenviRo.Droid.Library
{
	public partial class ActivityResultEventArgs
	{
	}
}
