// Reaches the main window's parts the way a person does: the tab buttons by their text and the
// converter's boxes and lists by their names.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalsaNor;
using UnitConvert;

class MainWindow
{
    public readonly Form1 form = new Form1();

    public MainWindow()
    {
        form.Show();
    }

    public T Find<T>(string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    public T Panel<T>() where T : Control
    {
        return form.Controls[0].Controls.OfType<T>().Single();
    }

    public void Tab(string text)
    {
        form.Controls[0].Controls.OfType<TabCtlBut>().Single(b => b.Text == text).PerformClick();
    }

    /// <summary>
    /// Moves focus out of the named field, as a click elsewhere does.
    /// </summary>
    public void Leave(string name)
    {
        typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Find<Control>(name), new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// Types the quantity, picks the units by list position and presses Enter in the input box.
    /// </summary>
    public string Convert(string quantity, int from, int to)
    {
        var input = Find<jComTextbox>("textBox1");
        input.Text = quantity;
        Find<jComComboBox>("comboBox1").SelectedIndex = from;
        Find<jComComboBox>("comboBox2").SelectedIndex = to;
        KeyInput.Press(input, Keys.Enter);
        return Find<jComTextbox>("textBox2").Text;
    }
}
