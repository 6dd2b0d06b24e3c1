namespace SUR
{
	public partial class ResultAepEquipmentManager
	{
	}
}
