namespace ORD
{
	public partial class AvailablePaymentTypeHolder
	{
	}
}
