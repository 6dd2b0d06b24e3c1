using System;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

public static class Extension
{
	public static void DisposeDialog(this Dialog dialog)
	{
		if (dialog != null)
		{
			dialog.Dismiss();
			dialog.Dispose();
			dialog = null;
		}
	}

	static void SelectAll(this Android.Widget.EditText edtTextBox)
	{
		if (edtTextBox?.Text.Length > 0)
		{
			edtTextBox.SetSelection(0, edtTextBox.Text.Length);
		}
	}

	/// <summary>
	/// A null value is stored as long.MinValue, so a real long.MinValue reads back as null.
	/// </summary>
	public static Intent PutExtra(this Intent intent, string key, long? value)
	{
		return intent.PutExtra(key, value.GetValueOrDefault(long.MinValue));
	}

	public static long? GetLongNullableExtra(this Intent intent, string key) { return intent.GetLongNullableExtra(key, null); }
	/// <summary>
	/// Returns defaultValue when the key is absent or holds long.MinValue, the sentinel written for
	/// null.
	/// </summary>
	public static long? GetLongNullableExtra(this Intent intent, string key, long? defaultValue)
	{
		var result = intent.GetLongExtra(key, long.MinValue);

		return result == long.MinValue ? defaultValue : result;
	}

	/// <summary>
	/// A null value is stored as int.MinValue, so a real int.MinValue reads back as null.
	/// </summary>
	public static Intent PutExtra(this Intent intent, string key, int? value)
	{
		return intent.PutExtra(key, value.GetValueOrDefault(int.MinValue));
	}

	public static int? GetIntNullableExtra(this Intent intent, string key) { return intent.GetIntNullableExtra(key, null); }
	public static int? GetIntNullableExtra(this Intent intent, string key, int? defaultValue)
	{
		var result = intent.GetIntExtra(key, int.MinValue);

		return result == int.MinValue ? defaultValue : result;
	}

	/// <summary>
	/// A null value is stored as 0 ticks, the same as default(DateTime), so DateTime.MinValue also
	/// reads back as null.
	/// </summary>
	public static Intent PutExtra(this Intent intent, string key, DateTime? value)
	{
		return intent.PutExtra(key, value.GetValueOrDefault().Ticks);
	}

	public static DateTime? GetDateTimeNullableExtra(this Intent intent, string key) { return intent.GetDateTimeNullableExtra(key, null); }
	/// <summary>
	/// Zero ticks means absent or null; any other value is rebuilt as a DateTime with its Kind
	/// unspecified.
	/// </summary>
	public static DateTime? GetDateTimeNullableExtra(this Intent intent, string key, DateTime? defaultValue)
	{
		var result = intent.GetLongExtra(key, 0);

		return result == 0 ? defaultValue : new DateTime(result);
	}

	public static string TrimIf(this string value, int maxLength)
	{
		return TrimIf(value, maxLength, TrimMode.Left);
	}

	/// <summary>
	/// Returns empty for a negative maxLength or a null or empty value. Left keeps the first
	/// maxLength characters and Right the last: "abcdef" with 3 gives "abc" or "def". None throws,
	/// but only when the string is longer than maxLength.
	/// </summary>
	public static string TrimIf(this string value, int maxLength, TrimMode trimMode)
	{
		if (maxLength < 0)
			return string.Empty;

		if (string.IsNullOrEmpty(value))
			return string.Empty;

		if (value.Length <= maxLength)
			return value;

		switch (trimMode)
		{
			case TrimMode.Right:
				return value.Substring(value.Length - maxLength);
			case TrimMode.Left:
				return value.Substring(0, maxLength);
			default:
				throw new ArgumentException("trimMode must be defined", "trimMode");
		}
	}

	public enum TrimMode
	{
		None,
		Left,
		Right
	}
}
