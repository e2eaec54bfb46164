/*
 * Stores when updates were last checked and how many days should pass between checks. isCheckDue
 * compares the whole days since checkDate with checkInterval. The default 1970 date with a 7-day
 * interval makes a new object due at once. ToString and FromString write and read the date and
 * interval as a text line. NumericVersion makes the inherited version-number conversion available
 * to callers.
 */
using System;

namespace HtmlVersion {
	/// <summary>
	/// Summary description for LogCheck.
	/// </summary>
	public class LogCheck : AppObj {
		public DateTime checkDate;
		public int checkInterval;
		public bool isCheckDue {
			get { return checkDueTest(); }
			set { }
		}
		/// <summary>
		/// Constructor, creates and initalizes an empty LogCheck object
		/// </summary>
		public LogCheck() {
			checkInterval = 7;
			checkDate = new DateTime(1970,1,1,0,0,0);
		}
		/// <summary>
		/// Constructor, creates and initializes a LogCheck object and copies the
		/// data values from the input argument
		/// </summary>
		/// <param name="r"></param>
		public LogCheck(LogCheck r) {
			this.checkDate = new DateTime(r.checkDate.Year, r.checkDate.Month, r.checkDate.Day, r.checkDate.Hour, r.checkDate.Minute, r.checkDate.Second);
			this.checkInterval = r.checkInterval;
		}
		/// <summary>
		/// Contructor, creates an initalizes a LogCheck object and calls FromString to
		/// enter in a parsed data values using a default input string
		/// </summary>
		/// <param name="line"></param>
		public LogCheck(string line) {
			checkInterval = 7;
			checkDate = new DateTime(1970,1,1,0,0,0);
			FromString(line);
		}
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			string str = "LogCheck{"+dateString(checkDate)+
				" interval='" + this.checkInterval.ToString() +"' }";
			return str;
		}
		/// <summary>
		/// Parses input string argument, assuming default format, and sets internal
		/// date and interval field values
		/// </summary>
		/// <param name="str"></param>
		public void FromString(string str) {
			if (str.Length>9 && str.Substring(0,9).ToLower() == "logcheck{") {
				checkDate = getDate(str);
				string istr = getArgument(str, "interval");
				// An empty interval keeps the current value. Unparsable text makes TryParse write
				// 0, which is then replaced by 2.
				if (istr.Length>0 && (!Int32.TryParse(istr, out this.checkInterval))) {
					checkInterval = 2;
				}
			}
		}

		/// <summary>
		/// Exposes parent's method, used to compare version numbers
		/// </summary>
		/// <param name="verstr"></param>
		/// <returns></returns>
		public long NumericVersion(string verstr) {
			return versionNumber(verstr);
		}
		private bool checkDueTest() {
			TimeSpan difdat;
			DateTime today = DateTime.Today;
			// Counted from midnight today: a check 3 days ago at noon gives 2.5 days, truncated to
			// 2, which is below an interval of 7, so no check is due.
			difdat = today.Subtract(checkDate);
			if ((int)difdat.TotalDays < this.checkInterval) {
				return false;
			} else {
				return true;
			}
		}
	}
}
