using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>A kind of certification (TSM_CERTIFICATION_TYPE, from the back end).</summary>
	public partial class CertificationType : DbObject<CertificationType>
	{
		public long? IdCertificationType { get; set; }
		public string DsCertificationType { get; set; }

		public CertificationTypes CertificationTypeEnum => (CertificationTypes)IdCertificationType.GetValueOrDefault();
	}
}
