// Stand-in for Facebook (Facebook.Unity, Facebook.MiniJSON). The Graph API is served from JSON files
// under the folder that FB_GRAPH_DIR names: a query's path, with ".json" added.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Facebook.Unity {

	public interface IResult {
		string Error { get; }
		bool Cancelled { get; }
		string RawResult { get; }
	}

	public enum HttpMethod { GET }

	public static class FB {
		class Result : IResult {
			public string Error { get; set; }
			public bool Cancelled { get; set; }
			public string RawResult { get; set; }
		}

		static int requestCount;

		public static bool IsLoggedIn { get; private set; }

		public static void Init () {}

		public static void LogInWithReadPermissions (IEnumerable<string> permissions, Action<IResult> callback)
		{
			// Login succeeds at once and always, with no dialog and no permission check, unlike
			// the SDK, where the user can cancel or refuse.
			IsLoggedIn = true;
			callback (new Result ());
		}

		public static void API (string query, HttpMethod method, Action<IResult> callback)
		{
			string path = Path.Combine (Environment.GetEnvironmentVariable ("FB_GRAPH_DIR") ?? "", query.TrimStart ('/') + ".json");
			callback (File.Exists (path) ? new Result { RawResult = File.ReadAllText (path) } : new Result { Error = "no such Graph path: " + query });
		}

		public static void AppRequest (string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds,
			int? maxRecipients, string data, string title, Action<IResult> callback)
		{
			if (!to.Any ()) {
				callback (new Result { Cancelled = true });
				return;
			}
			Console.WriteLine ("app request \"" + title + "\" sent to " + string.Join (", ", to));
			var sent = new Dictionary<string, object> { ["request"] = (++requestCount).ToString (), ["to"] = to };
			callback (new Result { RawResult = JsonSerializer.Serialize (sent) });
		}
	}
}

namespace Facebook.MiniJSON {

	public static class Json {
		// Objects become Dictionary<string, object> and arrays List<object>.
		public static object Deserialize (string json)
		{
			using (JsonDocument document = JsonDocument.Parse (json))
				return Convert (document.RootElement);
		}

		static object Convert (JsonElement element)
		{
			switch (element.ValueKind) {
			case JsonValueKind.Object:
				return element.EnumerateObject ().ToDictionary (p => p.Name, p => Convert (p.Value));
			case JsonValueKind.Array:
				return element.EnumerateArray ().Select (Convert).ToList ();
			case JsonValueKind.String:
				return element.GetString ();
			case JsonValueKind.Number:
				return element.TryGetInt64 (out long number) ? number : (object)element.GetDouble ();
			case JsonValueKind.True:
			case JsonValueKind.False:
				return element.GetBoolean ();
			default:
				return null;
			}
		}
	}
}
