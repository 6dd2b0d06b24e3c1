using ZenviRo.Droid.Library.ORM;

namespace ACC
{
	public partial class PaymentType : DbObject<PaymentType>
	{
	}
}
