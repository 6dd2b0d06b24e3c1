namespace CUS
{
	public static partial class CustomerList
	{
	}
}
