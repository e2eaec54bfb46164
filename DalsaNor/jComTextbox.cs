/*
 * A TextBox that restricts typed characters according to a format, shows grey placeholder text in
 * a child Label while it is empty, and raises EscapeEvent when Escape or Enter is pressed. Every
 * constructor runs createLabel before attaching the Resize handler. createLabel builds the
 * jVideolistGraphics helper and the hidden preview label, and the handler, the key overrides and
 * previewText all use preview. The previewShow flag tracks whether the placeholder is visible:
 * setPreviewText shows it only while Text is empty, and setting Text, pressing a key or clicking
 * the label hides it. OnKeyPress routes each character to the check for the current format, and a
 * check rejects a character by setting Handled.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace DalsaNor
{
    public enum jComTextboxFormat {Alphanumeric, NumericOnly, PhoneNumber, ZipCode, Decimal};
    public class jComTextbox : TextBox
    {
        /// <summary>
        /// Created in createLabel and used for font, colors and text sizing. It is null until then,
        /// which is why the Text setter checks it.
        /// </summary>
        private jVideolistGraphics comGraphics;
        private Label preview;
        /// <summary>
        /// Read on every key press, so a change applies from the next typed character.
        /// </summary>
        public jComTextboxFormat format;
        public string error;
        /// <summary>
        /// True only while the placeholder label is visible. It is separate from is_show, which
        /// tracks whether the box itself is shown.
        /// </summary>
        private bool previewShow;
        private bool is_show;

        public string previewText {
            get { return preview.Text; }
            set { setPreviewText(value); }
        }

        public bool isShowing {
            get { return is_show; }
            set { displayItem(value); }
        }

        public delegate void EscapeEventHandler(object sender, ButtonPressEventArgs e);
        /// <summary>
        /// Raised for both Escape and Enter, with the key passed in the event args.
        /// </summary>
        public event EscapeEventHandler EscapeEvent;

        public jComTextbox() {
            format = jComTextboxFormat.Alphanumeric;
            error = "";
            is_show = true;

            createLabel();
            // Only this constructor applies the helper's font; the other constructors keep the
            // TextBox default font.
            this.Font = comGraphics.font;

            this.Resize += new EventHandler(this.jComTextbox_Resize);
        }

        public jComTextbox(jComTextboxFormat fmt) {
            format = fmt;
            error = "";
            is_show = true;

            createLabel();
            this.Resize += new EventHandler(this.jComTextbox_Resize);
        }

        public jComTextbox(string nam, jComTextboxFormat fmt) {
            format = fmt;
            this.Name = nam;
            error = "";
            is_show = true;

            createLabel();
            this.Resize += new EventHandler(this.jComTextbox_Resize);
        }
        
        public jComTextbox(jComTextbox tb) {
            format = tb.format;
            // At this point comGraphics and preview are still null. The Text setter touches
            // neither, because previewShow is false and it checks comGraphics for null.
            this.Text = tb.Text;
            this.Size = new Size(tb.Size.Width, tb.Size.Height);
            error = "";
            is_show = tb.is_show;

            createLabel();
            // The placeholder text is copied but previewShow stays false, so the copy's label
            // remains hidden until setPreviewText runs.
            preview.Text = tb.preview.Text;
            this.Resize += new EventHandler(this.jComTextbox_Resize);
        }

        public void displayItem(bool fVisible) {
            // Acts only when the value changes, so repeated calls with the same value do nothing.
            if (fVisible != is_show) {
                is_show = fVisible;
                if (fVisible)
                    this.Show();
                else
                    this.Hide();
            }
        }
      

        /// <summary>
        /// Turns a code point number into a string. For example, 0x263A is split into the
        /// little-endian bytes {0x3A, 0x26, 0, 0}; each byte cast keeps only the low 8 bits of its
        /// quotient. The encoding is little-endian with no byte order mark and throws on invalid
        /// characters, so a surrogate or out-of-range value returns an empty string and sets error.
        /// </summary>
        public string getSpecialCharacter(int spec) {
            string ss = "";
            UTF32Encoding unicodeConverter = new UTF32Encoding(false, false, true);

            Byte[] valueBytes = new Byte[4];
            valueBytes[3] = (byte)(spec / (256 * 256 * 256));
            valueBytes[2] = (byte)(spec / (256 * 256));
            valueBytes[1] = (byte)(spec / 256);
            valueBytes[0] = (byte)(spec % 256);

            try {
                ss = unicodeConverter.GetString(valueBytes);
            } catch (Exception e) {
                error = e.Message;
                ss = "";
            }

            return ss;
        }

        public override string Text {
            get { return base.Text; }
            set {
                // Any assignment, even an empty string, hides the placeholder. It is not shown
                // again until setPreviewText runs.
                if (previewShow) {
                    previewShow = false;
                    preview.Hide();
                }

                base.Text = value;
                // Passes the new text and a rectangle one pixel narrower and two pixels shorter
                // than the box to comGraphics, then regenerates its font. This is skipped for
                // empty text and before createLabel has run.
                if (base.Text.Length > 0 && comGraphics != null) {
                    comGraphics.resizeText(base.Text,
                                            new Rectangle(0, 0, this.Size.Width - 1, this.Size.Height - 2),
                                            1);
                    comGraphics.regenFont(comGraphics.font.Name, FontStyle.Regular, 1);
                }
            }
        }
        
        protected override void OnKeyPress(KeyPressEventArgs e) {
            switch (format) {
                case jComTextboxFormat.NumericOnly:
                    // Accepts only digits and backspace. Setting Handled keeps the character out
                    // of the box.
                    if (((e.KeyChar < '0') || (e.KeyChar > '9')) && (e.KeyChar != '\b'))
                        e.Handled = true;
                    break;

                case jComTextboxFormat.PhoneNumber:
                    checkPhoneFormat(e);
                    break;

                case jComTextboxFormat.ZipCode:
                    checkZipFormat(e);
                    break;

                case jComTextboxFormat.Decimal:
                    checkDecimalFormat(e);
                    break;

                default:
                    break;
            }
            // Called after the checks so KeyPress subscribers still receive the event, with
            // Handled already set for rejected characters.
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            // Any key down, including navigation keys, hides a visible placeholder.
            if (preview.Text.Length > 0) {
                if (previewShow) {
                    preview.Hide();
                    previewShow = false;
                }
            }
            base.OnKeyDown(e);
        }

        protected override bool IsInputKey(Keys keyData) {
            // Returning true keeps Escape and Enter as input for this control instead of leaving
            // them to dialog key processing, such as a form's accept or cancel button. EscapeEvent
            // is raised from here, not from a key handler.
            if ((keyData == Keys.Escape) || (keyData == Keys.Enter)) {
                OnEscapeEvent(new ButtonPressEventArgs(keyData));
                return true;
            } else
                return base.IsInputKey(keyData);
        }

        private void preview_Click(object sender, EventArgs e) {
            if (previewShow) {
                preview.Hide();
                previewShow = false;
                // Clicking the placeholder moves focus to the box so typing can start.
                this.Focus();
            }
        }

        private void jComTextbox_Resize(object sender, EventArgs e) {
            // Offsets the label for boxes taller than 18 pixels. A 24-pixel box gives ofs 3 and a
            // label of width-4 by 21 at (4, 3); boxes of 18 pixels or less get ofs 0.
            int ofs = (this.Size.Height > 18) ? (this.Size.Height - 18) / 2 : 0;
            preview.Size = new Size(this.Size.Width - 4, this.Size.Height - ofs);
            preview.Location = new Point(4, ofs);
        }

        private void checkZipFormat(KeyPressEventArgs e) {
            // Backspace is always allowed. Once the text holds 10 characters, every other
            // key is rejected. '-' is accepted only right after five characters, as in
            // "12345-6789", and every other non-digit is rejected.
            if (e.KeyChar == '\b')
                return;

            if (this.Text.Length >= 10)
                e.Handled = true;
            else if (e.KeyChar == '-') {
                if (this.Text.Length != 5)
                    e.Handled = true;
            } else if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                e.Handled = true;
        }

        private void checkPhoneFormat(KeyPressEventArgs e) {
            if (e.KeyChar == '\b')
                return;

            // Each check uses the current text length, not the caret position, and fits the shape
            // "(555) 123-4567". '(' is accepted only into an empty box, and ')' only when the text
            // has four characters, as after "(555".
            if (e.KeyChar == '(') {
                if (this.Text.Length > 0)
                    e.Handled = true;
            } else if (e.KeyChar == ')') {
                if (this.Text.Length != 4)
                    e.Handled = true;
            } else if (e.KeyChar == ' ') {
                // A space needs more than two characters. With a leading '(', every later
                // character must be a digit or a ')' at index 4, with exactly three digits, so
                // "(555)" passes and "(55)" fails. Without '(', the text must be exactly three
                // characters long, as in "555".
                int n;
                char[] c;
                int i;
                if (this.Text.Length > 2) {
                    n = 0;
                    c = this.Text.ToCharArray();
                    if (c[0] == '(') {
                        for (i = 1; i < c.Length; i++) {
                            if (System.Char.IsNumber(c[i]))
                                n++;
                            else if (c[i] == ')') {
                                if (i != 4) {
                                    e.Handled = true;
                                    break;
                                }
                            } else {
                                e.Handled = true;
                                break;
                            }
                        }
                        if (n != 3)
                            e.Handled = true;
                    } else {
                        if (this.Text.Length != 3)
                            e.Handled = true;
                    }
                } else
                    e.Handled = true;
            } else if (e.KeyChar == '-') {
                // A '-' needs at least three characters and at least three digits anywhere in the
                // text. The backward scan stops once three digits are found, so "(555) 123"
                // passes.
                if (this.Text.Length < 3)
                    e.Handled = true;
                else {
                    int n = 0;
                    char[] c = this.Text.ToCharArray();
                    for (int i = c.Length - 1; (i >= 0) && (n < 3); i--) {
                        if (System.Char.IsNumber(c[i]))
                            n++;
                    }
                    if (n != 3)
                        e.Handled = true;
                }
            } else if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                e.Handled = true;
        }

        private void checkDecimalFormat(KeyPressEventArgs e) {
            // '.' is passed without checking whether one is already present; any other non-digit
            // is rejected.
            if ((e.KeyChar == '\b') || (e.KeyChar == '.'))
                return;

            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                e.Handled = true;
        }

        protected void OnEscapeEvent(ButtonPressEventArgs e) {
            // Does nothing when no handler is attached.
            if (EscapeEvent != null)
                EscapeEvent(this, e);
        }

        protected void createLabel() {
            // Uses the same offset rule as jComTextbox_Resize, applied to the size at construction
            // time.
            int ofs = (this.Size.Height > 18) ? (this.Size.Height - 18) / 2 : 0;

            comGraphics = new jVideolistGraphics();
            // Limits the helper's font to 8 to 9 points and sizes it for a sample string in a
            // rectangle 20 pixels high and one pixel narrower than the box.
            comGraphics.minPointSize = 8.0f;
            comGraphics.maxPointSize = 9.0f;
            comGraphics.textFormatFlags = TextFormatFlags.VerticalCenter;
            comGraphics.resizeText("label text line",
                                    new Rectangle(0, 0, this.Size.Width - 1, 20),
                                    1);
            comGraphics.regenFont(comGraphics.font.Name, FontStyle.Regular, 1);
            this.ForeColor = comGraphics.textColor;
            this.BackColor = comGraphics.backColor;

            preview = new Label();
            preview.ForeColor = Color.FromArgb(255, 0x73, 0x7f, 0x84);
            preview.BackColor = comGraphics.backColor;
            preview.AutoSize = true;
            // The named constructor sets Name before calling createLabel, so this label's name
            // includes it.
            preview.Name = this.Name + "lbl";
            preview.Size = new Size(this.Size.Width - 4, this.Size.Height - ofs);
            preview.Location = new Point(4, ofs);
            preview.Click += new EventHandler(this.preview_Click);
            preview.TabIndex = this.TabIndex;
            preview.Text = "";
            previewShow = false;
            // The label is a child of the text box, so its location is relative to the box. It
            // starts hidden, with previewShow false.
            this.Controls.Add(preview);
            preview.Hide();
        }

        protected void setPreviewText(string value) {
            // Shows the label only when the new placeholder is non-empty and Text is empty. Hides
            // it when Text already has content or the placeholder is cleared.
            preview.Text = value;
            if (preview.Text.Length > 0) {
                if (previewShow) {
                    if (Text.Length > 0) {
                        preview.Hide();
                        previewShow = false;
                    }
                } else {
                    if (Text.Length < 1) {
                        preview.Show();
                        previewShow = true;
                    }
                }
            } else {
                if (previewShow) {
                    preview.Hide();
                    previewShow = false;
                }
            }
        }
    }
}
