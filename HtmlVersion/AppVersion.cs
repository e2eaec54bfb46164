/*
 * Holds one application's published version, taken from a meta tag on the vendor page, alongside
 * the version installed locally, and reports whether the installed one is older. The string
 * constructor passes the tag to fromMetaString, which fills name, version, DownloadSize, verFile
 * and fileList through getArgument and parseFileList. readInstallVersion then reads the file named
 * by verFile to set install, and isOutOfDate compares both strings through versionNumber. ToString and
 * FromString write and read the object as a text line using the same field names.
 */
using System;
using System.Collections.Generic;

namespace HtmlVersion {
	/// <summary>
	/// Summary description for AppVersion.
	/// </summary>
	public class AppVersion :AppObj {
		public string name;
		public string version;
		public string verFile;
		public List<string> fileList;
		public string install;
		public long DownloadSize;
		/// <summary>
		/// Computed on every read by vercheck; assigning a value has no effect.
		/// </summary>
		public bool isOutOfDate {
			get { return vercheck(); }
			set { }
		}
		/// <summary>
		/// Numeric form of the published version only; the empty setter ignores assigned values.
		/// </summary>
		public long Version {
			get { return versionNumber(this.version); }
			set { }
		}
		/// <summary>
		/// Constructor, creates and intializes an AppVersion object
		/// </summary>
		public AppVersion() {
			fileList = new List<string>();
			name = "";
			version = "";
			verFile = "";
			install = "";
			DownloadSize = 0;
		}
	 	/// <summary>
		/// Contructor, creates and intializes an AppVersion object and sets its
		/// fields to values parsed from the input string argument
		/// </summary>
		/// <param name="metadata"></param>
		public AppVersion(string metadata) {
			this.fileList = new List<string>();
			this.name = "";
			this.version = "";
			this.verFile = "";
			this.install = "";
			this.DownloadSize = 0;
			fromMetaString(metadata);
		}
		/// <summary>
		/// Conctructor, makes a new copy of an AppVersion copy its DATA
		/// </summary>
		/// <param name="av"></param>
		public AppVersion(AppVersion av) {
			// The copy gets its own list holding the same strings, so adding or removing entries
			// on one object leaves the other's list unchanged.
			this.fileList = new List<string>();
			this.name = av.name;
			this.version = av.version;
			this.verFile = av.verFile;
			this.install = av.install;
			this.DownloadSize = av.DownloadSize;
			foreach (string fil in av.fileList) {
				this.fileList.Add(fil);
			}
		}
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			string filestr="";
			string str = "AppVersion{name='" + name + "' version='" + version + "' size='" + DownloadSize.ToString() + "' verfile='" + verFile
				+ "' install='" + install;
			// Joins only non-empty entries with commas, so a list of "a.dll", "" and "b.exe" gives
			// "a.dll,b.exe".
			for (int i=0; i<fileList.Count; i++) {
				if (filestr.Length < 1) {
					if (fileList[i].Length > 0) {
						filestr = fileList[i];
					}
				} else if (fileList[i].Length > 0) {
					filestr += ","+fileList[i];
				}
			}
			// The filelist attribute is left out entirely when no entry is non-empty.
			if (filestr.Length > 0) {
				str += "' filelist='" + filestr;
			}
			str += "' }";
			return str;
		}
		/// <summary>
		/// Parses the input string argument assuming a defaut format of fields, setting
		/// internal field values accordingly.
		/// </summary>
		/// <param name="str"></param>
		public void FromString(string str) {
			string filstr="";
			string sizstr="";
			// The prefix test ignores case; a string without it leaves every field as it was.
			if (str.Length>11 && str.Substring(0,11).ToLower() == "appversion{") {
				this.name = getArgument(str, "name");
				this.version = getArgument(str, "version");
				sizstr = getArgument(str, "size");
				this.verFile = getArgument(str, "verfile");
				this.install = getArgument(str, "install");
				filstr = getArgument(str, "filelist");
				// parseFileList appends to fileList and does not clear earlier entries.
				parseFileList(filstr);
				// DownloadSize keeps its previous value when the text has no size attribute.
				if (sizstr.Length > 0) {
					this.DownloadSize = getInteger64(sizstr);
				}
			}
		}

		/// <summary>
		/// Reads the version file named by verFile, located in the application
		/// directory specified in the argument string, and sets the installed
		/// version to the version it describes.
		/// </summary>
		/// <param name="appdir"></param>
		/// <returns></returns>
		public bool readInstallVersion(string appdir) {
			AppInstall ainst;
			System.IO.FileInfo patchfil;
			bool fnd = false;
			// Without a directory or a verFile name nothing is read and the method returns false.
			if (appdir != null && appdir.Length>0 && this.verFile.Length>0) {
				try {
					// Adds a separator only when the directory lacks one, so "C:\App" and
					// "C:\App\" give the same path.
					if (appdir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) {
						patchfil = new System.IO.FileInfo(appdir+this.verFile);
					} else {
						patchfil = new System.IO.FileInfo(appdir+System.IO.Path.DirectorySeparatorChar+this.verFile);
					}
					ainst = new AppInstall(patchfil.FullName);
					install = ainst.versionString;
					fnd = true;
				} catch {
				}
			}
			return fnd;
		}
		private void fromMetaString(string metadata) {
			if (metadata.Length>5 && metadata.Substring(0,5).ToLower() == "<meta") {
				string ustr;
				int i, j;
				if ((i = metadata.IndexOf("property='appvers'")) >= 0) {
					if ((j = metadata.IndexOf("/>")) > 0) {
						// The slice starts at the property attribute and stops before the first
						// "/>" in the tag, so the name and version attributes must come after
						// property='appvers'.
						ustr = metadata.Substring(i, j-i);
						this.name = getArgument(ustr, "name");
						this.version = getArgument(ustr, "version");
						this.DownloadSize = getInteger64(getArgument(ustr, "size"));
						this.verFile = getArgument(ustr, "verfile");
						string filstr = getArgument(ustr, "filelist");
						parseFileList(filstr);
					}
				}
			}
		}
		private void parseFileList(string filstr) {
			int i, j;
			try {
				// A trailing comma is added so the last entry also ends at a comma. For
				// "a.dll,,b.exe" the loop takes "a.dll" and "b.exe" and skips the empty gap. An
				// empty input becomes ",", which the length test skips, so nothing is added.
				string dirstr = filstr.EndsWith(",")? filstr : filstr+",";
				if (dirstr.Length > 1) {
					for (i=0; i<dirstr.Length && ((j = dirstr.IndexOf(",", i))>=0); i = j+1) {
						if (j > i) {
							this.fileList.Add(dirstr.Substring(i, j-i));
						}
					}
				}
			} catch {
			}
		}
		private bool vercheck() {
			long	newAppVersNum = 0,
					oldAppVersNum = 0;
			// If either string is empty, both numbers stay 0 and the result is false.
			if (this.version.Length > 0 && this.install.Length > 0) {
				newAppVersNum = versionNumber(this.version);
				oldAppVersNum = versionNumber(this.install);
			}
			return (newAppVersNum > oldAppVersNum);
		}
	}
}
