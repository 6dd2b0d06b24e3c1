using System;
using System.Collections.Generic;

namespace ZenviRo.Droid.Library.Diagnostics.UnexpectedResults
{
	/// <summary>
	/// What every stored record carries about its last save: whether it is valid and, when the save
	/// was refused, the reasons. A screen that only has to report a failed save reads it through this type.
	/// </summary>
	public abstract partial class CyrivexDbObject
	{
		public List<string> Errors { get; } = new List<string>();

		public bool Valid { get; set; } = true;

		/// <summary>
		/// The reasons of the last refused save, one a line.
		/// </summary>
		public string GetErrorText() => string.Join(Environment.NewLine, Errors);
	}
}
