using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Helpers on framework types. In the global namespace, as the app's files call them whatever
/// namespaces they import.
/// </summary>
public static class LibraryExtensions
{
	/// <summary>
	/// The text as a T, or null when it is empty or not a T.
	/// </summary>
	public static T? ToNullable<T>(this string value) where T : struct
	{
		if (string.IsNullOrWhiteSpace(value))
			return null;

		try
		{
			return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
		}
		catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex.InnerException is FormatException || ex.InnerException is OverflowException)
		{
			return null;
		}
	}

	/// <summary>
	/// Replaces the list's items with the given ones; with addEmptyItem, an empty (default) item
	/// comes first.
	/// </summary>
	public static void ReplaceAllExistingItems<T>(this List<T> list, IEnumerable<T> items, bool addEmptyItem = false)
	{
		list.Clear();
		if (addEmptyItem)
			list.Add(default(T));
		if (items != null)
			list.AddRange(items);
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
}
