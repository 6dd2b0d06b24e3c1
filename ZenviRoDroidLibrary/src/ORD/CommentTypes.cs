namespace ORD
{
	public enum CommentTypes
	{
	}
}
