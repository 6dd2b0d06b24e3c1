namespace TSM
{
	public partial class CertificationType
	{
	}
}
