/*
 * Runs the whole Form1 through MainWindow. Deleting the UnitConvert options file before each test
 * makes the window open at its default size and place.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DalsaNor;
using NUnit.Framework;
using UnitConvert;

[TestFixture]
public class MainWindowTests
{
    [SetUp]
    public void NoSavedOptions()
    {
        new UnitConvert.AppOptions().saveFile.Delete();
    }

    [Test]
    public void OpensOnWeightAndEachTabShowsItsPanel()
    {
        var window = new MainWindow();
        Assert.AreEqual("UnitConvert", window.form.Text);
        Assert.IsTrue(window.Panel<ConvertCtl>().Visible);
        Assert.AreEqual("Pound", window.Find<ComboBox>("comboBox1").Text);

        string[] tabs = { "Weight", "Distance", "Temperature", "Volume", "Roman Numeral", "BMI", "About" };
        string[] firstUnit = { "Pound", "Mile", "Degree Fahrenheit", "Gallon (US liquid)", "Decimal Numeral" };
        for (int i = 0; i < tabs.Length; i++)
        {
            window.Tab(tabs[i]);
            // All five converter tabs share the single ConvertCtl and change only its lists, while
            // BMI and About each show their own panel.
            Assert.AreEqual(i < 5, window.Panel<ConvertCtl>().Visible, tabs[i]);
            Assert.AreEqual(i == 5, window.Panel<BodyMassIndexCtl>().Visible, tabs[i]);
            Assert.AreEqual(i == 6, window.Panel<AboutCtl>().Visible, tabs[i]);
            if (i < 5)
                Assert.AreEqual(firstUnit[i], window.Find<ComboBox>("comboBox1").Text);
        }
        window.form.Close();
    }

    [Test]
    public void SizeAndPlaceAreRestoredAndSavedOnClose()
    {
        var options = new UnitConvert.AppOptions();
        options.sizeWidth = 520;
        options.sizeHeight = 330;
        options.xPos = 40;
        options.yPos = 30;
        // Saved before the window opens, so Form1's constructor restores these values instead of
        // the defaults.
        options.writeOptions();

        var window = new MainWindow();
        Assert.AreEqual(new Size(520, 330), window.form.Size);
        Assert.AreEqual(new Point(40, 30), window.form.Location);
        // Form1_FormClosing saves this new place, because the window is in Normal state and Bounds
        // is used.
        window.form.Location = new Point(60, 50);
        window.form.Close();

        options = new UnitConvert.AppOptions();
        Assert.AreEqual(new[] { 520, 330, 60, 50 }, new[] { options.sizeWidth, options.sizeHeight, options.xPos, options.yPos });
    }

    [Test]
    public void EscapeInTheInputBoxClosesTheWindow()
    {
        var window = new MainWindow();
        // Escape in the input box reaches Form1.Close through the handler TabCtl was given, so the
        // form is disposed and the closing handler writes the options file.
        KeyInput.Press(window.Find<jComTextbox>("textBox1"), Keys.Escape);
        Assert.IsTrue(window.form.IsDisposed);
        Assert.IsTrue(new UnitConvert.AppOptions().saveFile.Exists);
    }
}
