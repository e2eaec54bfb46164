/*
 * Hosts a row of seven tab buttons above one content area and shows one of three panels beneath
 * them. One ConvertCtl serves Weight, Distance, Temperature, Volume and Roman Numeral, and the
 * other two panels are a BodyMassIndexCtl and an AboutCtl. A button click calls selectTab with
 * that tab's index, which marks only that button selected and swaps the visible panel through
 * hideShowWindow. For the converter tabs, selectTab also loads the matching unit object's type
 * names into the from and to lists. The unit objects are created once and kept, so each converter
 * tab reuses the same object whenever it is chosen. Resizing lays the buttons out again and
 * stretches every panel to fill the space below them.
 */
namespace UnitConvert {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class TabCtl: UserControl {
		private IContainer components = null;
		private TabCtlBut but1;
		private TabCtlBut but2;
		private TabCtlBut but3;
		private TabCtlBut but4;
		private TabCtlBut but5;
		private TabCtlBut but6;
		private TabCtlBut but7;
		private ConvertCtl convert;
		private BodyMassIndexCtl bmiCtl;
		public AboutCtl about;
		/// <summary>
		/// Index of the tab now shown, 0 to 6. It is -1 until the constructor's first selectTab, so
		/// that call has no panel to hide.
		/// </summary>
		private int tabSel;
		private Weight weight;
		private Distance distance;
		private Temperature temperature;
		private Volume volume;
		private RomanNumeral roman;
		/// <summary>
		/// ctlY is the top of the panel area and butY the top of the button row; the constructor
		/// sets them to 24 and 0.
		/// </summary>
		private int ctlY;
		private int butY;
		private Form1.EscapePressedHandler escHandler;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// TabCtl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(83,83,83);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = Color.WhiteSmoke;
			this.Name = "TabCtl";
			this.Size = new System.Drawing.Size(465, 265);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Buttons are placed left to right, each starting where the previous one ends. The panels
		/// sit 24 pixels below the button row, at ctlY.
		/// </summary>
		public TabCtl(Form1.EscapePressedHandler ehdlr) {
			// Running x position for the next button, starting 1 pixel in from the left edge.
			int butx = 1;
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			escHandler = ehdlr;
			butY = 0;
			ctlY = butY + 24;
			but1 = new TabCtlBut("Weight");
			but2 = new TabCtlBut("Distance");
			but3 = new TabCtlBut("Temperature");
			but4 = new TabCtlBut("Volume");
			but5 = new TabCtlBut("Roman Numeral");
			but6 = new TabCtlBut("BMI");
			but7 = new TabCtlBut("About");
			about = new AboutCtl();
			convert = new ConvertCtl(escHandler);
			bmiCtl = new BodyMassIndexCtl(escHandler);
			this.Resize += new System.EventHandler(this.TabCtl_Resize);
			//
			//	but1
			//
			but1.Location = new Point(butx, butY);
			but1.TabIndex = 101;
			but1.Click += new EventHandler(but1_Click);
			Controls.Add(but1);
			butx += but1.Size.Width;
			//
			//	but 2
			//
			but2.Location = new Point(butx, butY);
			but2.TabIndex = 102;
			but2.Click += new EventHandler(but2_Click);
			Controls.Add(but2);
			butx += but2.Size.Width;
			//
			//	but 3
			//
			but3.Location = new Point(butx, butY);
			but3.TabIndex = 103;
			but3.Click += new EventHandler(but3_Click);
			Controls.Add(but3);
			butx += but3.Size.Width;
			//
			//	but 4
			//
			but4.Location = new Point(butx, butY);
			but4.TabIndex = 104;
			but4.Click += new EventHandler(but4_Click);
			Controls.Add(but4);
			butx += but4.Size.Width;
			//
			//	but 5
			//
			but5.Location = new Point(butx, butY);
			but5.TabIndex = 105;
			but5.Click += new EventHandler(but5_Click);
			Controls.Add(but5);
			butx += but5.Size.Width;
			//
			//	but 6
			//
			but6.Location = new Point(butx, butY);
			but6.TabIndex = 106;
			but6.Click += new EventHandler(but6_Click);
			Controls.Add(but6);
			butx += but6.Size.Width;
			//
			//	but 7
			//
			but7.Location = new Point(butx, butY);
			but7.TabIndex = 107;
			but7.Click += new EventHandler(but7_Click);
			Controls.Add(but7);
			//
			//	about
			//
			about.Location = new Point(0, ctlY);
			about.TabIndex = 107;
			Controls.Add(about);
			//
			// convert ctl
			//
			convert.Location = new Point(0, ctlY);
			convert.TabIndex = 0;
			Controls.Add(convert);
			//
			// bmi ctl
			//
			bmiCtl.Location = new System.Drawing.Point(0, ctlY);
			// This sets BodyMassIndexCtl's public tabIndex field, not the Control.TabIndex
			// property set for the other two panels.
			bmiCtl.tabIndex = 0;
			Controls.Add(bmiCtl);
			//
			// Win globals
			//
			tabSel = -1;
			// One unit object per converter tab, created once and reused on every visit to that
			// tab.
			weight = new Weight();
			distance = new Distance();
			temperature = new Temperature();
			volume = new Volume();
			roman = new RomanNumeral(ValueType.Decimal_numeral);
			//
			// show one and hide all
			//
			convert.Hide();
			about.Hide();
			bmiCtl.Hide();
			selectTab(0);
		}

		// *******************  Event Handlers  *******************
		private void TabCtl_Resize(object sender, EventArgs e) {
			int butx = 1;
			// Each panel fills the full width and the height below the buttons, e.g. a 465 by 265
			// control gives panels of 465 by 241.
			convert.Size = new Size(this.Size.Width, this.Size.Height - ctlY);
			about.Size = new Size(this.Size.Width, this.Size.Height - ctlY);
			bmiCtl.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - ctlY);
			but1.Location = new Point(butx, butY);
			butx += but1.Size.Width;
			but2.Location = new Point(butx, butY);
			butx += but2.Size.Width;
			but3.Location = new Point(butx, butY);
			butx += but3.Size.Width;
			but4.Location = new Point(butx, butY);
			butx += but4.Size.Width;
			but5.Location = new Point(butx, butY);
			butx += but5.Size.Width;
			but6.Location = new Point(butx, butY);
			butx += but6.Size.Width;
			but7.Location = new Point(butx, butY);
		}

		/// <summary>
		/// Each button's handler passes the button's zero-based position, so but1 maps to 0 and
		/// but7 to 6.
		/// </summary>
		private void but7_Click(object sender, EventArgs e) {
			selectTab(6);
		}

		private void but6_Click(object sender, EventArgs e) {
			selectTab(5);
		}

		private void but5_Click(object sender, EventArgs e) {
			selectTab(4);
		}

		private void but4_Click(object sender, EventArgs e) {
			selectTab(3);
		}

		private void but3_Click(object sender, EventArgs e) {
			selectTab(2);
		}

		private void but2_Click(object sender, EventArgs e) {
			selectTab(1);
		}

		private void but1_Click(object sender, EventArgs e) {
			selectTab(0);
		}

		// ********************* private member functions  ***********************
		private void hideShowWindow(int newsel) {
			// Reselecting the current tab changes nothing. Moving between two converter tabs hides
			// and reshows the same ConvertCtl.
			if(newsel == tabSel) {
				return;
			}
			// With tabSel at -1 no case matches, so the first call only shows a panel.
			switch(tabSel) {
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
				convert.Hide();
				break;
			case 5:
				bmiCtl.Hide();
				break;
			case 6:
				about.Hide();
				break;
			}
			switch(newsel) {
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
				convert.Show();
				break;
			case 5:
				bmiCtl.Show();
				break;
			case 6:
				about.Show();
				break;
			}
			// Recorded only after both switches, so the next call hides the panel shown here.
			tabSel = newsel;
		}

		private void selectTab(int tabsel) {
			// The converter is given the chosen index for every tab, BMI and About included.
			convert.tabIndex = tabsel;
			// Each case marks exactly one button selected before swapping panels. The numeric
			// arguments to setFromLabels and setToLabels are passed to ConvertCtl as they stand,
			// and only the Roman numeral tab switches the input to alphanumeric.
			switch(tabsel) {
			case 0:
				but1.setSelected(true);
				but2.setSelected(false);
				but3.setSelected(false);
				but4.setSelected(false);
				but5.setSelected(false);
				but6.setSelected(false);
				but7.setSelected(false);
				hideShowWindow(tabsel);
				convert.setFromLabels(weight.typeNames, 15);
				convert.setToLabels(weight.typeNames, 7);
				convert.setInputNumeric();
				break;
			case 1:
				but1.setSelected(false);
				but2.setSelected(true);
				but3.setSelected(false);
				but4.setSelected(false);
				but5.setSelected(false);
				but6.setSelected(false);
				but7.setSelected(false);
				hideShowWindow(tabsel);
				convert.setFromLabels(distance.typeNames, 8);
				convert.setToLabels(distance.typeNames, 6);
				convert.setInputNumeric();
				break;
			case 2:
				but1.setSelected(false);
				but2.setSelected(false);
				but3.setSelected(true);
				but4.setSelected(false);
				but5.setSelected(false);
				but6.setSelected(false);
				but7.setSelected(false);
				hideShowWindow(tabsel);
				convert.setFromLabels(temperature.typeNames, 1);
				convert.setToLabels(temperature.typeNames, 0);
				convert.setInputNumeric();
				break;
			case 3:
				but1.setSelected(false);
				but2.setSelected(false);
				but3.setSelected(false);
				but4.setSelected(true);
				but5.setSelected(false);
				but6.setSelected(false);
				but7.setSelected(false);
				hideShowWindow(tabsel);
				convert.setFromLabels(volume.typeNames, 28);
				convert.setToLabels(volume.typeNames, 33);
				convert.setInputNumeric();
				break;
			case 4:
				but1.setSelected(false);
				but2.setSelected(false);
				but3.setSelected(false);
				but4.setSelected(false);
				but5.setSelected(true);
				but6.setSelected(false);
				but7.setSelected(false);
				hideShowWindow(tabsel);
				convert.setFromLabels(roman.typeNames, 1);
				convert.setToLabels(roman.typeNames, 0);
				convert.setInputAlphanumeric();
				break;
			case 5:
				but1.setSelected(false);
				but2.setSelected(false);
				but3.setSelected(false);
				but4.setSelected(false);
				but5.setSelected(false);
				but6.setSelected(true);
				but7.setSelected(false);
				hideShowWindow(tabsel);
				// The BMI tab puts focus on its feet spinner.
				bmiCtl.setInitFocus();
				break;
			case 6:
				but1.setSelected(false);
				but2.setSelected(false);
				but3.setSelected(false);
				but4.setSelected(false);
				but5.setSelected(false);
				but6.setSelected(false);
				but7.setSelected(true);
				hideShowWindow(tabsel);
				break;
			}
			// This runs after every case, BMI and About included.
			convert.setFocusDefault();
		}
	}
}
