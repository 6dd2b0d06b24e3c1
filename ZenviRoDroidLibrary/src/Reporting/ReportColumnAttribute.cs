using System;

namespace ZenviRo.Droid.Reporting
{
	/// <summary>
	/// Marks a public property of a report row as a column of the report. The header is a text or a
	/// "@string/name" resource; widths are in dp, and a width or weight of 0 means not set.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public partial class ReportColumnAttribute : Attribute
	{
		ReportColumnAlignment alignment;

		public ReportColumnAttribute(string header)
		{
			Header = header;
		}

		public string Header { get; }

		public ReportColumnDataType DataType { get; set; } = ReportColumnDataType.Text;

		/// <summary>
		/// A .NET format for the value, such as "d" for dates or "0.00" for amounts.
		/// </summary>
		public string Format { get; set; }

		public ReportColumnFooterFunction ColumnFooterFunction { get; set; } = ReportColumnFooterFunction.None;

		public int ColumnWidth { get; set; }

		public float ColumnWeight { get; set; }

		/// <summary>
		/// Columns that set no alignment are centred.
		/// </summary>
		public ReportColumnAlignment Alignment
		{
			get { return alignment; }
			set
			{
				alignment = value;
				IsAlignmentSet = true;
			}
		}

		public bool IsAlignmentSet { get; private set; }
	}
}
