/*
 * Sets up process-wide Json.NET defaults and turns objects or exceptions into JSON text wrapped
 * under one named property. Beholder is a lazily created singleton, and its constructor installs
 * JsonConvert.DefaultSettings, so once Instance is first read every later JsonConvert call in the
 * process uses those settings. InitLibrary forces the database singleton, fetches system info
 * synchronously, then raises LibInitCompleted. When serialization throws, the serializing methods
 * fall back to an exception-shaped JSON object, which kv helps assemble.
 */
using static System.IO.Path;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace meltenex.pep.stdlib
{
	sealed class Beholder
	{
		private static readonly Lazy<Beholder> _instance = new Lazy<Beholder>(() => new Beholder());
		internal event Action LibInitCompleted;
		internal string ContextInfo { get; }
		internal Common.AndroidContext AppContext { get; }

		internal static Beholder Instance => _instance.Value;

		internal string SysInfo { get; private set; }

		Beholder()
		{
			// Errors sent to JsonSerializationErrorHandler are marked handled, so a member that
			// fails to serialize is skipped instead of aborting the whole call.
			JsonSerializerSettings def_settings = new JsonSerializerSettings
			{
				ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
				NullValueHandling = NullValueHandling.Ignore,

				TypeNameHandling = TypeNameHandling.Auto,
				TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple,
				
				Formatting = Formatting.None,
				Error = JsonSerializationErrorHandler
			};
			def_settings.Converters.Add(new StringEnumConverter { CamelCaseText = true });
			JsonConvert.DefaultSettings = () => def_settings;
		}

		internal void InitLibrary()
		{
			Database dbObject = Database.Instance;	// force creation
			// Blocks the caller until GetSysinfo finishes, and a failure there surfaces as an
			// AggregateException from Result.
			SysInfo = Task.Run(() => StdLibMain.Instance.GetSysinfo()).Result;
			// The event is raised on another thread, so InitLibrary returns without waiting for
			// subscribers.
			Task.Run(() => LibInitCompleted?.Invoke());
		}

		internal static void Trace(Exception ex)
		{
		}
		internal static void Trace(ErrorContext ec)
		{
		}

		private bool TrySerializeSingleObject(object obj, ref JObject jobject)
		{
			bool r = true;
			try
			{
				// Wraps the object under its full type name, e.g. {"Ns.Point":{"X":1}}; on failure
				// the value becomes an error message string and false is returned.
				jobject = new JObject(new JProperty(obj.GetType().FullName, JObject.Parse(JsonConvert.SerializeObject(obj))));
			}
			catch (Exception ex)
			{
				r = false;
				jobject = new JObject(new JProperty(obj.GetType().FullName, $"All serialization tryouts have been completely failed. The last known captured error message was: ({ex})"));
			}
			return r;
		}

		private void JsonSerializationErrorHandler(object sender, ErrorEventArgs args)
		{
			Trace(args.ErrorContext);
			args.ErrorContext.Handled = true;
		}

		internal string SerializeSingleObject(string objName, object obj)
		{
			try
			{
				// JRaw inserts the serialized text as-is, so objName "user" with obj giving
				// {"a":1} yields {"user":{"a":1}}, indented by ToString.
				return new JObject(new JProperty(objName, new JRaw(JsonConvert.SerializeObject(obj)))).ToString();
			}
			catch (Exception ex)
			{
				return SerializeInternalException(ex)?.ToString();
			}
		}

		internal string SerializeObjects(string rootName, params object[] objects)
		{
			// An empty argument list yields {rootName:"not_provided"} rather than an empty array.
			if (objects.Length == 0) return new JObject(new JProperty(rootName, "not_provided")).ToString();
			try
			{
				return new JObject(new JProperty(rootName, new JRaw(JsonConvert.SerializeObject(objects))))?.ToString();
			}
			catch (Exception ex)
			{
				return SerializeInternalException(ex)?.ToString();
			}
		}

		internal string SerializeObjectsLight(string rootName, params object[] objects)
		{
			return new JObject(new JProperty(rootName, "reserved_placeholder")).ToString();
		}

		private JObject SerializeInternalException(Exception exception)
		{
			string jsonBody;
			try
			{
				jsonBody = new JObject(new JProperty("internal_error", new JRaw(JsonConvert.SerializeObject(exception)))).ToString();
			}
			catch (Exception intEx)
			{
				// Builds the fallback by hand because serializing the exception itself threw; kv
				// keeps its keys sorted, so the fields come out in alphabetical order.
				kv kvExList = new kv("fatal_internal_error", intEx.Message)
							.Add("Source", exception.Source)
							.Add("HResult", exception.HResult)
							.Add("TargetSite", intEx.TargetSite)
							.Add("StackTrace", intEx.StackTrace)
							.Add("HelpLink", intEx.HelpLink)
							.Add("Data", intEx.Data);

				var sb = new StringBuilder();
				foreach (var kvItem in kvExList)
					sb.Append($"\"{kvItem.Key}\":\"{kvItem.Value}\",");

				jsonBody = "{" + sb.ToString().TrimEnd(',') + "}";
			}
			return JObject.Parse(jsonBody);
		}
	}

	internal class kv : SortedList<string, object>
	{
		public kv() { }

		public kv(string k, object v)
		{
			Add(k, v);
		}

		/// <summary>
		/// Hides SortedList.Add so that it returns this for chaining; a duplicate key still throws,
		/// as in the base Add.
		/// </summary>
		new public kv Add(string k, object v)
		{
			base.Add(k, v);
			return this;
		}
	}
}
