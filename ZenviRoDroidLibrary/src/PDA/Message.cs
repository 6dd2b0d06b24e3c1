using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	public partial class Message : DbObject<Message>
	{
	}
}
