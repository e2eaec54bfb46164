using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using HtmlVersion;

namespace UnitConvert
{
	/// <summary>
	/// The main window: one TabCtl filling it. Size, location and maximised state come from the
	/// options file when it holds them and are written back when the window closes.
	/// </summary>
	public class Form1 : Form
	{
		/// <summary>
		/// Called by the panels when Escape is pressed; it closes the main window.
		/// </summary>
		public delegate void EscapePressedHandler();

		private TabCtl tabCtl;
		private AppOptions options;

		public Form1()
		{
			this.Text = "UnitConvert";
			this.BackColor = Color.FromArgb(83,83,83);
			this.ClientSize = new Size(465, 265);

			tabCtl = new TabCtl(new EscapePressedHandler(this.Close));
			tabCtl.Dock = DockStyle.Fill;
			this.Controls.Add(tabCtl);

			// -1 means nothing has been saved yet, so the window keeps its default size or place.
			options = new AppOptions();
			if (options.sizeWidth != -1 && options.sizeHeight != -1)
				this.Size = new Size(options.sizeWidth, options.sizeHeight);
			if (options.xPos != -1 && options.yPos != -1)
			{
				this.StartPosition = FormStartPosition.Manual;
				this.Location = new Point(options.xPos, options.yPos);
			}
			if (options.windowMax)
				this.WindowState = FormWindowState.Maximized;

			this.Shown += new EventHandler(this.Form1_Shown);
			this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
		}

		private void Form1_Shown(object sender, EventArgs e)
		{
			checkForNewVersion();
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A maximised window saves the bounds it returns to.
			Rectangle bounds = (this.WindowState == FormWindowState.Normal) ? this.Bounds : this.RestoreBounds;
			options.sizeWidth = bounds.Width;
			options.sizeHeight = bounds.Height;
			options.xPos = bounds.X;
			options.yPos = bounds.Y;
			options.windowMax = (this.WindowState == FormWindowState.Maximized);
			options.writeOptions();
		}

		/// <summary>
		/// When the check interval has passed, reads the version page and tells the user of a newer
		/// UnitConvert; the check date is then saved with the options.
		/// </summary>
		private void checkForNewVersion()
		{
			if (options.logCheck.isCheckDue)
			{
				AppVersion newer = findNewVersion(ConfigurationManager.AppSettings["versionUrl"]);
				if (newer != null)
					MessageBox.Show("UnitConvert " + newer.version + " is available, a download of "
						+ newer.DownloadSize.ToString() + " bytes.", "New Version");
				options.logCheck.checkDate = DateTime.Now;
			}
		}

		/// <summary>
		/// The UnitConvert item of the version page at url when it is newer than the installed
		/// program, else null. An empty url keeps the page's built-in address.
		/// </summary>
		public static AppVersion findNewVersion(string url)
		{
			string appdir = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
			NorverelVersions versions = new NorverelVersions(appdir, url);
			foreach (AppVersion item in versions.Items)
			{
				if (item.name == "UnitConvert" && item.readInstallVersion(appdir) && item.isOutOfDate)
					return item;
			}
			return null;
		}
	}
}
