using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AutoActionsEditor
{
    /// <summary>
    /// A TextBox that shows CueText as grey hint text while it is empty and not focused. The hint
    /// is drawn here after the box paints itself, since Mono ignores the Win32 cue-banner message.
    /// </summary>
    class CueTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string _CueText = "";

        [Category("Appearance"), Description("Grey hint text shown while the box is empty."), DefaultValue("")]
        public string CueText
        {
            get { return _CueText; }
            set {
                _CueText = value ?? "";
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && Text.Length == 0 && !Focused && _CueText.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, _CueText, Font, ClientRectangle, SystemColors.GrayText, BackColor,
                        TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
