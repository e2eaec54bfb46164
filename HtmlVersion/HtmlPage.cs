/*
 * A web page read for an application installed in appDir. getPage returns the page text, or ""
 * when the page cannot be had.
 */
using System;
using System.IO;
using System.Net;

namespace HtmlVersion {
	public class HtmlPage : AppObj {
		public DirectoryInfo appDir;

		public HtmlPage(string appdir) {
			appDir = new DirectoryInfo(appdir);
		}

		public string getPage(string url) {
			try {
				using (WebClient client = new WebClient()) {
					return client.DownloadString(url);
				}
			} catch {
				return "";
			}
		}
	}
}
