namespace ACC
{
	public enum PaymentTypes
	{
	}
}
