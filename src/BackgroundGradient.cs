/*
 * Paints vertical two-color gradients into a new bitmap the size of a control and assigns it as
 * the control's BackgroundImage. The button variants then draw a given image on top of the
 * gradient, either centered at its own size or stretched after the control is resized to its
 * MaximumSize scaled by clientHeight / 1000. The public static color fields are shared by all
 * calls and read anew each time, so changing them affects only what is painted afterward.
 * SetComboBox is a helper for owner-drawn ComboBox items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonResource
{
    public class BackgroundGradient
    {
        /// <summary>
        /// Top and bottom colors for Set. Each call reads them, so a change does not repaint
        /// existing controls.
        /// </summary>
        public static Color clrPanel1 = Color.FromArgb(150, 150, 150);
        public static Color clrPanel2 = Color.FromArgb(220, 220, 220);
        /// <summary>
        /// The normal button pair feeds SetButton and SetButtonImage. The selected pair below feeds
        /// only SetButtonSelectedImage.
        /// </summary>
        public static Color clrButton1 = Color.FromArgb(150, 150, 150);
        public static Color clrButton2 = Color.FromArgb(220, 220, 220);
        public static Color clrButtonSelected1 = Color.FromArgb(250, 240, 125);
        public static Color clrButtonSelected2 = Color.FromArgb(250, 240, 50);

        /// <summary>
        /// Paints clrPanel1 at the top fading to clrPanel2 at the bottom. A control with zero width
        /// or height is skipped, because a Bitmap cannot be made with a zero dimension.
        /// </summary>
        public static void Set(Control control)
        {
            if (control.Width > 0 && control.Height > 0)
            {
                Bitmap myBitmap = new Bitmap(control.Width, control.Height);
                Rectangle rect = new Rectangle(0, 0, control.Width, control.Height);
                Graphics g = Graphics.FromImage(myBitmap);
                System.Drawing.Drawing2D.LinearGradientBrush gb = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                    clrPanel1, clrPanel2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                g.FillRectangle(gb, rect);
                // The bitmap now belongs to the control and must stay alive, so only the Graphics
                // and the brush are disposed.
                control.BackgroundImage = myBitmap;
                g.Dispose();
                gb.Dispose();
            }
        }

        /// <summary>
        /// clientHeight is the reference height used for scaling and only matters when doScale is
        /// true. When doScale is false, the control keeps its size and myImage is drawn centered.
        /// </summary>
        public static void SetButtonImage(Control control, Bitmap myImage, int clientHeight, bool doScale)
        {
            if (control.Width > 0 && control.Height > 0)
            {
                Bitmap myBitmap = new Bitmap(control.Width, control.Height);
                Rectangle rect = new Rectangle(0, 0, control.Width, control.Height);
                Graphics g = Graphics.FromImage(myBitmap);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                System.Drawing.Drawing2D.LinearGradientBrush gb = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                    clrButton1, clrButton2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                g.FillRectangle(gb, rect);
                if (doScale)
                {
                    // Dividing by 1000.0 keeps the fraction. For example, clientHeight 800 gives
                    // scale 0.8, while a clientHeight of 0 or less skips the image entirely and
                    // leaves only the gradient.
                    double scale = clientHeight / 1000.0;
                    if (scale > 0)
                    {
                        // A MaximumSize height of 0 skips this branch, so no image is drawn and
                        // the button shows only its gradient.
                        if (control.MaximumSize.Height > 0)
                        {
                            // The casts truncate. For example, MaximumSize 200x125 at scale 0.8
                            // gives 160x100.
                            Size s = new Size((int)(control.MaximumSize.Width * scale), (int)(control.MaximumSize.Height * scale));
                            // The control is resized after myBitmap has been created, so the
                            // bitmap and its gradient are made again at the new size. A control
                            // resized to nothing keeps the old bitmap.
                            control.Bounds = new Rectangle(control.Location, s);
                            if (control.Width > 0 && control.Height > 0)
                            {
                                g.Dispose();
                                gb.Dispose();
                                myBitmap.Dispose();
                                myBitmap = new Bitmap(control.Width, control.Height);
                                rect = new Rectangle(0, 0, control.Width, control.Height);
                                g = Graphics.FromImage(myBitmap);
                                gb = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                                    clrButton1, clrButton2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                                g.FillRectangle(gb, rect);
                            }
                            // The image is stretched to the full scaled size, whatever its own
                            // proportions are.
                            g.DrawImage(myImage, new Rectangle(0, 0, s.Width, s.Height));
                        }
                    }
                }
                else
                {
                    // Centers the image at its native size. For example, a 100x40 control and a
                    // 32x32 image give an offset of (34, 4); an image larger than the control gets
                    // negative offsets and is clipped on every side.
                    g.DrawImage(myImage, new Rectangle((control.Width - myImage.Width) / 2, (control.Height - myImage.Height) / 2, myImage.Width,
                        myImage.Height));
                }
                control.BackgroundImage = myBitmap;
                g.Dispose();
                gb.Dispose();
            }
        }

        /// <summary>
        /// Follows the same steps as SetButtonImage. The two bodies differ only in using
        /// clrButtonSelected1 and clrButtonSelected2, so they have to be edited together.
        /// </summary>
        public static void SetButtonSelectedImage(Control control, Bitmap myImage, int clientHeight, bool doScale)
        {
            if (control.Width > 0 && control.Height > 0)
            {
                Bitmap myBitmap = new Bitmap(control.Width, control.Height);
                Rectangle rect = new Rectangle(0, 0, control.Width, control.Height);
                Graphics g = Graphics.FromImage(myBitmap);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                System.Drawing.Drawing2D.LinearGradientBrush gb = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                    clrButtonSelected1, clrButtonSelected2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                g.FillRectangle(gb, rect);
                if (doScale)
                {
                    double scale = clientHeight / 1000.0;
                    if (scale > 0)
                    {
                        if (control.MaximumSize.Height > 0)
                        {
                            Size s = new Size((int)(control.MaximumSize.Width * scale), (int)(control.MaximumSize.Height * scale));
                            // The new size comes from MaximumSize rather than the current size, so
                            // repeated calls with the same clientHeight produce the same size
                            // instead of shrinking step by step.
                            control.Bounds = new Rectangle(control.Location, s);
                            if (control.Width > 0 && control.Height > 0)
                            {
                                g.Dispose();
                                gb.Dispose();
                                myBitmap.Dispose();
                                myBitmap = new Bitmap(control.Width, control.Height);
                                rect = new Rectangle(0, 0, control.Width, control.Height);
                                g = Graphics.FromImage(myBitmap);
                                gb = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                                    clrButtonSelected1, clrButtonSelected2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                                g.FillRectangle(gb, rect);
                            }
                            g.DrawImage(myImage, new Rectangle(0, 0, s.Width, s.Height));
                        }
                    }
                }
                else
                {
                    g.DrawImage(myImage, new Rectangle((control.Width - myImage.Width) / 2, (control.Height - myImage.Height) / 2, myImage.Width,
                        myImage.Height));
                }
                control.BackgroundImage = myBitmap;
                g.Dispose();
                gb.Dispose();
            }
        }

        /// <summary>
        /// Uses the same gradient as Set but with the button colors, and draws no image. Like Set,
        /// it does nothing for a zero-sized control.
        /// </summary>
        public static void SetButton(Control control)
        {
            if (control.Width > 0 && control.Height > 0)
            {
                Bitmap myBitmap = new Bitmap(control.Width, control.Height);
                Rectangle rect = new Rectangle(0, 0, control.Width, control.Height);
                Graphics g = Graphics.FromImage(myBitmap);
                System.Drawing.Drawing2D.LinearGradientBrush gb = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                    clrButton1, clrButton2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                g.FillRectangle(gb, rect);
                control.BackgroundImage = myBitmap;
                g.Dispose();
                gb.Dispose();
            }
        }

        /// <summary>
        /// Intended for a ComboBox DrawItem handler, since that event fires only when the ComboBox
        /// is owner-drawn. The item text is drawn in black over the system-selected background.
        /// </summary>
        public static void SetComboBox(ComboBox control, DrawItemEventArgs e)
        {
            // e.Index is -1 when there is no item to draw, for example in an unselected edit area.
            // In that case the first item's text is shown.
            int itemIndex = e.Index >= 0 ? e.Index : 0;

            e.DrawBackground();
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            e.Graphics.DrawString(control.Items[itemIndex].ToString(), e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
            // This draws a rectangle only when e.State includes the focus flag.
            e.DrawFocusRectangle();
        }
    }
}
