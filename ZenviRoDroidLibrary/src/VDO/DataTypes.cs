namespace VDO
{
	public enum DataTypes
	{
	}
}
