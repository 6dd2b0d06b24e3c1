namespace ORD
{
	/// <summary>
	/// The two notes of an order: the comment (DsNote) and the financial comment (DsNote2).
	/// </summary>
	public enum CommentTypes
	{
		Comment = 1,
		FinancialComment = 2
	}
}
