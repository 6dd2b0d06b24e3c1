using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using Newtonsoft.Json;

/// <summary>
/// Helpers on framework types. In the global namespace, as the app's files call them whatever
/// namespaces they import.
/// </summary>
public static class LibraryExtensions
{
	/// <summary>
	/// The text as a T (read in the culture given, else the current one, as the app shows its numbers),
	/// or null when it is empty or not a T.
	/// </summary>
	public static T? ToNullable<T>(this string value, CultureInfo culture = null) where T : struct
	{
		if (string.IsNullOrWhiteSpace(value))
			return null;

		try
		{
			return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, culture ?? CultureInfo.CurrentCulture, value);
		}
		catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex.InnerException is FormatException || ex.InnerException is OverflowException)
		{
			return null;
		}
	}

	/// <summary>
	/// The value's text as a T, or null when it is null, empty or not a T.
	/// </summary>
	public static T? ToNullable<T>(this object value) where T : struct => value?.ToString().ToNullable<T>();

	/// <summary>
	/// Replaces the list's items with the given ones; with addNull, an empty (default) item
	/// comes first.
	/// </summary>
	public static void ReplaceAllExistingItems<T>(this List<T> list, IEnumerable<T> items, bool addNull = false)
	{
		list.Clear();
		if (addNull)
			list.Add(default(T));
		if (items != null)
			list.AddRange(items);
	}

	/// <summary>
	/// Copies the entries into the dictionary; an entry whose key is there already replaces its value.
	/// </summary>
	public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEnumerable<KeyValuePair<TKey, TValue>> items)
	{
		foreach (var item in items)
			dictionary[item.Key] = item.Value;
	}

	public static string XmlSerialize<T>(this T value)
	{
		using (var writer = new StringWriter())
		{
			new XmlSerializer(typeof(T)).Serialize(writer, value);
			return writer.ToString();
		}
	}

	/// <summary>
	/// The object the XML text holds; empty text gives the type's default.
	/// </summary>
	public static T XmlDeserialize<T>(this string xml)
	{
		if (string.IsNullOrEmpty(xml))
			return default(T);

		using (var reader = new StringReader(xml))
			return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
	}

	public static string ToJsonString(this object value) => JsonConvert.SerializeObject(value);

	/// <summary>
	/// A fingerprint of the object's values (the MD5 of its JSON): equal values give equal hashes.
	/// </summary>
	public static string ComputeHash(this object value) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(value.ToJsonString())));

	public static T FromJsonString<T>(this string json) => string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);

	public static bool In<T>(this T value, params T[] values) => values.Contains(value);

	/// <summary>
	/// The enum member of the value (its number or its name).
	/// </summary>
	public static T ObjectToEnum<T>(this object value) where T : struct, Enum =>
		value is string name ? (T)Enum.Parse(typeof(T), name, true) : (T)Enum.ToObject(typeof(T), Convert.ToInt64(value, CultureInfo.InvariantCulture));

	public static short ToInt16(this object value) => Convert.ToInt16(value, CultureInfo.InvariantCulture);

	public static int ToInt32(this object value) => Convert.ToInt32(value, CultureInfo.InvariantCulture);

	public static long ToInt64(this object value) => Convert.ToInt64(value, CultureInfo.InvariantCulture);

	/// <summary>
	/// The number the text holds in the given format; an empty text is 0.
	/// </summary>
	public static decimal ToDecimal(this string value, IFormatProvider format) =>
		string.IsNullOrWhiteSpace(value) ? 0 : decimal.Parse(value, NumberStyles.Number, format);

	/// <summary>
	/// A flag stored as a number (0/1), a bool or a text; null is false.
	/// </summary>
	public static bool ToBoolean(this object value)
	{
		switch (value)
		{
			case null: return false;
			case bool b: return b;
			case string s: return s == "1" || s.Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
			default: return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
		}
	}

	/// <summary>
	/// The column's value as a T; a null value gives T's default.
	/// </summary>
	public static T GetValue<T>(this IDataReader reader, string column)
	{
		object value = ZenviRo.Droid.Library.ORM.DbMapper.FromDb(reader[column], typeof(T));
		return value == null ? default(T) : (T)value;
	}

	public static string GetValue(this IDataReader reader, string column) => reader.GetValue<string>(column);

	public static DateTime StartOfWeek(this DateTime date, DayOfWeek startOfWeek) => date.Date.AddDays(-(((int)date.DayOfWeek - (int)startOfWeek + 7) % 7));

	/// <summary>
	/// The week of the month the day falls in, weeks starting on startOfWeek: 1 for the first week.
	/// </summary>
	public static int GetWeekOfMonth(this DateTime date, DayOfWeek startOfWeek)
	{
		DateTime first = new DateTime(date.Year, date.Month, 1);
		return (date.Date - first.StartOfWeek(startOfWeek)).Days / 7 + 1;
	}

	/// <summary>True when both are the same day.</summary>
	public static bool IsEqualTo(this DateTime date, DateTime other) => date.Date == other.Date;

	/// <summary>The amount with two decimals in the current culture.</summary>
	public static string DecimalToString(this decimal value) => value.ToString("N2", CultureInfo.CurrentCulture);

	/// <summary>The amount with its two decimal digits in the current culture, as DecimalToString.</summary>
	public static string ToDecimalDigit(this decimal value) => value.DecimalToString();
}
