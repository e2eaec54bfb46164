namespace UnitConvert {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using DalsaNor;

	/// <summary>
	/// One button of TabCtl's tab strip, 66 pixels wide so that seven sit side by side across the
	/// control, with the text sized down to fit. The selected tab takes the panel color, the others
	/// the darker space color.
	/// </summary>
	public class TabCtlBut: Button {
		private jVideolistGraphics comGraphics;

		public TabCtlBut(string text) {
			comGraphics = new jVideolistGraphics();
			this.Text = text;
			this.Size = new Size(66, 24);
			this.FlatStyle = FlatStyle.Flat;
			this.FlatAppearance.BorderColor = comGraphics.spaceColor;
			comGraphics.minPointSize = 6.0f;
			comGraphics.maxPointSize = 9.0f;
			comGraphics.resizeText(text, new Rectangle(0, 0, this.Size.Width - 12, this.Size.Height), 1);
			this.Font = comGraphics.font;
			this.ForeColor = comGraphics.textColor;
			setSelected(false);
		}

		public void setSelected(bool selected) {
			this.BackColor = selected ? comGraphics.backColor : comGraphics.spaceColor;
		}
	}
}
