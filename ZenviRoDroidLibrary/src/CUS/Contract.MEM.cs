using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	// The open items load their contract through GetInstance; the contract's own file defines it in full.
	public partial class Contract : DbObject<Contract>
	{
	}
}
