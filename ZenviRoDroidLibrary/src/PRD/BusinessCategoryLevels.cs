namespace PRD
{
	public enum BusinessCategoryLevels
	{
	}
}
