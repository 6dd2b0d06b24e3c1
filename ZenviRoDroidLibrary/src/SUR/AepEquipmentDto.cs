using System;

namespace SUR
{
	/// <summary>
	/// One row of the equipment lists: an AEP equipment detail with its equipment's texts and the answer chosen.
	/// </summary>
	public partial class AepEquipmentDto
	{
		public long? IdAep { get; set; }

		public long? IdAepEquipment { get; set; }

		public long? IdAepEquipmentDetail { get; set; }

		public long? IdSurveyCategory { get; set; }

		public string DsSurveyCategory { get; set; }

		public string DsEquipment { get; set; }

		public string DsEquipmentPosition { get; set; }

		public string DsEquipmentSize { get; set; }

		public string DsSapEquipmentCode { get; set; }

		public DateTime? DtStart { get; set; }

		public DateTime? DtEnd { get; set; }

		public long? SelectedIdEquipmentAnswer { get; set; }
	}
}
