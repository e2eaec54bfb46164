/*
 * The installed copy of an application file: versionString is the file version read from it.
 * A missing file throws, which readInstallVersion catches.
 */
using System;
using System.Diagnostics;

namespace HtmlVersion {
	public class AppInstall : AppObj {
		public string versionString;

		public AppInstall(string path) {
			versionString = FileVersionInfo.GetVersionInfo(path).FileVersion ?? "";
		}
	}
}
