using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A request to change a customer's master data (CUS_CUSTOMER_REQUEST), made by a rep and approved
	/// by the TSM and/or RSM when its fields need it; the changed fields are the details.
	/// </summary>
	public partial class CustomerRequest : DbObject<CustomerRequest>
	{
		public long? IdCustomerRequest { get; set; }
		public long? IdCustomer { get; set; }
		public DateTime? DtRequest { get; set; }
		public long? IdUser { get; set; }
		public string DsUser { get; set; }
		public long? IdRoute { get; set; }
		public string DsRoute { get; set; }
		public bool FlTsmApprovalNeed { get; set; }
		public bool FlRsmApprovalNeed { get; set; }
		public long? IdApprovalStatus { get; set; }
		public long? IdTsmApprovalStatus { get; set; }
		public long? IdRsmApprovalStatus { get; set; }
		public long? IdTsm { get; set; }
		public string DsTsm { get; set; }
		public DateTime? DtTsmApproved { get; set; }
		public long? IdRsm { get; set; }
		public DateTime? DtRsmApproved { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		public RequestApprovalStatusses ApprovalStatus
		{
			get { return (RequestApprovalStatusses)IdApprovalStatus.GetValueOrDefault(); }
			set { IdApprovalStatus = (long)value; }
		}

		public RequestApprovalStatusses TsmApprovalStatus
		{
			get { return IdTsmApprovalStatus == null ? RequestApprovalStatusses.None : (RequestApprovalStatusses)IdTsmApprovalStatus.Value; }
			set { IdTsmApprovalStatus = (long)value; }
		}

		public RequestApprovalStatusses RsmApprovalStatus
		{
			get { return IdRsmApprovalStatus == null ? RequestApprovalStatusses.None : (RequestApprovalStatusses)IdRsmApprovalStatus.Value; }
			set { IdRsmApprovalStatus = (long)value; }
		}

		public Customer Customer => Customer.GetInstance(IdCustomer);

		List<CustomerRequestDetail> customerRequestDetails;

		/// <summary>The changed fields; read once, replaced by the edit screen before saving.</summary>
		public List<CustomerRequestDetail> CustomerRequestDetails
		{
			get
			{
				return customerRequestDetails ?? (customerRequestDetails = IdCustomerRequest == null
					? new List<CustomerRequestDetail>()
					: CustomerRequestDetail.Retrieve("ID_CUSTOMER_REQUEST = @p0 ORDER BY ID_REQUEST_ATTRIBUTE", IdCustomerRequest));
			}
			set { customerRequestDetails = value; }
		}

		/// <summary>
		/// The customer's open request (still waiting for approval, or not yet sent), to go on editing;
		/// a new one when there is none.
		/// </summary>
		public static CustomerRequest RetrieveByIdCustomer(long? idCustomer)
		{
			return RetrieveFirst(
				"ID_CUSTOMER = @p0 AND IFNULL(VALID, 1) = 1 AND (IFNULL(VR_FL_SENT, 0) = 0 OR ID_APPROVAL_STATUS = @p1) ORDER BY DT_REQUEST DESC, ID_CUSTOMER_REQUEST DESC",
				idCustomer, RequestApprovalStatusses.Pending)
				?? new CustomerRequest { IdCustomer = idCustomer, DsUniqueKey = Guid.NewGuid().ToString() };
		}
	}
}
