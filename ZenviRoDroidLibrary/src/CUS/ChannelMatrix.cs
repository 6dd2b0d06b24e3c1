using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class ChannelMatrix : DbObject<ChannelMatrix>
	{
	}
}
