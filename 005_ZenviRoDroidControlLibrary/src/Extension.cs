using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Views.InputMethods;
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

	/// <summary>
	/// Search filter: the text contains the pattern, ignoring case. An empty pattern matches everything,
	/// a null text nothing.
	/// </summary>
	public static bool Like(this string value, string pattern)
	{
		if (string.IsNullOrEmpty(pattern))
			return true;

		return value != null && value.IndexOf(pattern, StringComparison.CurrentCultureIgnoreCase) >= 0;
	}

	public static bool IsNullOrEmpty(this string value)
	{
		return string.IsNullOrEmpty(value);
	}

	public static bool IsNullOrEmpty<T>(this IEnumerable<T> values)
	{
		return values == null || !values.GetEnumerator().MoveNext();
	}

	/// <summary>
	/// A copy of the object with the same member values (lists and referenced objects are shared).
	/// </summary>
	public static T GetCopy<T>(this T value) where T : class
	{
		if (value == null)
			return null;

		return (T)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
	}

	public static void HideKeyboard(this View view)
	{
		var inputMethodManager = (InputMethodManager)view.Context.GetSystemService(Context.InputMethodService);
		inputMethodManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
	}

	public static void HideKeyboard(this Activity activity)
	{
		var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
		inputMethodManager.HideSoftInputFromWindow((activity.CurrentFocus ?? new View(activity)).WindowToken, HideSoftInputFlags.None);
	}

	public static void HideKeyboard(this Android.Support.V4.App.Fragment fragment)
	{
		if (fragment.View != null)
			fragment.View.HideKeyboard();
	}

	// The ControlUtils dialogs and toasts called on a context; ControlUtils keeps them plain static
	// because files importing it with "using static" call them unqualified.
	public static void ConfirmShow(this Context context, int messageResourceId, Action YesClicked)
	{
		ZenviRo.Droid.ControlLibrary.ControlUtils.ConfirmShow(context, messageResourceId, YesClicked);
	}

	public static void NotificationShow(this Context context, string message, int titleResourceId)
	{
		ZenviRo.Droid.ControlLibrary.ControlUtils.NotificationShow(context, message, titleResourceId);
	}

	public static void ShowToast(this Context context, string text)
	{
		ZenviRo.Droid.ControlLibrary.ControlUtils.ShowToast(context, text);
	}

	public static void ShowToast(this Context context, int stringResourceId, ToastLength toastLength)
	{
		ZenviRo.Droid.ControlLibrary.ControlUtils.ShowToast(context, stringResourceId, toastLength);
	}

	public static void HideKeyboard(this Context context, IBinder windowToken)
	{
		var inputMethodManager = (InputMethodManager)context.GetSystemService(Context.InputMethodService);
		inputMethodManager.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
	}

	public static void ShowKeyboard(this Activity activity)
	{
		var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
		inputMethodManager.ShowSoftInput(activity.CurrentFocus ?? new View(activity), ShowFlags.Implicit);
	}

	/// <summary>
	/// Cuts the text back to maxLength characters, leaving the cursor at its end; shorter text stays.
	/// </summary>
	public static void MaxCharValidation(this EditText editText, int maxLength)
	{
		if (editText.Text?.Length > maxLength)
		{
			editText.Text = editText.Text.Substring(0, maxLength);
			editText.SetSelection(maxLength);
		}
	}

	/// <summary>
	/// The number in the box, "." or "," as its decimal separator; null when the box holds no number.
	/// </summary>
	public static decimal? ReadDecimal(this EditText editText)
	{
		return decimal.TryParse(editText.Text?.Trim().Replace(".", ","), NumberStyles.Number, ZenviRo.Droid.ControlLibrary.ControlUtils.ApplicationDefaultNumberFormatter, out decimal value) ? value : (decimal?)null;
	}

	/// <summary>Runs the work on the activity's UI thread.</summary>
	public static void InvokeWithinThread(this Activity activity, Action action)
	{
		activity.RunOnUiThread(action);
	}

	/// <summary>Queues the work on a pool thread, off the UI thread; its argument is the queued state (null).</summary>
	public static void InvoikeInQueue(this Activity activity, WaitCallback callBack)
	{
		ThreadPool.QueueUserWorkItem(callBack);
	}

	/// <summary>
	/// Shows a hidden view and hides a shown one; the arrow beside it turns to point the new way.
	/// </summary>
	public static void CollapseOrExpandView(this View view, ImageView arrow)
	{
		bool expand = view.Visibility != ViewStates.Visible;
		view.Visibility = expand ? ViewStates.Visible : ViewStates.Gone;

		if (arrow != null)
			arrow.Rotation = expand ? 180 : 0;
	}

	/// <summary>Tints the drawable with the colour and gives it back.</summary>
	public static Drawable ApplyTintColor(this Drawable drawable, Color color)
	{
		drawable.SetColorFilter(color, PorterDuff.Mode.SrcAtop);
		return drawable;
	}

	public static Bitmap ToBitmap(this Drawable drawable)
	{
		if (drawable is BitmapDrawable bitmapDrawable && bitmapDrawable.Bitmap != null)
			return bitmapDrawable.Bitmap;

		int width = drawable.IntrinsicWidth > 0 ? drawable.IntrinsicWidth : 1;
		int height = drawable.IntrinsicHeight > 0 ? drawable.IntrinsicHeight : 1;
		Bitmap bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
		var canvas = new Canvas(bitmap);
		drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
		drawable.Draw(canvas);
		return bitmap;
	}

	/// <summary>
	/// The photo file decoded at about the given size: sampled down to fit it keeping its shape, or, with
	/// exactSize, scaled to it.
	/// </summary>
	public static Bitmap LoadAndResizeBitmap(string fileName, int width, int height, bool exactSize)
	{
		var options = new BitmapFactory.Options { InJustDecodeBounds = true };
		BitmapFactory.DecodeFile(fileName, options);

		int inSampleSize = 1;
		if (options.OutHeight > height || options.OutWidth > width)
			inSampleSize = Math.Max(1, Math.Min(options.OutWidth / Math.Max(width, 1), options.OutHeight / Math.Max(height, 1)));

		options.InSampleSize = inSampleSize;
		options.InJustDecodeBounds = false;
		Bitmap bitmap = BitmapFactory.DecodeFile(fileName, options);

		return exactSize && bitmap != null ? Bitmap.CreateScaledBitmap(bitmap, width, height, true) : bitmap;
	}

	public static void LoadImageFromFileSystemWithGlide(this ImageView imageView, string path)
	{
		imageView.SetImageBitmap(string.IsNullOrEmpty(path) || !System.IO.File.Exists(path) ? null : ZenviRo.Droid.ControlLibrary.ControlUtils.DecodeFileAndResizeIfBigger(path));
	}

	/// <summary>The size in pixels of the given density-independent pixels on the context's screen.</summary>
	public static int ConvertToDp(this int dp, Context context)
	{
		return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, context.Resources.DisplayMetrics);
	}

	/// <summary>The local time of the fix; null when the fix has no time.</summary>
	public static DateTime? GetDateTime(this Location location)
	{
		return location.Time == 0 ? (DateTime?)null : DateTimeOffset.FromUnixTimeMilliseconds(location.Time).LocalDateTime;
	}

	public static Java.Lang.ICharSequence ToJavaString(this string value)
	{
		return new Java.Lang.String(value);
	}

	public enum TrimMode
	{
		None,
		Left,
		Right
	}
}
