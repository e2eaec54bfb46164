/*
 * Lets the user enter height in feet and inches or in meters, and weight in pounds or kilograms,
 * keeps each pair in step, and shows the BMI value and category held by a BMI object. An edit only
 * sets a flag for its input group and restarts a countdown timer. When the countdown runs out, or
 * focus leaves an input, handleChanges reads each flagged field into the BMI object, writes the
 * converted value into the partner field and refreshes the labels. The programicChange flag is
 * raised while those partner fields are written, so their own change events don't count as new
 * edits. Escape pressed in a text box is passed to the handler supplied by the owner.
 */
namespace UnitConvert {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DalsaNor;

	public class BodyMassIndexCtl: UserControl {
		private IContainer components = null;
		private Label label3;
		private NumericUpDown numericUpDown1;
		private Label label1;
		private NumericUpDown numericUpDown2;
		private Label label2;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label bmiLabel;
		private Label categoryLabel;
		private Label label9;
		/// <summary>
		/// There is one flag per input group. Each is set by its change handler and cleared by
		/// handleChanges once that group has been read; feetChanged covers both the feet and the
		/// inches spinners.
		/// </summary>
		private bool metersChanged;
		private bool feetChanged;
		private bool poundsChanged;
		private bool kilogramChanged;
		/// <summary>
		/// True while handleChanges writes converted values into the inputs, so the change events
		/// those writes raise are ignored instead of scheduling another update.
		/// </summary>
		private bool programicChange;
		public int tabIndex;
		/// <summary>
		/// Ticks left before pending edits are applied; startTimer resets it to 4 and timer_Tick
		/// counts it down.
		/// </summary>
		private int countDown;
		private jVideolistGraphics comGraphics;
		private jComTextbox meterHeightBox;
		private jComTextbox lbWeightBox;
		private jComTextbox kgWeightBox;
		private Form1.EscapePressedHandler escHandler;
		private BMI bmi;
		/// <summary>
		/// This is a Windows Forms timer, so Tick runs on the UI thread and can touch the controls
		/// and flags without locking.
		/// </summary>
		private Timer timer;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			// The timer is not added to components, so it is disposed here separately.
			if (disposing) timer.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.bmiLabel = new System.Windows.Forms.Label();
			this.categoryLabel = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 15);
			this.label3.TabIndex = 111;
			this.label3.Text = "Height";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.BackColor = Color.FromArgb(70,70,70);
			this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.numericUpDown1.ForeColor = Color.WhiteSmoke;
			this.numericUpDown1.Location = new System.Drawing.Point(64, 46);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(42, 19);
			this.numericUpDown1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(61, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 15);
			this.label1.TabIndex = 113;
			this.label1.Text = "Feet";
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.BackColor = Color.FromArgb(70,70,70);
			this.numericUpDown2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.numericUpDown2.ForeColor = Color.WhiteSmoke;
			this.numericUpDown2.Location = new System.Drawing.Point(112, 46);
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(42, 19);
			this.numericUpDown2.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(109, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 15);
			this.label2.TabIndex = 115;
			this.label2.Text = "Inches";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(200, 28);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 15);
			this.label4.TabIndex = 117;
			this.label4.Text = "Meters";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 110);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(46, 15);
			this.label5.TabIndex = 119;
			this.label5.Text = "Weight";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(61, 89);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 15);
			this.label6.TabIndex = 120;
			this.label6.Text = "Pounds";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(200, 89);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(63, 15);
			this.label7.TabIndex = 122;
			this.label7.Text = "Kilograms";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(294, 61);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(17, 19);
			this.label8.TabIndex = 123;
			this.label8.Text = "=";
			// 
			// bmiLabel
			// 
			this.bmiLabel.AutoSize = true;
			this.bmiLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bmiLabel.Location = new System.Drawing.Point(317, 61);
			this.bmiLabel.Name = "bmiLabel";
			this.bmiLabel.Size = new System.Drawing.Size(48, 19);
			this.bmiLabel.TabIndex = 124;
			this.bmiLabel.Text = "= BMI";
			// 
			// categoryLabel
			// 
			this.categoryLabel.AutoSize = true;
			this.categoryLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.categoryLabel.Location = new System.Drawing.Point(317, 85);
			this.categoryLabel.Name = "categoryLabel";
			this.categoryLabel.Size = new System.Drawing.Size(65, 19);
			this.categoryLabel.TabIndex = 126;
			this.categoryLabel.Text = "category";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(319, 45);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(29, 15);
			this.label9.TabIndex = 127;
			this.label9.Text = "BMI";
			// 
			// BodyMassIndexCtl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(83,83,83);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.categoryLabel);
			this.Controls.Add(this.bmiLabel);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericUpDown2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.label3);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = Color.WhiteSmoke;
			this.Name = "BodyMassIndexCtl";
			this.Size = new System.Drawing.Size(500, 233);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public BodyMassIndexCtl(Form1.EscapePressedHandler ehdlr) {
			this.InitializeComponent();
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			//
			// Globals
			//
			comGraphics = new jVideolistGraphics();
			comGraphics.minPointSize = 8.5f;
			comGraphics.maxPointSize = 9.0f;
			comGraphics.textFormatFlags = TextFormatFlags.VerticalCenter;
			comGraphics.resizeText("label text line", new Rectangle(0, 0, this.Size.Width - 1, 20), 1);
			comGraphics.regenFont(comGraphics.font.Name, System.Drawing.FontStyle.Regular, 1);
			escHandler = ehdlr;
			// Starts with zero height and weight, and setBmiLabels fills the labels from that
			// state before any input exists.
			bmi = new BMI(0.0f, 0.0f, ValueType.Bmi_metric);
			setBmiLabels();
			metersChanged = false;
			feetChanged = false;
			poundsChanged = false;
			kilogramChanged = false;
			programicChange = false;
			countDown = 0;
			//*********
			// textboxes
			//*********
			meterHeightBox = new jComTextbox(jComTextboxFormat.Decimal);
			meterHeightBox.Name = "MeterHeight";
			meterHeightBox.ForeColor = comGraphics.textColor;
			meterHeightBox.BackColor = comGraphics.panelColor;
			meterHeightBox.Location = new Point(203, 46);
			meterHeightBox.Size = new Size(71, 23);
			meterHeightBox.BorderStyle = BorderStyle.None;
			meterHeightBox.EscapeEvent += new jComTextbox.EscapeEventHandler(this.textbox_EscapeEvent);
			meterHeightBox.TextChanged += new EventHandler(this.meterHeightBox_TextChanged);
			meterHeightBox.Leave += new EventHandler(this.textbox_Leave);
			meterHeightBox.TabIndex = 114;
			meterHeightBox.TabStop = true;
			this.Controls.Add(meterHeightBox);
			//
			//	lbWeightBox
			//
			lbWeightBox = new jComTextbox(jComTextboxFormat.Decimal);
			lbWeightBox.Name = "lbWeight";
			lbWeightBox.ForeColor = comGraphics.textColor;
			lbWeightBox.BackColor = comGraphics.panelColor;
			lbWeightBox.Location = new Point(64, 107);
			lbWeightBox.Size = new Size(71, 23);
			lbWeightBox.BorderStyle = BorderStyle.None;
			lbWeightBox.EscapeEvent += new jComTextbox.EscapeEventHandler(this.textbox_EscapeEvent);
			lbWeightBox.TextChanged += new EventHandler(this.lbWeightBox_TextChanged);
			lbWeightBox.Leave += new EventHandler(this.textbox_Leave);
			lbWeightBox.TabIndex = 115;
			lbWeightBox.TabStop = true;
			this.Controls.Add(lbWeightBox);
			//
			//	kgWeightBox
			//
			kgWeightBox = new jComTextbox(jComTextboxFormat.Decimal);
			kgWeightBox.Name = "kgWeight";
			kgWeightBox.ForeColor = comGraphics.textColor;
			kgWeightBox.BackColor = comGraphics.panelColor;
			kgWeightBox.Location = new Point(203, 107);
			kgWeightBox.Size = new Size(71, 23);
			kgWeightBox.BorderStyle = BorderStyle.None;
			kgWeightBox.EscapeEvent += new jComTextbox.EscapeEventHandler(this.textbox_EscapeEvent);
			kgWeightBox.TextChanged += new EventHandler(this.kgWeightBox_TextChanged);
			kgWeightBox.Leave += new EventHandler(this.textbox_Leave);
			kgWeightBox.TabIndex = 116;
			kgWeightBox.TabStop = true;
			this.Controls.Add(kgWeightBox);
			//*********
			// Numerics
			//*********
			numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
			numericUpDown1.Leave += new EventHandler(this.textbox_Leave);
			numericUpDown2.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
			numericUpDown2.Leave += new EventHandler(this.textbox_Leave);
			//*********
			// Timer
			//*********
			timer = new Timer();
			timer.Enabled = false;
			// With 1500 ms per tick and countDown reset to 4, pending edits are applied on the
			// fifth tick, about 7.5 seconds after the last keystroke or spin.
			timer.Interval = 1500;
			timer.Tick += new EventHandler(this.timer_Tick);
		}

		public void setInitFocus() {
			numericUpDown1.Focus();
		}

		// ************** User Events *****************
		private void textbox_EscapeEvent(object sender, ButtonPressEventArgs e) {
			// Only non-Return keys reach the owner's escape handler; Return does nothing here.
			if(!e.isReturn) {
				escHandler();
			}
		}

		private void textbox_Leave(object sender, EventArgs e) {
			// Leaving any input while an update is pending stops the countdown and applies the
			// edits at once, so moving between fields doesn't wait for the timer.
			if(timer.Enabled){
				timer.Stop();
				handleChanges();
			}
		}

		private void numericUpDown_ValueChanged(object sender, EventArgs e) {
			if(!programicChange) {
				feetChanged = true;
				startTimer();
			}
		}

		private void meterHeightBox_TextChanged(object sender, EventArgs e) {
			if(!programicChange) {
				metersChanged = true;
				startTimer();
			}
		}

		private void lbWeightBox_TextChanged(object sender, EventArgs e) {
			if(!programicChange) {
				poundsChanged = true;
				startTimer();
			}
		}

		private void kgWeightBox_TextChanged(object sender, EventArgs e) {
			if(!programicChange) {
				kilogramChanged = true;
				startTimer();
			}
		}

		private void timer_Tick(object sender, EventArgs e) {
			// The decrement comes first, so from 4 the values go 3, 2, 1, 0, -1, and handleChanges
			// runs on the fifth tick after the last startTimer.
			if(--countDown < 0) {
				timer.Stop();
				timer.Enabled = false;
				handleChanges();
			}
		}

		// ********************  Private Functions *******************
		private bool textIsNumeric() {
			bool value =false;
			return value;
		}

		private void setBmiLabels() {
			// A BMIValue of zero or less is shown as Undefined with an empty category.
			if(bmi.BMIValue > 0) {
				bmiLabel.Text = bmi.BMIValue.ToString();
				categoryLabel.Text = bmi.Category;
			} else {
				bmiLabel.Text = "Undefined";
				categoryLabel.Text = "";
			}
		}

		private void startTimer() {
			// Each edit stops any running countdown and starts it again from 4, so a burst of
			// typing yields one update after the burst ends.
			if(timer.Enabled) timer.Stop();
			countDown = 4;
			timer.Enabled = true;
			timer.Start();
		}

		private void handleChanges() {
			// Groups are applied in a fixed order: meters, feet/inches, pounds, kilograms. When
			// both groups of a pair are flagged, the second reads what the first just wrote into
			// it, so the earlier group's entry prevails.
			bool isChanged = false;
			if(metersChanged) {
				isChanged = true;
				programicChange = true;
				bmi.HeightMeters = getFloat(meterHeightBox.Text);
				// Inches are truncated to a whole number before the split, e.g. 70.9 becomes 70
				// and is shown as 5 feet 10 inches. The designer code leaves the spinners at the
				// NumericUpDown default range of 0 to 100, and Value must fall inside that range.
				int inches = (int)(bmi.HeightInches);
				numericUpDown1.Value = inches / 12;
				numericUpDown2.Value = inches % 12;
				metersChanged = false;
			}
			if(feetChanged) {
				isChanged = true;
				programicChange = true;
				// Feet times 12 plus inches gives total inches, e.g. 5 and 10 give 70.
				bmi.HeightInches = (float)(12 * numericUpDown1.Value) + (float)numericUpDown2.Value;
				// The "F" format uses the current culture's default number of decimals, and this
				// text is what a later read of the box parses back.
				meterHeightBox.Text = bmi.HeightMeters.ToString("F");
				feetChanged = false;
			}
			if(poundsChanged) {
				isChanged = true;
				programicChange = true;
				bmi.WeightPounds = getFloat(lbWeightBox.Text);
				kgWeightBox.Text = (bmi.WeightKilograms.ToString("F"));
				poundsChanged = false;
			}
			if(kilogramChanged) {
				isChanged = true;
				programicChange = true;
				bmi.WeightKilograms = getFloat(kgWeightBox.Text);
				lbWeightBox.Text = (bmi.WeightPounds.ToString("F"));
				kilogramChanged = false;
			}
			// Labels are refreshed and programicChange is cleared only when some group was
			// applied. Application.DoEvents pumps pending window messages before the flag drops,
			// so any handled then still see it set.
			if(isChanged) {
				this.setBmiLabels();
				Application.DoEvents();
				programicChange = false;
			}
		}

		private float getFloat(string str) {
			// Returns 0 when the text can't be parsed as a float in the current culture, empty
			// text included, so a cleared box feeds 0 into the BMI object.
			float x = 0;
			try {
				x = float.Parse(str);
			} catch { }
			return x;
		}

		private int getInteger(string str) {
			// Follows the same pattern as getFloat for whole numbers and returns 0 on any parse
			// failure.
			int x = 0;
			try {
				x = int.Parse(str);
			} catch { }
			return x;
		}
	}
}
