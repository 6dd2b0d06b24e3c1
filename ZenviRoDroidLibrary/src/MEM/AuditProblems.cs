namespace MEM
{
	/// <summary>
	/// Ids of the audit problems (MEM_AUDIT_PROBLEM). Problems 4 to 10 are recorded without a barcode.
	/// </summary>
	public enum AuditProblems
	{
		/// <summary>No problem chosen: the equipment counts as scanned.</summary>
		SelectAction = 1,
		Repair = 2,
		NewEquipment = 3,
		WithoutBarcode = 4,
		Lost = 5,
		ManualClose = 6,
		NotClose = 7,
		Move = 8,
		Free = 9,
		BarcodeExistInOtherCustomer = 11,
		AddWithScan = 12,
		AddWithoutScan = 13
	}
}
