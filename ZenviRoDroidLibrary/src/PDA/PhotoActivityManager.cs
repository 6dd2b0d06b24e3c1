namespace PDA
{
	public partial class PhotoActivityManager
	{
	}
}
