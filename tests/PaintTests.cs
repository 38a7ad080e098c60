/*
 * These xUnit tests paint controls through BackgroundGradient and CustomColorTable and then sample
 * pixels of the result. Near allows small colour differences, and AssertGradient checks the top
 * and bottom rows of a control's BackgroundImage. AssertImageLayout runs the same three layout
 * cases for both image painters. DrawComboItem and Differences compare combo renderings pixel by
 * pixel. The colour fields are static and shared across tests, so a test that changes one restores
 * it in a finally block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CommonResource.Tests
{
    /// <summary>
    /// Paints controls the way a Windows Forms program does and reads the pixels back.
    /// </summary>
    public class PaintTests
    {
        /// <summary>
        /// Each RGB channel may differ by at most 9, and alpha is ignored. For example, a want of
        /// 84 and a got of 93 passes, but a got of 94 fails.
        /// </summary>
        static void Near(Color want, Color got)
        {
            Assert.True(Math.Abs(want.R - got.R) < 10 && Math.Abs(want.G - got.G) < 10 && Math.Abs(want.B - got.B) < 10,
                "want " + want + ", got " + got);
        }

        /// <summary>
        /// It samples at x 5 on row 1 and on row Height-2, one row inside each edge. A missing
        /// BackgroundImage casts to null, so the test then throws at b.Size.
        /// </summary>
        static void AssertGradient(Control control, Color top, Color bottom)
        {
            Bitmap b = (Bitmap)control.BackgroundImage;
            Assert.Equal(control.Size, b.Size);
            Near(top, b.GetPixel(5, 1));
            Near(bottom, b.GetPixel(5, b.Height - 2));
        }

        [Fact]
        public void DarkThemeFillsTheToolStripFlat()
        {
            ToolStrip strip = new ToolStrip();
            strip.Renderer = new ToolStripProfessionalRenderer(new CustomColorTable());
            strip.Size = new Size(200, 30);
            Bitmap b = new Bitmap(200, 30);
            strip.DrawToBitmap(b, new Rectangle(0, 0, 200, 30));
            // Only the middle pixel is sampled, well away from any border line.
            Near(Color.FromArgb(75, 79, 84), b.GetPixel(100, 15));
        }

        [Fact]
        public void SetShadesThePanelAndSkipsAControlWithNoWidth()
        {
            Panel panel = new Panel { Size = new Size(20, 100) };
            BackgroundGradient.Set(panel);
            AssertGradient(panel, BackgroundGradient.clrPanel1, BackgroundGradient.clrPanel2);

            Image old = panel.BackgroundImage;
            // Assert.Same requires the very same image instance, so a control with zero width must
            // keep its earlier image rather than receive a new one.
            panel.Width = 0;
            BackgroundGradient.Set(panel);
            Assert.Same(old, panel.BackgroundImage);
        }

        [Fact]
        public void SetButtonShadesWithTheButtonColours()
        {
            Button button = new Button { Size = new Size(20, 100) };
            BackgroundGradient.SetButton(button);
            AssertGradient(button, BackgroundGradient.clrButton1, BackgroundGradient.clrButton2);
        }

        /// <summary>
        /// A 60x20 red image on a 100x50 button with false lands at (100-60)/2 = 20 and (50-20)/2 =
        /// 15. Its last pixel is at 20+59 = 79 and 15+19 = 34, and the pixels just outside these
        /// corners must not be red.
        /// </summary>
        static void AssertImageLayout(Action<Control, Bitmap, int, bool> paint, Color top, Color bottom)
        {
            Bitmap red = new Bitmap(60, 20);
            using (Graphics g = Graphics.FromImage(red))
            {
                g.Clear(Color.Red);
            }

            Button centred = new Button { Size = new Size(100, 50) };
            paint(centred, red, 800, false);
            AssertGradient(centred, top, bottom);
            Bitmap b = (Bitmap)centred.BackgroundImage;
            Near(Color.Red, b.GetPixel(20, 15));
            Near(Color.Red, b.GetPixel(79, 34));
            Assert.NotEqual(Color.Red.ToArgb(), b.GetPixel(19, 15).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), b.GetPixel(80, 34).ToArgb());

            // With true and a MaximumSize of 100x50, the 40x20 button is expected to become 80x40
            // and be filled with red from corner to corner.
            Button scaled = new Button { MaximumSize = new Size(100, 50), Size = new Size(40, 20) };
            paint(scaled, red, 800, true);
            Assert.Equal(new Size(80, 40), scaled.Size);
            b = (Bitmap)scaled.BackgroundImage;
            Assert.Equal(scaled.Size, b.Size);
            Near(Color.Red, b.GetPixel(2, 2));
            Near(Color.Red, b.GetPixel(77, 37));

            // With no MaximumSize, the flag leaves the size alone, and the centre pixel must not
            // be red.
            Button free = new Button { Size = new Size(100, 50) };
            paint(free, red, 800, true);
            Assert.Equal(new Size(100, 50), free.Size);
            AssertGradient(free, top, bottom);
            Assert.NotEqual(Color.Red.ToArgb(), ((Bitmap)free.BackgroundImage).GetPixel(50, 25).ToArgb());
        }

        [Fact]
        public void SetButtonImageCentresOrScalesTheImage()
        {
            AssertImageLayout(BackgroundGradient.SetButtonImage, BackgroundGradient.clrButton1, BackgroundGradient.clrButton2);
        }

        [Fact]
        public void SetButtonSelectedImageUsesTheSelectedColours()
        {
            AssertImageLayout(BackgroundGradient.SetButtonSelectedImage, BackgroundGradient.clrButtonSelected1,
                BackgroundGradient.clrButtonSelected2);
        }

        static Bitmap DrawComboItem(ComboBox combo, int index)
        {
            Bitmap b = new Bitmap(120, 20);
            using (Graphics g = Graphics.FromImage(b))
            {
                // The item rectangle covers the whole 120x20 bitmap, with state None, black
                // foreground and white background.
                BackgroundGradient.SetComboBox(combo, new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 120, 20), index,
                    DrawItemState.None, Color.Black, Color.White));
            }
            return b;
        }

        /// <summary>
        /// Walks every pixel of a, so b must be at least as large. Both bitmaps here are 120x20.
        /// </summary>
        static int Differences(Bitmap a, Bitmap b)
        {
            int count = 0;
            for (int x = 0; x < a.Width; x++)
            {
                for (int y = 0; y < a.Height; y++)
                {
                    count += a.GetPixel(x, y) == b.GetPixel(x, y) ? 0 : 1;
                }
            }
            return count;
        }

        [Fact]
        public void SetComboBoxDrawsItemZeroForNoIndex()
        {
            ComboBox combo = new ComboBox { DrawMode = DrawMode.OwnerDrawFixed };
            // The two texts differ in width, so drawing them gives different pixels. Index -1 must
            // therefore match index 0 exactly.
            combo.Items.AddRange(new object[] { "Alpha WWW", "." });
            Bitmap none = DrawComboItem(combo, -1);
            Assert.Equal(0, Differences(DrawComboItem(combo, 0), none));
            Assert.NotEqual(0, Differences(DrawComboItem(combo, 1), none));
        }

        [Fact]
        public void AChangedColourAppliesToTheNextPaint()
        {
            Color saved = BackgroundGradient.clrPanel1;
            try
            {
                BackgroundGradient.clrPanel1 = Color.Red;
                Panel panel = new Panel { Size = new Size(20, 100) };
                BackgroundGradient.Set(panel);
                // The panel is built after the change, which shows that Set reads the field at
                // paint time.
                Near(Color.Red, ((Bitmap)panel.BackgroundImage).GetPixel(5, 1));
            }
            finally
            {
                BackgroundGradient.clrPanel1 = saved;
            }
        }
    }
}
