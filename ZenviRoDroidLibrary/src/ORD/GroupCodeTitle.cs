using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	/// <summary>
	/// The names of an order's group codes (attributes 1..5) for a dealer, and which of them the rep
	/// must fill in.
	/// </summary>
	public partial class GroupCodeTitle : DbObject<GroupCodeTitle>
	{
		public long? IdGroupCodeTitle { get; set; }
		/// <summary>The dealer; none for the titles of every dealer.</summary>
		public long? IdDealer { get; set; }
		public bool FlDefault { get; set; }
		public string DsGroupCode1 { get; set; }
		public string DsGroupCode2 { get; set; }
		public string DsGroupCode3 { get; set; }
		public string DsGroupCode4 { get; set; }
		public string DsGroupCode5 { get; set; }
		public bool FlMandatory1 { get; set; }
		public bool FlMandatory2 { get; set; }
		public bool FlMandatory3 { get; set; }
		public bool FlMandatory4 { get; set; }
		public bool FlMandatory5 { get; set; }

		/// <summary>The dealer's default titles, else the default for every dealer; null when there are none.</summary>
		public static GroupCodeTitle GetDefaultInstance(long? idDealer) =>
			RetrieveFirst("FL_DEFAULT = 1 AND (ID_DEALER = @p0 OR ID_DEALER IS NULL) ORDER BY ID_DEALER IS NULL", idDealer);

		/// <summary>The name of group code 1..5.</summary>
		public string GroupCodeTitles(int index)
		{
			switch (index)
			{
				case 1: return DsGroupCode1;
				case 2: return DsGroupCode2;
				case 3: return DsGroupCode3;
				case 4: return DsGroupCode4;
				case 5: return DsGroupCode5;
				default: return null;
			}
		}

		public bool IsGroupCodeMandatory(int index)
		{
			switch (index)
			{
				case 1: return FlMandatory1;
				case 2: return FlMandatory2;
				case 3: return FlMandatory3;
				case 4: return FlMandatory4;
				case 5: return FlMandatory5;
				default: return false;
			}
		}

		/// <summary>The values of group code 1..5, by text.</summary>
		public List<GroupCodeValue> Values(int index) =>
			GroupCodeValue.Retrieve("ID_GROUP_CODE_TITLE = @p0 AND NR_GROUP_CODE = @p1 ORDER BY DS_VALUE", IdGroupCodeTitle, index);
	}
}
