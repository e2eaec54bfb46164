/*
 * Base of the version-page objects: the text helpers that AppVersion, LogCheck and LogRun use to
 * write their fields as name='value' pairs and read them back, and the conversion of a dotted
 * version string to a number that orders versions correctly.
 */
using System;
using System.Globalization;

namespace HtmlVersion {
	public class AppObj {
		private const string dateFormat = "yyyy-MM-dd HH:mm:ss";

		/// <summary>
		/// Returns the value of name='value' in text, or "" when the name is absent or the value
		/// has no closing quote.
		/// </summary>
		protected string getArgument(string text, string name) {
			string key = name + "='";
			int i = text.IndexOf(key);
			if (i < 0)
				return "";
			i += key.Length;
			int j = text.IndexOf("'", i);
			return (j < i) ? "" : text.Substring(i, j - i);
		}

		/// <summary>
		/// Unparsable text gives 0.
		/// </summary>
		protected long getInteger64(string str) {
			long val;
			return long.TryParse(str.Trim(), out val) ? val : 0;
		}

		/// <summary>
		/// Takes up to four dotted parts, each given four decimal places, so 2.10.3 is
		/// 2 0010 0003 0000 and orders after 2.9.9. A part that does not parse counts as 0.
		/// </summary>
		protected long versionNumber(string verstr) {
			long num = 0;
			string[] parts = verstr.Split('.');
			for (int i = 0; i < 4; i++) {
				num *= 10000;
				if (i < parts.Length)
					num += getInteger64(parts[i]) % 10000;
			}
			return num;
		}

		/// <summary>
		/// The date as the date='…' pair that ToString writes, to the second.
		/// </summary>
		protected string dateString(DateTime dt) {
			return "date='" + dt.ToString(dateFormat, CultureInfo.InvariantCulture) + "'";
		}

		/// <summary>
		/// Reads the date='…' pair from text; a missing or bad date gives 1970-01-01.
		/// </summary>
		protected DateTime getDate(string text) {
			DateTime dt;
			if (!DateTime.TryParseExact(getArgument(text, "date"), dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
				dt = new DateTime(1970, 1, 1, 0, 0, 0);
			return dt;
		}
	}
}
