/*
 * The key that raised a control's press event. isReturn is true for Enter and false for Escape or
 * any other key, which the handlers read to choose between converting and escaping.
 */
using System;
using System.Windows.Forms;

namespace DalsaNor {
    public class ButtonPressEventArgs : EventArgs {
        public bool isReturn;

        public ButtonPressEventArgs(Keys keyData) {
            isReturn = (keyData == Keys.Enter);
        }
    }
}
