namespace CUS
{
	public partial class Customer
	{
		public long? IdCustomer { get; set; }
	}
}
