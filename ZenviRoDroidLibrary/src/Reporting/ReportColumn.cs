using System;
using System.Globalization;
using System.Reflection;

namespace ZenviRo.Droid.Reporting
{
	/// <summary>
	/// One column of a report table over the rows T: its header, its layout and the text of each cell.
	/// </summary>
	public partial class ReportColumn<T>
	{
		public ReportColumn(ReportColumnAttribute attribute, PropertyInfo property)
		{
			Header = attribute.Header;
			PropertyName = property.Name;
			DataType = attribute.DataType;
			ColumnFooterFunction = attribute.ColumnFooterFunction;
			ColumnWidth = attribute.ColumnWidth > 0 ? attribute.ColumnWidth : (int?)null;
			ColumnWeight = attribute.ColumnWeight > 0 ? attribute.ColumnWeight : (float?)null;
			Alignment = attribute.IsAlignmentSet ? attribute.Alignment : (ReportColumnAlignment?)null;

			string format = attribute.Format;
			// A null value gives an empty cell; formattable values use the column's format in the
			// current culture.
			Predicate = item =>
			{
				object value = property.GetValue(item);
				if (value == null)
					return string.Empty;
				if (!string.IsNullOrEmpty(format) && value is IFormattable formattable)
					return formattable.ToString(format, CultureInfo.CurrentCulture);
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			};
		}

		/// <summary>
		/// A text or a "@string/name" resource that the table looks up.
		/// </summary>
		public string Header { get; set; }

		/// <summary>
		/// The row property the column shows; a custom row layout binds the view tagged with this name.
		/// </summary>
		public string PropertyName { get; set; }

		/// <summary>
		/// The text of the column's cell for a row.
		/// </summary>
		public Func<T, string> Predicate { get; set; }

		public ReportColumnDataType DataType { get; set; }

		public ReportColumnFooterFunction? ColumnFooterFunction { get; set; }

		/// <summary>
		/// The width in dp; null leaves the table's default width, or the weight when one is set.
		/// </summary>
		public int? ColumnWidth { get; set; }

		public float? ColumnWeight { get; set; }

		public ReportColumnAlignment? Alignment { get; set; }
	}
}
