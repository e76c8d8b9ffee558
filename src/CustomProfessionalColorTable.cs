/*
 * Flattens tool strip rendering by using the plain system control colour for the border, the
 * background gradients and the overflow button gradients, so no visible gradient is drawn.
 * Separators keep a dark and a light line, and every colour comes from SystemColors, following the
 * user's Windows colour scheme.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AutoActionsEditor
{
    class CustomProfessionalColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// The dark and light separator colours together draw an etched line.
        /// </summary>
        public override Color SeparatorDark
        {
            get { return SystemColors.ControlDark; }
        }

        public override Color SeparatorLight
        {
            get { return SystemColors.ControlLightLight; }
        }

        public override Color ToolStripBorder
        {
            get { return SystemColors.Control; }
        }

        public override Color ToolStripGradientBegin
        {
            get { return SystemColors.Control; }
        }

        public override Color ToolStripGradientMiddle
        {
            get { return SystemColors.Control; }
        }

        public override Color ToolStripGradientEnd
        {
            get { return SystemColors.Control; }
        }

        public override Color OverflowButtonGradientBegin
        {
            get { return SystemColors.Control; }
        }

        public override Color OverflowButtonGradientMiddle
        {
            get { return SystemColors.Control; }
        }

        public override Color OverflowButtonGradientEnd
        {
            get { return SystemColors.Control; }
        }
    }
}
