namespace ORD
{
	public partial class GroupCodeTitle
	{
	}
}
