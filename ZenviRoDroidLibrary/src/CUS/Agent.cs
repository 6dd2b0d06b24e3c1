using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class Agent : DbObject<Agent>
	{
	}
}
