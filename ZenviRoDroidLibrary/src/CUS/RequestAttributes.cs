namespace CUS
{
	public partial class RequestAttributes
	{
	}
}
