using ZenviRo.Droid.Library.ORM;

namespace POS
{
	public partial class TransactionDetail : DbObject<TransactionDetail>
	{
	}
}
