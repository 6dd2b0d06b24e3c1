using System;
using System.Collections.Generic;

namespace ZenviRo.Droid.Library.Diagnostics.UnexpectedResults
{
	public partial class CyrivexDbObject
	{
		readonly List<string> errors = new List<string>();

		/// <summary>A record that could not be stored, with what was wrong with it.</summary>
		public CyrivexDbObject(IEnumerable<string> errors)
		{
			this.errors.AddRange(errors);
		}

		public string GetErrorText() => string.Join(Environment.NewLine, errors);
	}
}
