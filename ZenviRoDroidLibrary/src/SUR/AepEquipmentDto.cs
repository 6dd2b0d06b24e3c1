namespace SUR
{
	public partial class AepEquipmentDto
	{
	}
}
