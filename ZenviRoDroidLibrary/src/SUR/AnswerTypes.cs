namespace SUR
{
	public enum AnswerTypes
	{
	}
}
