namespace CUS
{
	public partial class RequestApprovalStatusses
	{
	}
}
