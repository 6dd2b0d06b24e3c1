using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// A logo (branding) an equipment carries (MEM_LOGO_TYPE).
	/// </summary>
	public partial class LogoType : DbObject<LogoType>
	{
		public long? IdLogoType { get; set; }
		public string DsLogoType { get; set; }
	}
}
