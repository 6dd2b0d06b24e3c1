namespace PRM
{
	/// <summary>
	/// Ids of the promotion types (PRM_PROMOTION_TYPE) the code names.
	/// </summary>
	public enum PromotionTypes
	{
		AsmPush = 10,
		ASMPush = AsmPush
	}
}
