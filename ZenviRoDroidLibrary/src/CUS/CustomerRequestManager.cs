using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// Saves customer update requests.
	/// </summary>
	public static partial class CustomerRequestManager
	{
		/// <summary>
		/// Saves the request and its details in one transaction; on failure nothing is saved and the
		/// request's errors say why.
		/// </summary>
		public static bool SaveCustomerRequest(CustomerRequest customerRequest)
		{
			using (var transaction = DbUtils.SfaDb.BeginTransaction())
			{
				if (!customerRequest.Save())
					return false;

				foreach (CustomerRequestDetail detail in customerRequest.CustomerRequestDetails)
				{
					detail.IdCustomerRequest = customerRequest.IdCustomerRequest;
					if (!detail.Save())
					{
						customerRequest.Errors.AddRange(detail.Errors);
						return false;
					}
				}

				transaction.Commit();
				return true;
			}
		}
	}
}
