using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace ZenviRo.Droid.Library.ORM
{
	/// <summary>
	/// The check of the servers' certificates on downloads: a certificate is accepted when the
	/// platform finds no error in it.
	/// </summary>
	public class CertificatePolicy
	{
		public static CertificatePolicy Default { get; } = new CertificatePolicy();

		public bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) =>
			sslPolicyErrors == SslPolicyErrors.None;
	}
}
