namespace ORG
{
	public enum SHierarchyLevels
	{
	}
}
