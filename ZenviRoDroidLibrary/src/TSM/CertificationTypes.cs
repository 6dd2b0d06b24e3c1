namespace TSM
{
	public enum CertificationTypes
	{
	}
}
