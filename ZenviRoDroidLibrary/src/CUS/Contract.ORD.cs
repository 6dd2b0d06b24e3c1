using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	// Members the order code reads; the contract's own file defines them in full.
	public partial class Contract : DbObject<Contract>
	{
		public long? IdContract { get; set; }
	}
}
