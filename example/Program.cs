/*
 * Builds one window that puts every painter from CommonResource on screen at once. The tool strip
 * and its File menu share one renderer built on CustomColorTable. The panel gets a new gradient
 * each time it resizes. The image button switches between its selected and normal painting as the
 * mouse enters and leaves. The owner-drawn combo box hands every item it draws to SetComboBox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonResource;

namespace Example
{
    /// <summary>
    /// One window that shows each painter of the library in use.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form { Text = "CommonResource example", ClientSize = new Size(360, 240) };

            ToolStrip strip = new ToolStrip { Renderer = new ToolStripProfessionalRenderer(new CustomColorTable()) };
            ToolStripDropDownButton file = new ToolStripDropDownButton("File") { ForeColor = Color.White };
            file.DropDownItems.Add("Exit", null, (s, e) => form.Close()).ForeColor = Color.White;
            // A drop-down has its own renderer, so the menu uses the strip's colour table only
            // because of this assignment.
            file.DropDown.Renderer = strip.Renderer;
            strip.Items.Add(file);

            Panel panel = new Panel { Dock = DockStyle.Fill };
            // The gradient bitmap is made to the control's size, so it is redrawn whenever the
            // panel's size changes.
            panel.Resize += (s, e) => BackgroundGradient.Set(panel);

            Button plain = new Button { Text = "Plain", Bounds = new Rectangle(20, 20, 100, 40) };
            BackgroundGradient.SetButton(plain);

            // The image is a blue circle drawn here, so the example ships no image file.
            Bitmap circle = new Bitmap(30, 30);
            using (Graphics g = Graphics.FromImage(circle))
            {
                g.FillEllipse(Brushes.RoyalBlue, 0, 0, 29, 29);
            }
            Button image = new Button { Bounds = new Rectangle(140, 20, 100, 40) };
            // Passing false draws the image at its own size, centred, rather than scaling the
            // button.
            BackgroundGradient.SetButtonImage(image, circle, form.ClientSize.Height, false);
            image.MouseEnter += (s, e) => BackgroundGradient.SetButtonSelectedImage(image, circle, form.ClientSize.Height, false);
            image.MouseLeave += (s, e) => BackgroundGradient.SetButtonImage(image, circle, form.ClientSize.Height, false);

            // OwnerDrawFixed makes DrawItem fire for every item, and DropDownList stops the user
            // from typing.
            ComboBox combo = new ComboBox { DrawMode = DrawMode.OwnerDrawFixed, DropDownStyle = ComboBoxStyle.DropDownList,
                Bounds = new Rectangle(20, 80, 220, 24) };
            combo.Items.AddRange(new object[] { "Red", "Green", "Blue" });
            combo.DrawItem += (s, e) => BackgroundGradient.SetComboBox(combo, e);

            panel.Controls.AddRange(new Control[] { plain, image, combo });
            form.Controls.Add(panel);
            // Docking is laid out from the end of the collection, so the strip is added after the
            // panel to take the top edge first.
            form.Controls.Add(strip);
            Application.Run(form);
        }
    }
}
