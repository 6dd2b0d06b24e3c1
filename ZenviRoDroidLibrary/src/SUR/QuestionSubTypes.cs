namespace SUR
{
	public enum QuestionSubTypes
	{
	}
}
