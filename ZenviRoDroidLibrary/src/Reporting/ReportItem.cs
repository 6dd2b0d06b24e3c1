using System.Collections.Generic;
using System.Threading.Tasks;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Droid.Reporting
{
	/// <summary>
	/// A row of a report whose rows T1 are loaded with criteria T2. The rows come from the back end:
	/// the criteria go to the report's call, named after the row type without "Item" (DsrReportItem:
	/// DsrReport), which answers the rows. A row can also be a group header or a bold summary line.
	/// </summary>
	public abstract partial class ReportItem<T1, T2> where T1 : ReportItem<T1, T2>, new()
	{
		/// <summary>
		/// The row is a group title: it shows GroupHeaderText across the table instead of its cells.
		/// </summary>
		public bool IsGroupHeader { get; set; }

		public string GroupHeaderText { get; set; }

		/// <summary>
		/// The row totals the rows above it and is shown in bold.
		/// </summary>
		public bool IsSummaryLine { get; set; }

		/// <summary>
		/// The names of the properties whose cells are highlighted in this row.
		/// </summary>
		public List<string> HighlightedColumns { get; set; } = new List<string>();

		public virtual Task<List<T1>> Report(T2 criteria)
		{
			string name = typeof(T1).Name;
			return DataTransferService.GetOnlineReport<T1>(name.EndsWith("Item") ? name.Substring(0, name.Length - "Item".Length) : name, criteria);
		}

		/// <summary>
		/// The summary pairs shown under the table, which the back end computes from the report's rows
		/// (the report's call followed by "Info").
		/// </summary>
		public virtual Task<Dictionary<string, string>> Info(T2 criteria)
		{
			string name = typeof(T1).Name;
			return DataTransferService.GetOnlineReportInfo((name.EndsWith("Item") ? name.Substring(0, name.Length - "Item".Length) : name) + "Info", criteria);
		}
	}
}
