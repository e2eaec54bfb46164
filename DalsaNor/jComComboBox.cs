/*
 * A ComboBox in the jComTextbox colors that raises EscapeEvent when Escape or Enter is pressed,
 * the same way jComTextbox does.
 */
using System;
using System.Windows.Forms;

namespace DalsaNor {
    public class jComComboBox : ComboBox {
        private jVideolistGraphics comGraphics;

        public delegate void EscapeEventHandler(object sender, ButtonPressEventArgs e);
        /// <summary>
        /// Raised for both Escape and Enter, with the key passed in the event args.
        /// </summary>
        public event EscapeEventHandler EscapeEvent;

        public jComComboBox() {
            comGraphics = new jVideolistGraphics();
            this.ForeColor = comGraphics.textColor;
            this.BackColor = comGraphics.backColor;
        }

        protected override bool IsInputKey(Keys keyData) {
            // Escape and Enter stay with this control, so they reach EscapeEvent instead of the
            // form's dialog key processing.
            if ((keyData == Keys.Escape) || (keyData == Keys.Enter)) {
                if (EscapeEvent != null)
                    EscapeEvent(this, new ButtonPressEventArgs(keyData));
                return true;
            } else
                return base.IsInputKey(keyData);
        }
    }
}
