/*
 * Checks the DalsaNor controls through KeyInput, which calls their protected key methods directly.
 * Only the preview test puts a control on a shown form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DalsaNor;
using NUnit.Framework;

[TestFixture]
public class ControlTests
{
    [Test]
    public void EscapeAndEnterReachTheHandlersWithIsReturn()
    {
        var seen = new List<string>();
        var box = new jComTextbox();
        box.EscapeEvent += (s, e) => seen.Add("box " + e.isReturn);
        var combo = new jComComboBox();
        combo.EscapeEvent += (s, e) => seen.Add("combo " + e.isReturn);
        var button = new jComButton();
        button.ButtonPressEvent += (s, e) => seen.Add("button " + e.isReturn);

        foreach (Control c in new Control[] { box, combo, button })
        {
            Assert.IsTrue(KeyInput.Press(c, Keys.Enter));
            Assert.IsTrue(KeyInput.Press(c, Keys.Escape));
            KeyInput.Press(c, Keys.A);
        }
        // The A presses add nothing, because only Escape and Enter raise the events. Enter is
        // pressed first on each control, so each pair reads True then False.
        CollectionAssert.AreEqual(new[] { "box True", "box False", "combo True", "combo False", "button True", "button False" }, seen);
    }

    /// <summary>
    /// Characters are tried one at a time against what the box already holds, so a character can be
    /// kept or dropped depending on its position. In "(55) 1" the ")" and the space are dropped,
    /// giving "(551".
    /// </summary>
    [TestCase(jComTextboxFormat.NumericOnly, "12a.3-", "123")]
    [TestCase(jComTextboxFormat.PhoneNumber, "(555) 123-4567x", "(555) 123-4567")]
    [TestCase(jComTextboxFormat.PhoneNumber, "(55) 1", "(551")]
    [TestCase(jComTextboxFormat.ZipCode, "1234-5-6789012", "12345-6789")]
    [TestCase(jComTextboxFormat.Decimal, "1.5kg", "1.5")]
    [TestCase(jComTextboxFormat.Alphanumeric, "MCM xiv 1.", "MCM xiv 1.")]
    public void EachFormatKeepsOnlyItsCharacters(jComTextboxFormat format, string typed, string kept)
    {
        Assert.AreEqual(kept, KeyInput.Type(new jComTextbox(format), typed));
    }

    [Test]
    public void PreviewShowsOnlyWhileTheBoxIsEmpty()
    {
        var form = new Form();
        var box = new jComTextbox();
        form.Controls.Add(box);
        form.Show();
        // The test takes the box's first child control as its preview label.
        Label preview = (Label)box.Controls[0];

        box.previewText = "Convert from value";
        Assert.IsTrue(preview.Visible);
        box.Text = "12";
        Assert.IsFalse(preview.Visible);
        // Setting the preview again while the box holds text must leave it hidden.
        box.previewText = "Convert from value";
        Assert.IsFalse(preview.Visible);
        form.Close();
    }
}
