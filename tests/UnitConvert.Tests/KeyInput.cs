// Sends keys the way Windows Forms hands them to a control: IsInputKey for Escape and Enter, and
// OnKeyPress for each typed character, which the box keeps unless the press is marked Handled.
using System.Reflection;
using System.Windows.Forms;

static class KeyInput
{
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

    public static bool Press(Control control, Keys key)
    {
        return (bool)typeof(Control).GetMethod("IsInputKey", Hidden).Invoke(control, new object[] { key });
    }

    public static string Type(TextBox box, string text)
    {
        foreach (char c in text)
        {
            var e = new KeyPressEventArgs(c);
            typeof(Control).GetMethod("OnKeyPress", Hidden).Invoke(box, new object[] { e });
            if (!e.Handled)
                box.Text += c;
        }
        return box.Text;
    }
}
