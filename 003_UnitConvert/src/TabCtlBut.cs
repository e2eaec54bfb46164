namespace UnitConvert {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using DalsaNor;

	/// <summary>
	/// One button of TabCtl's tab strip, 66 pixels wide so that seven sit side by side across the
	/// control. The selected tab takes the panel color, the others the darker space color.
	/// </summary>
	public class TabCtlBut: Button {
		private jVideolistGraphics comGraphics;

		public TabCtlBut(string text) {
			comGraphics = new jVideolistGraphics();
			this.Text = text;
			this.Size = new Size(0x42, 0x18);
			this.FlatStyle = FlatStyle.Flat;
			this.FlatAppearance.BorderColor = comGraphics.spaceColor;
			this.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = comGraphics.textColor;
			setSelected(false);
		}

		public void setSelected(bool selected) {
			this.BackColor = selected ? comGraphics.backColor : comGraphics.spaceColor;
		}
	}
}
