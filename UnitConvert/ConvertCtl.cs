/*
 * Provides a unit conversion panel: the user types an amount into the top box, picks source and
 * target units in two drop-down lists, and a read-only result line below is rewritten. A
 * conversion starts from the Convert button, from the Return key in the input controls, or from a
 * change in either list while an amount is present; each of these paths ends in convertRequest.
 * The public tabIndex field picks the category (weight, distance, temperature, volume or Roman
 * numerals), and setFromLabels and setToLabels replace the list contents. Result text is built by
 * the resultText helpers and passed through convertNumbers to space out exponent notation.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using DalsaNor;

namespace UnitConvert
{
	public class ConvertCtl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Supplies the text and panel colours given to every child control below, and is sized
		/// from this control's width in the constructor.
		/// </summary>
		private jVideolistGraphics comGraphics;
		/// <summary>
		/// Picks the conversion category read by convertRequest on each request: 0 weight, 1
		/// distance, 2 temperature, 3 volume, 4 Roman numerals; any other value shows the "Tab
		/// conversion not established" message. It is not Control.TabIndex.
		/// </summary>
		public int tabIndex;
    jComButton convertBut;
    jComTextbox textBox1;
    jComTextbox textBox2;
    jComComboBox comboBox1;
    jComComboBox comboBox2;
    /// <summary>
    /// Invoked for every non-Return key event routed from the child controls; a null delegate
    /// passed to the constructor throws when that happens.
    /// </summary>
    Form1.EscapePressedHandler escHandler;

		public ConvertCtl(Form1.EscapePressedHandler ehdlr)
		{
			// Runs first so the control's size of 500 is already set when resizeText reads
			// this.Size.Width, giving a rectangle 499 wide and 20 high.
			InitializeComponent();
      // Together with DoubleBuffered set in InitializeComponent, these styles make the control
      // paint itself in one pass.
      this.SetStyle(ControlStyles.UserPaint, true);
      this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			comGraphics = new jVideolistGraphics();

      comGraphics.minPointSize = 8.5F;
      comGraphics.maxPointSize = 9.0F;
			comGraphics.textFormatFlags = TextFormatFlags.VerticalCenter;
			comGraphics.resizeText("label text line", new Rectangle(0, 0, this.Size.Width - 1, 20), 1);
			comGraphics.regenFont(comGraphics.font.Name, FontStyle.Regular, 1);

      tabIndex = 0;
			escHandler = ehdlr;

      // Input starts as numeric only; setInputAlphanumeric switches the format for Roman numeral
      // entry.
      this.textBox1 = new jComTextbox(jComTextboxFormat.NumericOnly);
      this.textBox1.Name = "textBox1";
			this.textBox1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      textBox1.previewText = "Convert from value";
      this.textBox1.ForeColor = comGraphics.textColor;
      this.textBox1.BackColor = comGraphics.panelColor;
      this.textBox1.Location = new System.Drawing.Point(123, 28);
			this.textBox1.Size = new System.Drawing.Size(256, 27);
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox1.TabIndex = 0;
      this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
      // Return in the amount box converts with error messages shown; any other key event reaching
      // this handler calls escHandler.
      this.textBox1.EscapeEvent += new jComTextbox.EscapeEventHandler(this.convertBut_ButtonPressEvent);
      this.Controls.Add(this.textBox1);

      this.textBox2 = new jComTextbox();
      this.textBox2.Name = "textBox2";
			this.textBox2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox2.ForeColor = comGraphics.textColor;
      this.textBox2.BackColor = comGraphics.panelColor;
      this.textBox2.Location = new System.Drawing.Point(24, 151);
			this.textBox2.Size = new System.Drawing.Size(356, 27);
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox2.EscapeEvent += new jComTextbox.EscapeEventHandler(this.convertBut_ButtonPressEvent);
      // The result box is read-only and has TabStop off, so tabbing moves only through the amount
      // box, the two lists and the button (indexes 0 to 3).
      this.textBox2.TabIndex = 114;
      this.textBox2.TabStop = false;
			this.textBox2.ReadOnly = true;
      this.Controls.Add(this.textBox2);

      this.comboBox1 = new jComComboBox();
      this.comboBox1.EscapeEvent += new jComComboBox.EscapeEventHandler(this.comboBox_ButtonPressEvent);
      this.comboBox1.BackColor = comGraphics.panelColor;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox1.ForeColor = comGraphics.textColor;
			this.comboBox1.FormattingEnabled = true;
      // Weight units are the initial list; setFromLabels clears and replaces these items, so their
      // order must follow whatever integerToValueType maps each index to.
      this.comboBox1.Items.AddRange(new object[] {
														"Centigram",
														"Decigram",
														"Dekagram",
														"Dram",
														"Grain",
														"Gram",
														"Hectogram",
														"Kilogram",
														"lb. lbs.",
														"Long ton",
														"Megagram",
														"Metric ton",
														"Microgram",
														"Milligram",
														"Ounce",
														"Pound",
														"Ton (Long UK)",
														"Ton (Metric)",
														"Ton (Short US)",
														"Tonne"});
      this.comboBox1.Location = new System.Drawing.Point(21, 92);
      this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(163, 23);
      this.comboBox1.TabIndex = 1;
      // The source list reacts to SelectedValueChanged and the target list to
      // SelectedIndexChanged; both handlers re-run the conversion only when the amount box has
      // text.
      this.comboBox1.SelectedValueChanged += new System.EventHandler(this.comboBox1_SelectedValueChanged);
      this.Controls.Add(this.comboBox1);

      this.comboBox2 = new jComComboBox();
      this.comboBox2.EscapeEvent += new jComComboBox.EscapeEventHandler(this.comboBox_ButtonPressEvent);
      this.comboBox2.BackColor = comGraphics.panelColor;
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox2.ForeColor = comGraphics.textColor;
			this.comboBox2.FormattingEnabled = true;
      this.comboBox2.Items.AddRange(new object[] {
														"Centigram",
														"Decigram",
														"Dekagram",
														"Dram",
														"Grain",
														"Gram",
														"Hectogram",
														"Kilogram",
														"lb. lbs.",
														"Long ton",
														"Megagram",
														"Metric ton",
														"Microgram",
														"Milligram",
														"Ounce",
														"Pound",
														"Ton (Long UK)",
														"Ton (Metric)",
														"Ton (Short US)",
														"Tonne"});
      this.comboBox2.Location = new System.Drawing.Point(217, 92);
      this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(163, 23);
      this.comboBox2.TabIndex = 2;
      this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
      this.Controls.Add(this.comboBox2);

      this.convertBut = new jComButton();
			this.convertBut.Click += new System.EventHandler(this.convertBut_Click);
      this.convertBut.ButtonPressEvent += new jComButton.ButtonPressEventHandler(this.convertBut_ButtonPressEvent);
      this.convertBut.TabIndex = 3;
      this.convertBut.Text = "Convert";
      this.convertBut.NotifyDefault(true);
      this.Controls.Add(this.convertBut);
			this.convertBut.Location = new System.Drawing.Point(24, 187);
			this.convertBut.Size = new System.Drawing.Size(101, 31);
		}

		/// <summary>
		/// Clears both text boxes before refilling the source list. A null array leaves the list
		/// empty. The last label, "Undefined", is left out, and defaultIndex is applied only when it
		/// is a position in the list.
		/// </summary>
		public void setFromLabels(string[] lbls, int defaultIndex)
		{
			textBox1.Text = "";
			textBox2.Text = "";
			textBox1.previewText = "Convert from value";
			comboBox1.Items.Clear();
			if (lbls != null)
			{
				for (int idx = 0; idx < (lbls.Length - 1); idx++)
				{
					comboBox1.Items.Add(lbls[idx]);
				}
				// A defaultIndex of -1 passes this test and clears the selection, while one at or
				// past Count is skipped. Selecting here raises SelectedValueChanged, but the
				// amount box was just emptied, so no conversion runs.
				if (comboBox1.Items.Count > defaultIndex)
				{
					comboBox1.SelectedIndex = defaultIndex;
				}
			}
			if (textBox1.Text.Length > 0)
			{
				convertRequest(true);
			}
		}

		/// <summary>
		/// Repeats the setFromLabels steps for the target list: both boxes are cleared, the last
		/// label is dropped (five labels give four items), and defaultIndex is applied only when it
		/// is below Count.
		/// </summary>
		public void setToLabels(string[] lbls, int defaultIndex)
		{
			textBox1.Text = "";
			textBox2.Text = "";
			textBox1.previewText = "Convert from value";
			comboBox2.Items.Clear();
			if (lbls != null)
			{
				for (int idx = 0; idx < (lbls.Length - 1); idx++)
				{
					comboBox2.Items.Add(lbls[idx]);
				}
				if (comboBox2.Items.Count > defaultIndex)
				{
					comboBox2.SelectedIndex = defaultIndex;
				}
			}
			if (textBox1.Text.Length > 0)
			{
				convertRequest(true);
			}
		}

		public void setFocusDefault()
		{
			textBox1.Focus();
		}

		public void setInputNumeric()
		{
			textBox1.format = jComTextboxFormat.NumericOnly;
		}

    public void setInputAlphanumeric()
    {
      textBox1.format = jComTextboxFormat.Alphanumeric;
    }
    
    /// <summary>
    /// Returns true only for non-empty text whose every character is a number, a comma, a space or
    /// a period. Text such as "1.2.3" still passes, so double.Parse can throw later and the catch
    /// in convertRequest handles it.
    /// </summary>
    private bool textIsNumeric()
    {
      bool textOK = false;
      if (textBox1.Text.Length > 0)
      {
        textOK = true;
        char[] chars = textBox1.Text.ToCharArray();
        for (int m = 0; m < chars.Length; m++)
        {
          if (Char.IsNumber(chars[m]) == false)
          {
            if ((chars[m] == ',') || (chars[m] == ' '))
            {
              textOK = true;
            }
            else if (chars[m] == '.')
            {
            }
            else
            {
              textOK = false;
              break;
            }
          }
        }
      }
      return (textOK);
    }

    /// <summary>
    /// Validates the amount, then dispatches on tabIndex to one of the convert_ methods, which
    /// write textBox2. noFailMessage true suppresses both the missing-data and the parse-failure
    /// message boxes; any exception from parsing or converting is caught here.
    /// </summary>
    private Boolean convertRequest(Boolean noFailMessage)
    {
      String ex = "";
      Double value = 0;
      Boolean retval = false;

      try
      {
        if (textBox1.Text.Length < 1)
        {
          if (! noFailMessage) MessageBox.Show("Enter conversion quantity at the top", "Missing Data");
        }
        else if (tabIndex == 4)
        {
          convert_roman(textBox1.Text, -1);
        }
        else if (textIsNumeric())
        {
          // With no source unit chosen, source index 1 and target index 0 are picked. The source
          // list needs at least two items or this throws into the catch. Setting these indexes
          // raises the lists' change handlers, which call convertRequest again while text is
          // present.
          if (comboBox1.SelectedIndex < 0)
          {
            comboBox1.SelectedIndex = 1;
            comboBox2.SelectedIndex = 0;
          }
          // Parsed with the current culture; a comma or space accepted by textIsNumeric can still
          // be rejected here.
          value = double.Parse(textBox1.Text);
          switch (tabIndex)
          {
            case 0: 
              convert_weight(value); 
              break;
            case 1: 
              convert_distance(value); 
              break;
            case 2: 
              convert_temperature(value); 
              break;
            case 3: 
              convert_volume(value); 
              break;
            case 4: 
              convert_roman(textBox1.Text, value); 
              break;
            default: 
              MessageBox.Show("Tab conversion not established", "Incomplete App");
              break;
          }
        }
      }
      catch (System.Exception excep)
      {
        ex = excep.Message;
        if (! noFailMessage) MessageBox.Show("Failure interpreting conversion quantity\r" + ex, "Error");
      }
      return(retval);
    }

    /// <summary>
    /// Formats only the source amount; the target amount is inserted as given and no exponent
    /// spacing is applied.
    /// </summary>
    private void resultTextToString(double frmamt, string frmlbl, String toamt, string tolbl)
    {
      String frmtxt = "";
      // Amounts above 999 get group separators with no decimals, so 12345.67 shows as "12,346";
      // smaller or negative values use the default ToString, which may give "1E-05".
      if (frmamt > 999.0)
      {
        frmtxt = frmamt.ToString("###,###,###,###") + " " + frmlbl;
      }
      else
      {
        frmtxt = frmamt.ToString() + " " + frmlbl;
      }
      textBox2.Text = frmtxt + "   =  " + toamt + " " + tolbl;
    }

    /// <summary>
    /// Builds "from = to" text with a numeric target, using the same above-999 grouping rule as
    /// resultTextDouble, then spaces out any exponent.
    /// </summary>
    private void resultTextFromString(String frmamt, string frmlbl, double toamt, string tolbl)
    {
      if (toamt > 999.0)
      {
        textBox2.Text = frmamt + " " + frmlbl + "   =  " + toamt.ToString("###,###,###,###") + " " + tolbl;
      }
      else
      {
        textBox2.Text = frmamt + " " + frmlbl + "   =  " + toamt.ToString() + " " + tolbl;
      }
      textBox2.Text = convertNumbers(textBox2.Text);
    }

    private void resultTextFromString(String frmamt, string frmlbl, String toamt, string tolbl)
    {
			textBox2.Text = frmamt + " " + frmlbl + "   =  " + toamt + " " + tolbl;
      textBox2.Text = convertNumbers(textBox2.Text);
    }

    private void resultTextDouble(double frmamt, string frmlbl, double toamt, string tolbl)
    {
      String frmtxt = "";
      if (frmamt > 999.0)
      {
        frmtxt = frmamt.ToString("###,###,###,###") + " " + frmlbl;
      }
      else
      {
        frmtxt = frmamt.ToString() + " " + frmlbl;
      }
      if (toamt > 999.0)
      {
        textBox2.Text = frmtxt + "   =  " + toamt.ToString("###,###,###,###") + " " + tolbl;
      }
      else
      {
        textBox2.Text = frmtxt + "   =  " + toamt.ToString() + " " + tolbl;
      }
      textBox2.Text = convertNumbers(textBox2.Text);
    }

    /// <summary>
    /// Inserts a space before the first "E-", or if there is none, before the first "E+". Example:
    /// "1E-05 Gram   =  1E-08 Kilogram" becomes "1 E-05 Gram   =  1E-08 Kilogram"; only that first
    /// match is split, and a match at position 0 is ignored.
    /// </summary>
    private String convertNumbers(String txt)
    {
      int idx;
      String rettxt;
      if ((idx = txt.IndexOf("E-")) > 0 || (idx = txt.IndexOf("E+")) > 0)
      {
        rettxt = txt.Substring(0, idx) + " " + txt.Substring(idx, (txt.Length - idx));
      }
      else
      {
        rettxt = txt;
      }
      return (rettxt);
    }

    /// <summary>
    /// The default instance only maps list indexes to unit types. The source value is built from
    /// the amount and source unit, then the target is constructed from it with the target unit, and
    /// its Value is the converted amount. Distance, temperature and volume below follow the same
    /// steps.
    /// </summary>
    private void convert_weight(Double dval)
		{
			Weight request = new Weight();
			Weight fromRequest = new Weight(dval, request.integerToValueType(comboBox1.SelectedIndex));
			Weight toRequest = new Weight(fromRequest, request.integerToValueType(comboBox2.SelectedIndex));
      resultTextDouble(dval, fromRequest.label(), toRequest.Value, toRequest.label());
    }

		private void convert_distance(Double dval)
		{
			Distance request = new Distance();
			Distance fromRequest = new Distance(dval, request.integerToValueType(comboBox1.SelectedIndex));
			Distance toRequest = new Distance(fromRequest, request.integerToValueType(comboBox2.SelectedIndex));
      resultTextDouble(dval, fromRequest.label(), toRequest.Value, toRequest.label());
    }

    private void convert_temperature(Double dval)
		{
			Temperature request = new Temperature();
			Temperature fromRequest = new Temperature(dval, request.integerToValueType(comboBox1.SelectedIndex));
			Temperature toRequest = new Temperature(fromRequest, request.integerToValueType(comboBox2.SelectedIndex));
      resultTextDouble(dval, fromRequest.label(), toRequest.Value, toRequest.label());
    }

    private void convert_volume(Double dval)
		{
			Volume request = new Volume();
			Volume fromRequest = new Volume(dval, request.integerToValueType(comboBox1.SelectedIndex));
			Volume toRequest = new Volume(fromRequest, request.integerToValueType(comboBox2.SelectedIndex));
      resultTextDouble(dval, fromRequest.label(), toRequest.Value, toRequest.label());
    }

		/// <summary>
		/// A negative dval with non-empty text builds the source from the text in the source list's
		/// unit; otherwise the number is taken as a decimal numeral. Both sides are shown as
		/// strings.
		/// </summary>
		private void convert_roman(string sval, Double dval)
		{
			RomanNumeral request = new RomanNumeral(ValueType.Decimal_numeral);
			RomanNumeral fromRequest;
      if (sval != null && sval.Length > 0 && dval < 0)
      {
        fromRequest = new RomanNumeral(sval, request.integerToValueType(comboBox1.SelectedIndex));
      }
      else
      {
        fromRequest = new RomanNumeral(dval, ValueType.Decimal_numeral);
      }
      RomanNumeral toRequest = new RomanNumeral(fromRequest, request.integerToValueType(comboBox2.SelectedIndex));
      resultTextFromString(fromRequest.getStringValue(), fromRequest.label(), toRequest.getStringValue(), toRequest.label());
    }

    private void convertBut_ButtonPressEvent(object sender, ButtonPressEventArgs e)
		{
      if (e.isReturn) convertRequest(false);
      else escHandler();
    }
    
		/// <summary>
		/// Sender must be a ComboBox or the cast throws. When the list is open, the key only closes
		/// it; Return or another key acts only when the list is closed.
		/// </summary>
		private void comboBox_ButtonPressEvent(object sender, ButtonPressEventArgs e)
    {
      if (((ComboBox)sender).DroppedDown)
      {
        ((ComboBox)sender).DroppedDown = false;
      }
      else
      {
        if (e.isReturn) convertRequest(false);
        else escHandler();
      }
		}

		/// <summary>
		/// Same as Return on the button: conversion with error messages shown.
		/// </summary>
		private void convertBut_Click(object sender, EventArgs e)
    {
      convertRequest(false);
		}

    private void textBox1_TextChanged(object sender, EventArgs e)
    {
      // Editing the amount clears the old result so it never sits next to a changed input.
      textBox2.Text = ""; // default value
    }

    private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
    {
      if (textBox1.Text.Length > 0)
      {
        convertRequest(false);
      }
    }

    private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (textBox1.Text.Length > 0)
      {
        convertRequest(false);
      }
    }

    /// <summary>
    /// InitializeComponent never assigns components, so the null check is what keeps this from
    /// throwing.
    /// </summary>
    protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
			#region Component Designer generated code
		/// <summary>
		/// Adds the four static captions first and sets the dark background, white text, 500 by 233
		/// size and double buffering; the constructor adds the interactive controls afterwards.
		/// </summary>
		private void InitializeComponent()
		{
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(21, 130);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(41, 15);
      this.label4.TabIndex = 113;
      this.label4.Text = "Result";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(16, 31);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(97, 15);
      this.label3.TabIndex = 110;
      this.label3.Text = "Convert quantity";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(214, 77);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(19, 15);
      this.label2.TabIndex = 112;
      this.label2.Text = "To";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(16, 72);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(35, 15);
      this.label1.TabIndex = 111;
      this.label1.Text = "From";
      // 
      // ConvertCtl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Calibri", 9.75F);
      this.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.Name = "ConvertCtl";
      this.Size = new System.Drawing.Size(500, 233);
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion //Component Designer generated code
	}
}
