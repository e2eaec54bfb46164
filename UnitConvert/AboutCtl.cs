/*
 * Builds a fixed panel of two auto-sized labels on a dark gray background. It has no behavior of
 * its own, and the tab strip shows it under the About tab.
 */
namespace UnitConvert {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The About panel: the program's name and its version, in TabCtl's colors.
	/// </summary>
	public class AboutCtl: UserControl {
		private Label nameLabel;
		private Label versionLabel;

		public AboutCtl() {
			this.BackColor = Color.FromArgb(83,83,83);
			this.ForeColor = Color.WhiteSmoke;
			this.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Size = new Size(500, 233);

			nameLabel = new Label();
			nameLabel.AutoSize = true;
			nameLabel.Font = new Font("Calibri", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			nameLabel.Location = new Point(21, 28);
			nameLabel.Text = "UnitConvert";
			this.Controls.Add(nameLabel);

			versionLabel = new Label();
			versionLabel.AutoSize = true;
			versionLabel.Location = new Point(24, 72);
			versionLabel.Text = "Version " + typeof(AboutCtl).Assembly.GetName().Version.ToString(3);
			this.Controls.Add(versionLabel);
		}
	}
}
