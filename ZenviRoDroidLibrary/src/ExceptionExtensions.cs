using System;
using System.Text;

/// <summary>
/// In the global namespace, as the app's files call it whatever namespaces they import.
/// </summary>
public static class ExceptionExtensions
{
	/// <summary>
	/// The message of the exception and of each inner exception, one per line.
	/// </summary>
	public static string GetDetailedMessage(this Exception exception)
	{
		var builder = new StringBuilder();
		for (Exception current = exception; current != null; current = current.InnerException)
		{
			if (builder.Length > 0)
				builder.AppendLine();
			builder.Append(current.Message);
		}
		return builder.ToString();
	}
}
