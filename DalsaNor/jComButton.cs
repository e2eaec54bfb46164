/*
 * A flat Button in the jComTextbox colors. A mouse click raises Click as usual; Enter or Escape
 * pressed on the focused button raises ButtonPressEvent instead of the form's dialog key
 * processing, so Enter reaches the handler once and Escape reaches the escape handler.
 */
using System;
using System.Windows.Forms;

namespace DalsaNor {
    public class jComButton : Button {
        private jVideolistGraphics comGraphics;

        public delegate void ButtonPressEventHandler(object sender, ButtonPressEventArgs e);
        public event ButtonPressEventHandler ButtonPressEvent;

        public jComButton() {
            comGraphics = new jVideolistGraphics();
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderColor = comGraphics.lightColor;
            this.ForeColor = comGraphics.textColor;
            this.BackColor = comGraphics.panelColor;
        }

        protected override bool IsInputKey(Keys keyData) {
            if ((keyData == Keys.Escape) || (keyData == Keys.Enter)) {
                if (ButtonPressEvent != null)
                    ButtonPressEvent(this, new ButtonPressEventArgs(keyData));
                return true;
            } else
                return base.IsInputKey(keyData);
        }
    }
}
