/*
 * Tests AppOptions' save file and jVideolistGraphics' text fitting and rounded drawing. Each test
 * starts by deleting the save file, so a new AppOptions finds nothing saved.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DalsaNor;
using NUnit.Framework;

[TestFixture]
public class DalsaNorTests
{
    [SetUp]
    public void NoSavedOptions()
    {
        new AppOptions().saveFile.Delete();
    }

    [Test]
    public void LayoutOptionsReadBackWhatWasWritten()
    {
        var options = new AppOptions();
        // With no file, readOptions returns false and the fields keep their defaults: 208 for
        // splitDist and -1 for size and place.
        Assert.IsFalse(options.readOptions());
        Assert.AreEqual(new object[] { 208, -1, -1, true, false, false, false },
            new object[] { options.splitDist, options.sizeWidth, options.xPos, options.listPanelShow, options.visualPanelShow, options.filterShow, options.windowMax });

        options.splitDist = 150;
        options.sizeWidth = 640;
        options.sizeHeight = 480;
        // -1 is written and read back like any other number, even though Form1 treats it as
        // nothing saved.
        options.xPos = -1;
        options.yPos = 12;
        options.listPanelShow = false;
        options.visualPanelShow = true;
        options.filterShow = true;
        options.windowMax = true;
        Assert.IsTrue(options.writeOptions());

        var back = new AppOptions();
        Assert.AreEqual(new object[] { 150, 640, 480, -1, 12, false, true, true, true },
            new object[] { back.splitDist, back.sizeWidth, back.sizeHeight, back.xPos, back.yPos, back.listPanelShow, back.visualPanelShow, back.filterShow, back.windowMax });
    }

    [Test]
    public void BadNumberReadsBackAsMinusOne()
    {
        // A value that does not parse reads back as -1, field by field: the pair (800,tall) still
        // keeps 800 for the width.
        File.WriteAllText(new AppOptions().saveFile.FullName, "* comment\nsplitdist=wide\nsize=(800,tall)\n");
        var options = new AppOptions();
        Assert.AreEqual(new[] { -1, 800, -1 }, new[] { options.splitDist, options.sizeWidth, options.sizeHeight });
    }

    [Test]
    public void ResizeTextShrinksToFitAndStopsAtTheMinimum()
    {
        var graphics = new jVideolistGraphics();
        // A 120 by 30 box forces the font below maxPointSize but leaves it above minPointSize.
        graphics.resizeText("label text line", new Rectangle(0, 0, 120, 30), 1);
        Assert.Less(graphics.titlePointSize, graphics.maxPointSize);
        Assert.Greater(graphics.titlePointSize, graphics.minPointSize);
        Assert.Less(TextRenderer.MeasureText("label text line", graphics.font).Width, 120);

        // A 10 by 5 box cannot hold the text at any size, so the size stops at minPointSize.
        graphics.resizeText("label text line", new Rectangle(0, 0, 10, 5), 1);
        Assert.AreEqual(graphics.minPointSize, graphics.titlePointSize);
    }

    [Test]
    public void RoundedWindowCornersTakeTheMaskColor()
    {
        var graphics = new jVideolistGraphics();
        var bitmap = new Bitmap(200, 100);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            g.Clear(Color.White);
            // The window is one pixel smaller than the bitmap, so the tested corners at 198 and 98
            // lie inside it. The white centre shows that only the corners take the mask color.
            graphics.defineRoundedWindow(new Rectangle(0, 0, 199, 99), Color.Magenta);
            graphics.drawForm(g);
        }
        foreach (Point corner in new[] { new Point(0, 0), new Point(198, 0), new Point(198, 98), new Point(0, 98) })
            Assert.AreEqual(Color.Magenta.ToArgb(), bitmap.GetPixel(corner.X, corner.Y).ToArgb(), corner.ToString());
        Assert.AreEqual(Color.White.ToArgb(), bitmap.GetPixel(100, 60).ToArgb());
    }
}
