/*
 * Downloads the vendor's version page as soon as it is constructed and turns each appvers meta tag
 * into an AppVersion in Items. When no address is given, a built-in default is used. getVersions
 * walks the page text tag by tag and passes each complete tag to the AppVersion string
 * constructor. The copy constructor fills the new object from an existing one and does not
 * download the page again.
 */
using System;
using System.Collections.Generic;

namespace HtmlVersion {
	/// <summary>
	/// Summary description for NorverelVersions.
	/// </summary>
	public class NorverelVersions :HtmlPage {
		public List<AppVersion> Items;
		public string url;

		/// <summary>
		/// Constructor, creates and initializes a NorverelVersions object, downloads
		/// web page and populates Items collection with parsed information in page
		/// located at 'url'.
		/// </summary>
		/// <param name="appdir"></param>
		/// <param name="urloc"></param>
		public NorverelVersions(string appdir, string urloc) : base(appdir) {
			this.Items = new List<AppVersion>();
			if (urloc != null && urloc.Length>0)
				this.url = urloc;
			else
				this.url = "http://www.updates.example/appvers.html";
			this.getVersions();
		}
		/// <summary>
		/// Constructor, creates and initalizes a NorverelVersions object and copies
		/// its filed from the input argument.
		/// </summary>
		/// <param name="knvers"></param>
		public NorverelVersions(NorverelVersions knvers) : base(knvers.appDir.FullName) {
			this.Items = new List<AppVersion>();
			this.url = knvers.url;
			for (int i=0; i<knvers.Items.Count; i++) {
				// Adds the same AppVersion objects, so changes to an item are seen through both
				// collections.
				this.Items.Add(knvers.Items[i]);
			}
		}
		/// <summary>
		/// Downloads page located at 'url' field, and populates Items collection with
		/// parsed information regarding various application versions.
		/// </summary>
		/// <returns></returns>
		public int getVersions() {
			string pg;
			int cnt = 0;
			int i=0;
			int j;
			// The match below needs single quotes exactly as in property='appvers'.
			pg = this.getPage(url);
			if (pg.Length>0) {
				while (i<pg.Length) {
					i = pg.IndexOf("<meta property='appvers'", i);
					if (i<0)
						break;
					// No "/>" after the tag gives -1, which ends the scan.
					j = pg.IndexOf("/>", i);
					if (j<=i)
						break;
					// The length j-i+2 includes the closing "/>". A tag at 100 that closes at 180
					// yields characters 100 to 181, and the search resumes at 182.
					AppVersion cpa = new AppVersion(pg.Substring(i, (j-i+2)));
					this.Items.Add(cpa);
					cnt++;
					i = j+2;
				}
			}
			// Counts only tags found in this call; the items are added to any already in the list.
			return cnt;
		}
	}
}
