using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// A kind of equipment AEPs place (cooler, shelf, display...).
	/// </summary>
	public partial class Equipment : DbObject<Equipment>
	{
		public long? IdEquipment { get; set; }

		public long? IdSurveyCategory { get; set; }

		public long? IdEquipmentFormat { get; set; }

		public string DsEquipment { get; set; }

		public string DsSapEquipmentCode { get; set; }

		public SurveyCategory SurveyCategory => SurveyCategory.GetInstance(IdSurveyCategory);

		public EquipmentFormat EquipmentFormat => EquipmentFormat.GetInstance(IdEquipmentFormat);
	}
}
