namespace SEC
{
	public partial class ReplacedUser
	{
	}
}
