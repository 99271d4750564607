using System.Drawing;
using System.Windows.Forms;

namespace BuildLandControlLibrary
{
    public class TextBoxEx : TextBox
    {
        private Color borderColor = Color.FromArgb(2, 104, 138);
        private InputModeEnum inputMode = InputModeEnum.字符;

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// 输入模式
        /// </summary>
        public InputModeEnum InputMode
        {
            get { return inputMode; }
            set { inputMode = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Control characters such as Backspace are always accepted. Other characters are
            // checked against the input mode.
            if (!char.IsControl(e.KeyChar) && !IsValid(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// 按输入模式检查输入的字符
        /// </summary>
        private bool IsValid(char c)
        {
            // Checks run against the text with the current selection removed, so typing over a
            // selected "." or "-" lets it be entered again.
            string text = Text.Remove(SelectionStart, SelectionLength);
            switch (inputMode)
            {
                case InputModeEnum.整型:
                    // A minus sign is accepted only at position 0 and only once.
                    return char.IsDigit(c) || (c == '-' && SelectionStart == 0 && text.IndexOf('-') < 0);
                case InputModeEnum.浮点:
                case InputModeEnum.Decimal:
                    return char.IsDigit(c) || (c == '.' && text.IndexOf('.') < 0)
                        || (c == '-' && SelectionStart == 0 && text.IndexOf('-') < 0);
                case InputModeEnum.FILE:
                    return "<>|\"*?".IndexOf(c) < 0;
                default:
                    return true;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // For FixedSingle, the border is drawn after the base handles these messages so it
            // ends up over the native painting.
            if ((m.Msg == 0x000F || m.Msg == 0x0085) && BorderStyle == BorderStyle.FixedSingle)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                    ControlPaint.DrawBorder(g, new Rectangle(0, 0, Width, Height), borderColor, ButtonBorderStyle.Solid);
            }
        }
    }
}
