namespace SUR
{
	public partial class AepProductDto
	{
	}
}
