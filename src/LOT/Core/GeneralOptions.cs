using System.Collections.Generic;

namespace LOT.Core {

	public class GeneralOptions {

		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		/// <summary>
		/// Takes keys and values in turn: key, value, key, value, ...
		/// </summary>
		public static GeneralOptions Create (params object[] keysAndValues)
		{
			GeneralOptions options = new GeneralOptions ();
			for (int i = 0; i < keysAndValues.Length; i += 2) {
				options.values [(string)keysAndValues [i]] = keysAndValues [i + 1];
			}
			return options;
		}

		public T Get<T> (string key)
		{
			return (T)values [key];
		}
	}
}
