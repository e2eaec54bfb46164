/*
 * Records one run of the update check as the time it ran and any error text. A new object takes
 * the current time. daysAge counts the whole days from that time to the start of today. ToString
 * and FromString write and read the record as a text line.
 */
using System;

namespace HtmlVersion {
	/// <summary>
	/// Summary description for LogRun.
	/// </summary>
	public class LogRun :AppObj {
		public DateTime checkDate;
		public string error;
		public int daysAge {
			get { return ageInDays(); }
			set { }
		}

		/// <summary>
		/// Constructor, creates and initializes and empty LogRun object
		/// </summary>
		public LogRun() {
			this.checkDate = DateTime.Now;
			this.error = "";
		}
		/// <summary>
		/// Constructor, creates and initailzes a LogRun object and copies the
		/// data values from the input argumenet
		/// </summary>
		/// <param name="r"></param>
		public LogRun(LogRun r) {
			// The copy keeps only whole seconds, so fractions of a second are dropped.
			this.checkDate = new DateTime(r.checkDate.Year, r.checkDate.Month, r.checkDate.Day, r.checkDate.Hour, r.checkDate.Minute, r.checkDate.Second);
			this.error = r.error;
		}
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			// replaces single quotes in string to prevent parsing error on re-read
			string err = this.error.Replace('\'', '[');
			string str = "LogRun{"+dateString(checkDate)+" error='" + err +"'}";
			return str;
		}
		/// <summary>
		/// Parses contents of input string argument, assumes a default string format,
		/// and sets internal date and error field values accordingly.
		/// </summary>
		/// <param name="str"></param>
		public void FromString(string str) {
			// Only a string starting with "logrun{" in any case is read; any other string leaves
			// the date and error unchanged.
			if (str.Length>7 && str.Substring(0,7).ToLower() == "logrun{") {
				checkDate = getDate(str);
				error = getArgument(str, "error");
			}
		}
		private int ageInDays() {
			DateTime today = DateTime.Today;
			// Measured from midnight today, so a run at 18:00 yesterday is 0.25 days old and
			// truncates to 0.
			TimeSpan difdat = today.Subtract(checkDate);
			return (int)difdat.TotalDays;
		}
	}
}
