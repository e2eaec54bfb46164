/*
 * Holds the pens, brushes, colors, fonts and corner paths for drawing a custom window frame and
 * its panels through GDI+. defineRoundedWindow must run before drawForm or drawTransparentCorners:
 * it stores the window rectangle and builds five paths. Slots 0–3 are the corner masks and slot 4
 * is one open outline that the four corner calls extend in turn. resizeText changes the shared
 * titlePointSize, which drawTitleText then reads, so the title is sized by the last fit. The other
 * box, line and gradient routines only use the color fields and the Graphics passed in.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DalsaNor
{
    /// <summary>
    /// One instance keeps the state that every drawing call reads, so color or font changes made to
    /// its public fields show up in later calls.
    /// </summary>
    public class jVideolistGraphics 
    {
        /// <summary>
        /// Used only by drawTitleText; the constructor sets it to center text both ways inside the
        /// given rectangle.
        /// </summary>
        public TextFormatFlags textFormatFlags;

        /// <summary>
        /// font is the main font and font2 a second slot; both take their size from titlePointSize
        /// when regenFont or resizeText rebuilds them.
        /// </summary>
        public Font font;
        public Font font2;
        public Color textColor;
        public Color backColor;
        public Color panelColor;
        public Color spaceColor;
        public Color lightColor;
        public Color liteGrad;
        public Color darkGrad;
        public Color hoverLiteGrad;
        public Color hoverDarkGrad;
        public Color selectColor;

        /// <summary>
        /// Filled with the mask color by defineRoundedWindow; drawTransparentCorners skips drawing
        /// while this is null.
        /// </summary>
        public SolidBrush transparent;
        public SolidBrush backBrush;

        public Pen lightPen;
        /// <summary>
        /// Five pens built once by createShadowPen in the constructor; drawShadowLines draws one
        /// row per pen.
        /// </summary>
        private Pen[] shadow;

        /// <summary>
        /// Null until defineRoundedWindow runs; then slots 0–3 hold the closed corner mask figures
        /// and slot 4 holds the open outline traced around the whole window.
        /// </summary>
        private GraphicsPath[] gPath;
        /// <summary>
        /// Empty until defineRoundedWindow copies the window rectangle; defineCorner and drawForm
        /// read it for the outline and border positions.
        /// </summary>
        private Rectangle formRect;
        public Image iconImage;

        /// <summary>
        /// The title size read by regenFont, resizeText and drawTitleText; resizeText overwrites
        /// it, so a fit done for one font also changes the size used for the other.
        /// </summary>
        public float titlePointSize;
        /// <summary>
        /// resizeText starts at maxPointSize and steps down 1 point at a time, stopping at or below
        /// minPointSize.
        /// </summary>
        public float minPointSize;
        public float maxPointSize;

        public bool flagReverse;

        // construct a class instance
        public jVideolistGraphics()
        {
            // titlePointSize must be set before the regenFont call below, because regenFont builds
            // the font at that size: 14 points here.
            titlePointSize  = 14.0F;
            minPointSize    = 9.0F;
            maxPointSize    = 24.0F;
            flagReverse     = false;

            // Initialize class variables for panel drawing...
            textFormatFlags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            // Only the main font is built here; font2 stays null until regenFont or resizeText is
            // called with a fontnumber other than 1.
            regenFont("Calibri", FontStyle.Regular, 1);
            textColor   = Color.FromArgb(255, 245, 245, 245);
            backColor   = Color.FromArgb(255, 83, 83, 83);
            panelColor  = Color.FromArgb(255, 70, 70, 70);
            spaceColor  = Color.FromArgb(255, 40, 40, 40);
            lightColor  = Color.FromArgb(255, 106, 106, 106);

            darkGrad    = Color.FromArgb(255, 216, 222, 225);
            liteGrad    = Color.FromArgb(255, 245, 245, 245);
            
            hoverDarkGrad = Color.FromArgb(255, 185, 202, 214);
            hoverLiteGrad = Color.FromArgb(255, 230, 238, 243);

            // Color for highlighting the panel rows when the mouse is passing over them.  These
            // colors were determined by picking selected XP colors that we like with the Hue, 
            //Saturation and Brightness color picker for dotnet.
            selectColor = Color.FromArgb(255, 185, 222, 228);

            backBrush = new SolidBrush(backColor);

            lightPen = new Pen(new SolidBrush(lightColor));

            formRect = new Rectangle();
            gPath = null;
            transparent = null;

            // Must run in the constructor because drawShadowLines reads the shadow array and does
            // not check for null.
            createShadowPen();
        }
        
        // clean and free up any allocated memory in this class instance...
        public void close()
        {
            // Each disposed object is set to null so calling close twice does nothing the second
            // time. After close, drawTransparentCorners draws nothing, and defineRoundedWindow
            // must run again before drawForm.
            if (backBrush != null)
            {
                backBrush.Dispose();
                backBrush = null;
            }

            if (transparent != null)
            {
                transparent.Dispose();
                transparent = null;
            }

            if (lightPen != null)
            {
                lightPen.Dispose();
                lightPen = null;
            }

            // Every slot of a non-null gPath is filled by defineRoundedWindow, so disposing all of
            // them by index is valid here.
            if (gPath != null)
            {
                for (int i = 0; i < gPath.Length; i++)
                    gPath[i].Dispose();
                gPath = null;
            }
        }

        // allow the default font for the class to be modified...
        public void regenFont(string name, FontStyle styl, int fontnumber=1)
        {
            // Any fontnumber other than 1 selects font2, for example 0 or 3 as well as 2.
            if(fontnumber==1)
                font = new Font(name, titlePointSize, styl, GraphicsUnit.Point);
            else
                font2 = new Font(name, titlePointSize, styl, GraphicsUnit.Point);
        }

        // setup the font size to work with a given rectangle area.
        public void resizeText(string text, Rectangle textRect, int fontnumber = 1)
        {
            // An empty string leaves both the fonts and titlePointSize unchanged. A null string
            // throws here, because Length is read without a check.
            if (text.Length < 1)
                return;

            Size size = new Size();
            Font ft;
            bool cont = true;
            // Searches downward from the largest size. With max 24 and min 9, a text that fits
            // only at 17 points is measured at 24, 23, … 17, which is eight measurements.
            float sz = maxPointSize;
            while (cont)
            {
                // Each trial font is measured in Regular style and disposed in the finally block,
                // even when a break leaves the loop.
                ft = new Font(font.Name, sz, FontStyle.Regular, GraphicsUnit.Point);
                try
                {
                    size = TextRenderer.MeasureText(text, ft);
                    // Checked after measuring, so the loop ends at the first size at or below
                    // minPointSize whether the text fits or not. With a fractional minimum such as
                    // 9.5, the steps go 10 then 9, and the result is 9.
                    if (sz <= minPointSize)
                    {
                        // we don't have anything else to shrink, so just let it go...
                        break;
                    }

                    // A fit must be strictly smaller in both width and height. For example, a
                    // 200-wide measurement in a 200-wide rectangle counts as too big and shrinks
                    // the size again.
                    if (size.Width >= textRect.Width || size.Height >= textRect.Height)
                        sz -= 1.0F;
                    else
                    {
                        // we have a good fit for the rectangle, so let it go...
                        break;
                    }
                }
                finally
                {
                    if (ft != null)
                        ft.Dispose();
                }
            }

            // now, lets just resize the font that we want now...
            titlePointSize = sz;
            // Both branches take their name and style from font, so font2 is rebuilt with the main
            // font's face and style at the new size.
            if(fontnumber==1)
                font = new Font(font.Name, titlePointSize, font.Style, GraphicsUnit.Point);
            else
                font2 = new Font(font.Name, titlePointSize, font.Style, GraphicsUnit.Point);
        }

        // setup the font size to work with a given rectangle area.
        public void resizeText(string text, RectangleF textRect, int fontnumber = 1)
        {
            // The casts truncate toward zero: a width of 199.7 becomes 199, so the fit is tested
            // against a rectangle that may be slightly smaller.
            resizeText(text, new Rectangle((int)textRect.X,(int)textRect.Y,(int)textRect.Width,(int)textRect.Height), fontnumber);
        }


        // draw the given text string on the graphics in the rectangular area given...
        public void drawTitleText(Graphics g, string text, Rectangle textRect)
        {
            // Draws nothing for an empty string. The text is always bold at titlePointSize, in the
            // main font's face, whatever style font itself has.
            if (text.Length > 0)
                using(Font ft = new Font(font.Name, titlePointSize, FontStyle.Bold, GraphicsUnit.Point))
                {
                    TextRenderer.DrawText(g, text, ft, textRect, textColor, textFormatFlags);
                }
        }


        /// <summary>
        /// Traces a closed rectangle outline in lightColor. Its far corners sit at x+w and y+h, so
        /// for x=0 and w=10 the top edge runs from pixel 0 to pixel 10.
        /// </summary>
        public void drawBox(Graphics g, int x, int y, int w, int h)
        {
            Pen pen  = new Pen(new SolidBrush(lightColor));
            Point[] pts = new Point[5];

            pts[0]  = new Point(x, y);
            pts[1]  = new Point(x+w, pts[0].Y);
            pts[2]  = new Point(pts[1].X, pts[0].Y+h);
            pts[3]  = new Point(pts[0].X, pts[2].Y);
            pts[4]  = new Point(pts[0].X, pts[0].Y);
            g.DrawLines(pen, pts);
        }


        // draw an embossed 3d box around the given rectangle area..
        public void draw3DBox(Graphics g, int x, int y, int w, int h)
        {
            draw3DBox(g, new Rectangle(x, y, w, h));
        }


        /// <summary>
        /// Draws four nested one-pixel rings. Each ring has a top-left L from tclr and a
        /// bottom-right L from bclr, and each ring sits one pixel further inside the last.
        /// </summary>
        public void draw3DBox(Graphics g, Rectangle rect)
        {
            // tclr[i] and bclr[i] are gray levels for ring i, with the same value on the red,
            // green and blue channels.
            int[] tclr = new int[4];
            int[] bclr = new int[4];
            tclr[0] = 121;
            tclr[1] = 117;
            tclr[2] = 108;
            tclr[3] = 93;
            bclr[0] = 42;
            bclr[1] = 59;
            bclr[2] = 69;
            bclr[3] = 79;

            Point[] tline = new Point[3];
            Point[] bline = new Point[3];
            // The top-left L starts at the top-right pixel, runs left to the origin, then runs
            // down to the bottom-left pixel. For rect (0,0,20,10) that is (19,0), (0,0), (0,9).
            tline[0] = new Point(rect.X + rect.Width - 1, rect.Y);
            tline[1] = new Point(rect.X, rect.Y);
            tline[2] = new Point(rect.X, rect.Y + rect.Height - 1);
            // The bottom-right L starts one row below the top L's first point, so the two colors
            // do not overlap at that corner. For the same rect it runs (19,1), (19,9), (1,9).
            bline[0] = new Point(rect.X + rect.Width - 1, rect.Y + 1);
            bline[1] = new Point(bline[0].X, rect.Y + rect.Height - 1);
            bline[2] = new Point(rect.X + 1, bline[1].Y);

            // After each ring every point moves one pixel inward. In the example the second top L
            // is (18,1), (1,1), (1,8).
            for (int i = 0; i < tclr.Length; i++)
            {
                Pen tp = new Pen(new SolidBrush(Color.FromArgb(255, tclr[i], tclr[i], tclr[i])));
                Pen bp = new Pen(new SolidBrush(Color.FromArgb(255, bclr[i], bclr[i], bclr[i])));
                g.DrawLines(tp, tline);
                g.DrawLines(bp, bline);
                tline[0].X -= 1;
                tline[0].Y += 1;
                tline[1].X += 1;
                tline[1].Y += 1;
                tline[2].X += 1;
                tline[2].Y -= 1;
                bline[0].X -= 1;
                bline[0].Y += 1;
                bline[1].X -= 1;
                bline[1].Y -= 1;
                bline[2].X += 1;
                bline[2].Y -= 1;
            }
        }

        // draw an embossed 3d box around the given rectangle area...
        public void xpillowEmboss(Graphics g, Rectangle rect)
        {
            // Draws four layers from the outside in: a closed textColor outline, a closed light
            // rectangle inset by one pixel, then two bottom-right Ls one and two pixels further
            // in.
            Pen outline = new Pen(new SolidBrush(textColor));
            Pen top     = new Pen(new SolidBrush(Color.FromArgb(255, 249, 249, 255)));
            Pen bottom  = new Pen(new SolidBrush(Color.FromArgb(255, 106, 128, 146)));
            Pen inline  = new Pen(new SolidBrush(Color.FromArgb(255, 199, 206, 219)));

            Point[] tpts = new Point[5];
            Point[] bpts = new Point[3];

            tpts[0] = new Point(rect.X + rect.Width - 1, rect.Y);
            tpts[1] = new Point(rect.X, rect.Y);
            tpts[2] = new Point(rect.X, rect.Y + rect.Height - 1);
            tpts[3] = new Point(tpts[0].X, tpts[2].Y);
            tpts[4] = new Point(tpts[0].X, tpts[0].Y);

            g.DrawLines(outline, tpts);

            // Moves the five points of the closed outline to a rectangle inset one pixel on the
            // top, left and bottom. Point 4 is reset to equal point 0 so the figure closes again.
            tpts[0].Y += 1;
            tpts[1].X += 1;
            tpts[1].Y += 1;
            tpts[2].X += 1;
            tpts[2].Y -= 1;
            tpts[3].Y -= 1;
            tpts[4].X = tpts[0].X;
            tpts[4].Y = tpts[0].Y;
            g.DrawLines(top, tpts);

            // The first bottom-right L lies on the bottom row and the second-from-right column. It
            // covers the bottom and right parts of the light rectangle just drawn.
            bpts[0] = new Point(rect.X + 1, rect.Y + rect.Height - 2);
            bpts[1] = new Point(rect.X + rect.Width - 2, bpts[0].Y);
            bpts[2] = new Point(bpts[1].X, rect.Y + 1);

            g.DrawLines(bottom, bpts);

            // The second L moves one pixel left and up from the first, and its vertical run ends
            // at rect.Y.
            bpts[0].X += 1;
            bpts[0].Y -= 1;
            bpts[1].X -= 1;
            bpts[1].Y = bpts[0].Y;
            bpts[2].X = bpts[1].X;
            bpts[2].Y -= 1;
            g.DrawLines(inline, bpts);
        }


        // convert to a pillowed embossed look inside the desired rectangle area.
        public void pillowEmboss(Graphics g, Rectangle rect)
        {
            // Pen 0 draws the outline. Pens 1–3 draw pairs of horizontal lines, and pens 4–6 draw
            // pairs of vertical lines, all in the gray levels of ptclr.
            Pen[] pens    = new Pen[7];
            Point[] lines = new Point[5];
            Point[] edge  = new Point[2];

            int[] ptclr = {35, 177, 156, 113, 124, 119, 100};

            for (int i = 0; i < pens.Length; i++)
                pens[i] = new Pen(new SolidBrush(Color.FromArgb(255, ptclr[i], ptclr[i], ptclr[i])));

            // The outline's top edge runs the full width, but its bottom edge is at rect.Height-4
            // and its right edge at rect.Width-4. This leaves a 3-pixel strip below and to the
            // right for the shaded lines. For rect (0,0,40,20), bottom is y=16 and right is x=36.
            lines[0] = new Point(rect.X + rect.Width - 1, rect.Y);
            lines[1] = new Point(rect.X, lines[0].Y);
            lines[2] = new Point(rect.X, rect.Y + rect.Height - 4);
            lines[3] = new Point(rect.X + rect.Width - 4, lines[2].Y);
            lines[4] = new Point(lines[3].X, lines[0].Y);

            g.DrawLines(pens[0], lines);

            // Starts the first horizontal just under the top edge, running from the outline's
            // right edge back to one pixel inside the left.
            edge[0] = new Point(lines[4].X, lines[0].Y + 1);
            edge[1] = new Point(rect.X + 1, edge[0].Y);

            // Pass i draws a top line at rect.Y+i and a bottom line i pixels below the outline's
            // bottom. The next top line is then set one row lower and one pixel shorter at each
            // end. In the 40x20 example, i=1 draws y=1 and y=17 from x=36 to x=1, and i=2 draws
            // y=2 and y=18 from x=35 to x=2.
            for (int i = 1; i < 4; i++)
            {
                g.DrawLine(pens[i], edge[0], edge[1]);
                edge[0].Y = lines[2].Y + i;
                edge[1].X = lines[1].X + i;
                edge[1].Y = edge[0].Y;
                g.DrawLine(pens[i], edge[0], edge[1]);
                edge[0].X = lines[4].X - i;
                edge[0].Y = lines[0].Y + i + 1;
                edge[1].X = rect.X + i + 1;
                edge[1].Y = edge[0].Y;
            }

            // s counts 1 to 3 alongside pen indexes 4 to 6.
            int s = 1;
            for (int i = 4; i < 7; i++, s++)
            {
                edge[0].X = lines[1].X + s;
                edge[0].Y = lines[1].Y + s;
                edge[1].X = edge[0].X;
                edge[1].Y = lines[2].Y - s;
                g.DrawLine(pens[i], edge[0], edge[1]);
                // The right vertical sits s pixels beyond the outline's right edge and runs down
                // to one row below the bottom edge. In the 40x20 example, s=1 draws x=1 from y=1
                // to y=15 on the left, and x=37 from y=1 to y=17 on the right.
                edge[0].X = lines[3].X + s;
                edge[1].X = edge[0].X;
                edge[1].Y += s + 1;
                g.DrawLine(pens[i], edge[0], edge[1]);
            }
        }


        // draw single or multiple shadow lines...
        public void drawShadowLines(Graphics g, int topx, int topy, int width)
        {
            // Draws one row per shadow pen, five in all. Each row is one pixel below the last,
            // from topx to topx+width.
            for (int i = 0; i < shadow.Length; i++)
                g.DrawLine(shadow[i],
                    new Point(topx, topy + i),
                    new Point(topx + width, topy + i));
        }

        /// <summary>
        /// Three stacked one-pixel rows starting at topy, using the same three colors as the
        /// bottom-right lines of outlineTitlebar.
        /// </summary>
        public void draw3Dline(Graphics g, int topx, int topy, int width)
        {
            Pen[] ptclr = new Pen[3];
            ptclr[0] = new Pen(new SolidBrush(Color.FromArgb(255, 67, 92, 107)));
            ptclr[1] = new Pen(new SolidBrush(Color.FromArgb(255, 107, 127, 138)));
            ptclr[2] = new Pen(new SolidBrush(Color.FromArgb(255, 199, 206, 210)));

            for (int i = 0; i < ptclr.Length; i++)
                g.DrawLine(ptclr[i], new Point(topx, topy + i), new Point(topx + width, topy + i));
        }


        // draw only 3 outline lines on given rectangle area...
        public void outlineTitlebar(Graphics g, Rectangle rect)
        {
            // Draws three bottom-right Ls that step outward, then a light top-left L along the
            // rectangle's own top and left edges.
            Pen[]  ptclr   = new Pen[3];
            Point[] points = new Point[3];

            ptclr[0] = new Pen(new SolidBrush(Color.FromArgb(255, 67, 92, 107)));
            ptclr[1] = new Pen(new SolidBrush(Color.FromArgb(255, 107, 127, 138)));
            ptclr[2] = new Pen(new SolidBrush(Color.FromArgb(255, 199, 206, 210)));

            // The first L starts 3 pixels in from the bottom and right, so the three passes end on
            // the last row and column: Y+H-1 and X+W-1.
            points[0] = new Point(rect.X, rect.Y + rect.Height - 3);
            points[1] = new Point(rect.X + rect.Width - 3, points[0].Y);
            points[2] = new Point(points[1].X, rect.Y + 3);
            // Each pass moves the bottom line one row down, the right line one column right, and
            // the right line's top end one row up.
            for (int i = 0; i < ptclr.Length; i++)
            {
                g.DrawLines(ptclr[i], points);
                points[0].Y += 1;
                points[1].Y += 1;
                points[1].X += 1;
                points[2].X += 1;
                points[2].Y -= 1;
            }

            // The top-left L runs from the right end at X+W along the top row and down the left
            // column to Y+H.
            points[0].X = rect.X + rect.Width;
            points[0].Y = rect.Y;
            points[1].X = rect.X;
            points[1].Y = points[0].Y;
            points[2].X = points[1].X;
            points[2].Y = rect.Y + rect.Height;

            for (int i = 0; i < 3; i++)
            {
                // Gives gray levels 250, 248 and 246 for i = 0, 1 and 2, drawn along the same
                // top-left L.
                int clr = 250 - ((i + 1) * 2 - 2);
                Pen p   = new Pen(new SolidBrush(Color.FromArgb(255, clr, clr, clr)));
                g.DrawLines(p, points);
            }
        }

        // fill the give rectangle area with a vertical gradient colors the xp way...
        public void fillLinearGradient(Graphics g, Rectangle rect, bool fReverse=false)
        {
            LinearGradientBrush brush;

            // A vertical gradient from liteGrad at the top to darkGrad at the bottom; fReverse
            // swaps the two ends.
            if(!fReverse)
                brush   = new LinearGradientBrush(rect, liteGrad, darkGrad, LinearGradientMode.Vertical);
            else
                brush   = new LinearGradientBrush(rect, darkGrad, liteGrad, LinearGradientMode.Vertical);
            g.FillRectangle(brush, rect);
        }

        // fill the give rectangle area with a rectangular gradient colors the xp way...
        public void fillRectangleGradient(Graphics g, Rectangle rect, bool fReverse = false)
        {
            // The path gradient shades from a center color out to the rectangle's edges. By
            // default the center is darkGrad and the edges liteGrad; fReverse swaps them.
            GraphicsPath   path   = new GraphicsPath();
            PathGradientBrush brush;

            Color[] surrounds = new Color[] {liteGrad};

            path.AddRectangle(rect);
            brush = new PathGradientBrush(path);
            // A single surround color applies to every point of the rectangle path, so all four
            // edges end in the same color.
            if (!fReverse)
            {
                brush.CenterColor = darkGrad;
                brush.SurroundColors = surrounds;
            }
            else
            {
                surrounds[0] = darkGrad;
                brush.CenterColor = liteGrad;
                brush.SurroundColors = surrounds;
            }

            // fill the given rectangle area...
            g.FillRectangle(brush, rect);
        }


        // define the areas to mask out for a windows with rounded corners.
        // ----------------------------------------------------------------
        public void defineRoundedWindow(Rectangle winrect, Color transparentclr)
        {
            // Paths from an earlier call are disposed before the array is replaced, so the window
            // can be redefined after a resize.
            if (gPath != null)
                for (int i = 0; i < gPath.Length; i++)
                    gPath[i].Dispose();

            gPath       = new GraphicsPath[5];
            // formRect must be stored before the corner loop, because defineCorner reads formRect
            // for the outline's straight segments.
            formRect    = new Rectangle(winrect.X, winrect.Y, winrect.Width, winrect.Height);

            // The corner loop below runs indexes 0 to 4 in order. Index 0 creates the outline path
            // in slot 4, indexes 1–3 append to it, and index 4 falls to defineCorner's default
            // case, which leaves slot 4 as the outline.
            transparent = new SolidBrush(transparentclr);

            // corner arc sections...
            for (int i = 0; i < gPath.Length; i++)
                defineCorner(i, winrect);
        }


        // draw the transparent regions on the window to make the corners look rounded...
        // ------------------------------------------------------------------------------
        public void drawTransparentCorners(Graphics g)
        {
            // Does nothing until defineRoundedWindow has set both the brush and the paths.
            if (transparent != null && gPath != null && gPath.Length > 0)
            {
                // Stops one short of the array's end so only the four corner masks are filled. The
                // outline in slot 4 is left for drawForm.
                for (int i = 0; i < gPath.Length - 1; i++)
                    g.FillPath(transparent, gPath[i]);
            }
        }

        // draw the lines on the form to make the corners look rounded...
        // --------------------------------------------------------------
        public void drawForm(Graphics g, int titleHeight=32, bool fDrawInborder=true)
        {
            // Border rectangle inset 8 pixels on the left, 9 on the right and bottom, and starting
            // titleHeight below the top. For formRect (0,0,400,300) and titleHeight 32, it runs
            // from (8,32) to (391,291).
            Point[] line = new Point[5];

            line[0] = new Point(formRect.X+8, formRect.Y + titleHeight);
            line[1] = new Point(formRect.X+formRect.Width-9, line[0].Y);
            line[2] = new Point(line[1].X, formRect.Y + formRect.Height - 9);
            line[3] = new Point(line[0].X, line[2].Y);
            line[4] = new Point(line[0].X, line[0].Y);

            // lets capture the form corner areas after we redraw the form...
            g.DrawPath(new Pen(new SolidBrush(Color.Black)), gPath[4]);
            // Filled after the black outline so the corner masks cover any outline pixels that
            // fall inside the masked corners. Calling drawForm before defineRoundedWindow fails on
            // the null gPath above.
            drawTransparentCorners(g);

            // draw the outine box lines for the class form...
            if(fDrawInborder)
                g.DrawLines(new Pen(new SolidBrush(spaceColor)), line);
            // A light line one pixel below and inside the border's top edge. In the example it
            // runs (9,33) to (390,33).
            g.DrawLine(lightPen,
                       new Point(line[0].X+1, line[0].Y+1),
                       new Point(line[1].X-1, line[1].Y+1));

            // lets draw the matching topside of the form...
            g.DrawLine(lightPen,
                        new Point(formRect.X+8, formRect.Y+1),
                        new Point(formRect.X+formRect.Width-9, formRect.Y+1));

            // lets overlay the icon on the titlebar...
            if (iconImage != null)
            {
                // Placed at a fixed (25,8) in the Graphics coordinates, not offset by formRect.
                g.DrawImage(iconImage, new Point(25, 8));
            }

        }
        
        
        // create a custom defined shadow line pen for effects...
        // ------------------------------------------------------
        private void createShadowPen()
        {
            // Each channel rises from pen 0 to pen 4, so drawShadowLines fades from its darkest
            // top row to its lightest bottom row.
            shadow = new Pen[5];
            shadow[0] = new Pen(new SolidBrush(Color.FromArgb(255, 100, 128, 143)));
            shadow[1] = new Pen(new SolidBrush(Color.FromArgb(255, 133, 154, 165)));
            shadow[2] = new Pen(new SolidBrush(Color.FromArgb(255, 175, 188, 195)));
            shadow[3] = new Pen(new SolidBrush(Color.FromArgb(255, 208, 214, 217)));
            shadow[4] = new Pen(new SolidBrush(Color.FromArgb(255, 229, 231, 232)));
        }

        // define transparent regions for a rounded window corner...
        // ---------------------------------------------------------
        private bool xdefineCorner(int indx, Rectangle rect)
        {
            // Builds the same corner masks and outline as defineCorner. The difference is that
            // here corners 1–3 add their outline curve from the mask's own curve points, without a
            // one-pixel inset.
            Point[] turn = new Point[4];
            Point[] tpts = new Point[3];

            int indexToSet = indx;
            bool draw = false;

            switch (indexToSet)
            {
                case 0:
                    turn[0] = new Point(rect.X, rect.Y + 8);
                    turn[1] = new Point(rect.X + 2, rect.Y + 5);
                    turn[2] = new Point(rect.X + 4, rect.Y + 1);
                    turn[3] = new Point(rect.X + 8, rect.Y);
                    tpts[0] = new Point(rect.X, rect.Y + 8);
                    tpts[1] = new Point(rect.X, rect.Y);
                    tpts[2] = new Point(rect.X + 8, rect.Y);

                    // As in defineCorner, index 0 must run first: it creates the outline path that
                    // indexes 1–3 then extend.
                    gPath[4] = new GraphicsPath();
                    gPath[4].StartFigure();
                    gPath[4].AddBezier(turn[0], turn[1], turn[2], turn[3]);
                    gPath[4].AddLine(turn[3], new Point(formRect.X + formRect.Width - 8, turn[3].Y));
                    break;
                case 1:
                    turn[0] = new Point(rect.Width - 8, rect.Y);
                    turn[1] = new Point(turn[0].X + 5, turn[0].Y + 2);
                    turn[2] = new Point(turn[1].X + 2, turn[1].Y + 3);
                    turn[3] = new Point(rect.Width, rect.Y + 8);
                    tpts[0] = new Point(rect.Width - 8, rect.Y);
                    tpts[1] = new Point(rect.Width, rect.Y);
                    tpts[2] = new Point(rect.Width, rect.Y + 8);

                    gPath[4].AddBezier(turn[0], turn[1], turn[2], turn[3]);
                    gPath[4].AddLine(turn[3], new Point(turn[3].X, formRect.Y + formRect.Height - 8));
                    break;
                case 2:
                    turn[0] = new Point(rect.Width, rect.Height - 8);
                    turn[1] = new Point(turn[0].X - 3, turn[0].Y + 4);
                    turn[2] = new Point(turn[1].X - 2, turn[1].Y + 2);
                    turn[3] = new Point(rect.Width - 8, rect.Height);
                    tpts[0] = new Point(rect.Width, rect.Height - 8);
                    tpts[1] = new Point(rect.Width, rect.Height);
                    tpts[2] = new Point(rect.Width - 8, rect.Height);

                    gPath[4].AddBezier(turn[0], turn[1], turn[2], turn[3]);
                    gPath[4].AddLine(turn[3], new Point(formRect.X + 8, turn[3].Y));
                    break;
                case 3:
                    turn[0] = new Point(rect.X + 8, rect.Height);
                    turn[1] = new Point(turn[0].X - 4, turn[0].Y - 2);
                    turn[2] = new Point(turn[1].X - 2, turn[1].Y - 2);
                    turn[3] = new Point(rect.X, rect.Height - 8);
                    tpts[0] = new Point(rect.X + 8, rect.Height);
                    tpts[1] = new Point(rect.X, rect.Height);
                    tpts[2] = new Point(rect.X, rect.Height - 8);

                    gPath[4].AddBezier(turn[0], turn[1], turn[2], turn[3]);
                    gPath[4].AddLine(turn[3], new Point(turn[3].X, formRect.Y + 8));
                    break;
                default:
                    indexToSet = -1;
                    break;
            }

            // Only indexes 0–3 reach this point; any other index returns false and leaves gPath
            // untouched.
            if (indexToSet >= 0 && indexToSet < turn.Length)
            {
                draw = true;
                gPath[indexToSet] = new GraphicsPath();
                gPath[indexToSet].StartFigure();
                gPath[indexToSet].AddBezier(turn[0], turn[1], turn[2], turn[3]);
                gPath[indexToSet].AddLines(tpts);
                gPath[indexToSet].CloseFigure();
            }

            return (draw);
        }

        // define transparent regions for a rounded window corner...
        // ---------------------------------------------------------
        private bool defineCorner(int indx, Rectangle rect)
        {
            // Builds one 8-pixel rounded corner. turn is a Bézier from one edge to the other, and
            // square runs along the corner's outer right angle. Closing the two gives the mask
            // region outside the curve.
            Point[] turn = new Point[4];
            Point[] wline = new Point[4];
            Point[] square = new Point[3];

            int indexToSet  = indx;
            bool draw       = false;

            switch (indexToSet)
            {
                // The right and bottom corners are placed at rect.Width and rect.Height. These
                // match the window's right and bottom edges only when rect.X and rect.Y are 0.
                case 0:
                    turn[0]   = new Point(rect.X, rect.Y + 8);
                    turn[1]   = new Point(rect.X + 2, rect.Y + 5);
                    turn[2]   = new Point(rect.X + 4, rect.Y + 1);
                    turn[3]   = new Point(rect.X + 8, rect.Y);
                    square[0] = new Point(rect.X, rect.Y + 8);
                    square[1] = new Point(rect.X, rect.Y);
                    square[2] = new Point(rect.X + 8, rect.Y);

                    // Creates the outline path with the top-left curve plus the top edge to 8
                    // pixels before the right side. Later indexes add their segments to this same
                    // open figure, so index 0 must be defined first.
                    gPath[4]  = new GraphicsPath();
                    gPath[4].StartFigure();
                    gPath[4].AddBezier(turn[0], turn[1], turn[2], turn[3]);
                    gPath[4].AddLine(turn[3], new Point(formRect.X + formRect.Width - 8, turn[3].Y));
                    break;
                case 1:
                    turn[0]   = new Point(rect.Width - 8, rect.Y);
                    turn[1]   = new Point(turn[0].X + 2, turn[0].Y + 2);
                    turn[2]   = new Point(turn[1].X + 3, turn[1].Y + 3);
                    turn[3]   = new Point(rect.Width, rect.Y + 8);
                    square[0] = new Point(rect.Width, rect.Y + 8);
                    square[1] = new Point(rect.Width, rect.Y);
                    square[2] = new Point(rect.Width - 8, rect.Y);

                    // wline repeats the mask curve but ends one pixel inside the right edge, at
                    // rect.Width-1. This keeps the outline within the drawable area, where the
                    // mask's edge at rect.Width would not be. The right side then runs down to 8
                    // pixels above the bottom.
                    wline[0]  = new Point(rect.Width - 8, rect.Y);
                    wline[1]  = new Point(wline[0].X + 2, wline[0].Y + 2);
                    wline[2]  = new Point(wline[1].X + 3, wline[1].Y + 3);
                    wline[3]  = new Point(rect.Width - 1, rect.Y + 8);

                    gPath[4].AddBezier(wline[0], wline[1], wline[2], wline[3]);
                    gPath[4].AddLine(wline[3], new Point(wline[3].X, formRect.Y + formRect.Height - 8));
                    break;
                case 2:
                    turn[0]   = new Point(rect.Width, rect.Height - 8);
                    turn[1]   = new Point(turn[0].X - 3, turn[0].Y + 4);
                    turn[2]   = new Point(turn[1].X - 2, turn[1].Y + 2);
                    turn[3]   = new Point(rect.Width - 8, rect.Height);
                    square[0] = new Point(rect.Width - 8, rect.Height);
                    square[1] = new Point(rect.Width, rect.Height);
                    square[2] = new Point(rect.Width, rect.Height - 8);

                    // The bottom-right outline curve is inset one pixel on both axes, then the
                    // bottom edge runs left to formRect.X+8.
                    wline[0]  = new Point(rect.Width - 1, rect.Height - 8);
                    wline[1]  = new Point(wline[0].X - 3, wline[0].Y + 4);
                    wline[2]  = new Point(wline[1].X - 2, wline[1].Y + 2);
                    wline[3]  = new Point(rect.Width - 8, rect.Height - 1);
                    gPath[4].AddBezier(wline[0], wline[1], wline[2], wline[3]);
                    gPath[4].AddLine(wline[3], new Point(formRect.X + 8, wline[3].Y));
                    break;
                case 3:
                    turn[0]   = new Point(rect.X + 8, rect.Height);
                    turn[1]   = new Point(turn[0].X - 4, turn[0].Y - 2);
                    turn[2]   = new Point(turn[1].X - 2, turn[1].Y - 2);
                    turn[3]   = new Point(rect.X, rect.Height - 8);
                    square[0] = new Point(rect.X + 8, rect.Height);
                    square[1] = new Point(rect.X, rect.Height);
                    square[2] = new Point(rect.X, rect.Height - 8);

                    // The bottom-left outline curve starts one row up, at rect.Height-1, then the
                    // left side runs up to formRect.Y+8, which is where the top-left curve began.
                    wline[0]  = new Point(rect.X + 8, rect.Height - 1);
                    wline[1]  = new Point(wline[0].X - 4, wline[0].Y - 2);
                    wline[2]  = new Point(wline[1].X - 2, wline[1].Y - 2);
                    wline[3]  = new Point(rect.X, rect.Height - 8);
                    gPath[4].AddBezier(wline[0], wline[1], wline[2], wline[3]);
                    gPath[4].AddLine(wline[3], new Point(wline[3].X, formRect.Y + 8));
                    break;
                default:
                    indexToSet = -1;
                    break;
            }

            // Only indexes 0–3 get a mask path and return true. Index 4 and anything else return
            // false and change nothing.
            if (indexToSet >= 0 && indexToSet < turn.Length)
            {
                draw                        = true;
                gPath[indexToSet]           = new GraphicsPath();
                gPath[indexToSet].StartFigure();
                gPath[indexToSet].AddBezier(turn[0], turn[1], turn[2], turn[3]);
                gPath[indexToSet].AddLines(square);
                gPath[indexToSet].CloseFigure();
            }

            return (draw);
        }

    }
}
