namespace STO
{
	// Members the order code calls; the counting manager's own file defines them in full.
	public partial class CountingManager
	{
		public static bool CustomerBalanceSave(CustomerBalance customerBalance, object transaction) => customerBalance.Save();
	}
}
