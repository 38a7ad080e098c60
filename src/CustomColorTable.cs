/*
 * Supplies fixed colors to a ToolStrip professional renderer, such as one built with
 * ToolStripProfessionalRenderer. The border is white, the drop-down and strip background is one
 * dark grey, and the image margin is a light blue. Every gradient gets the same color at its
 * begin, middle and end, so it draws as a solid fill. Any color not overridden falls back to the
 * base ProfessionalColorTable.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CommonResource
{
    public class CustomColorTable : ProfessionalColorTable
    {
        public override Color ToolStripBorder
        {
            get
            {
                return Color.FromArgb(255, 255, 255);
            }
        }

        public override Color ToolStripDropDownBackground
        {
            get
            {
                return Color.FromArgb(75, 79, 84);
            }
        }

        /// <summary>
        /// Begin, middle and end all return the same dark grey, so the strip shows no visible
        /// gradient.
        /// </summary>
        public override Color ToolStripGradientBegin
        {
            get
            {
                return Color.FromArgb(75, 79, 84);
            }
        }

        public override Color ToolStripGradientEnd
        {
            get
            {
                return Color.FromArgb(75, 79, 84);
            }
        }

        public override Color ToolStripGradientMiddle
        {
            get
            {
                return Color.FromArgb(75, 79, 84);
            }
        }

        /// <summary>
        /// The image margin is the column beside drop-down items. All three of its stops are equal,
        /// so it is flat light blue.
        /// </summary>
        public override Color ImageMarginGradientBegin
        {
            get
            {
                return Color.FromArgb(185, 217, 235);
            }
        }

        public override Color ImageMarginGradientEnd
        {
            get
            {
                return Color.FromArgb(185, 217, 235);
            }
        }

        public override Color ImageMarginGradientMiddle
        {
            get
            {
                return Color.FromArgb(185, 217, 235);
            }
        }
    }
}
