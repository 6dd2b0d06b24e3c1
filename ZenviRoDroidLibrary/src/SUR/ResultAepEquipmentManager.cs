using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class ResultAepEquipmentManager
	{
		/// <summary>
		/// Stores the equipment answers in one transaction, each marked as not sent.
		/// </summary>
		public static void SaveResultAepEquipments(List<ResultAepEquipment> resultAepEquipments)
		{
			using (var transaction = DbUtils.SfaDb.BeginTransaction())
			{
				foreach (ResultAepEquipment resultAepEquipment in resultAepEquipments)
				{
					resultAepEquipment.VrFlSent = false;
					resultAepEquipment.Save();
				}

				transaction.Commit();
			}
		}
	}
}
