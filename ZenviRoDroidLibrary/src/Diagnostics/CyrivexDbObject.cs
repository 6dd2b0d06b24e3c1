namespace ZenviRo.Droid.Library.Diagnostics.UnexpectedResults
{
	public partial class CyrivexDbObject
	{
	}
}
