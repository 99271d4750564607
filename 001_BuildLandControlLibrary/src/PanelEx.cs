using System.Drawing;
using System.Windows.Forms;

namespace BuildLandControlLibrary
{
    public class PanelEx : Panel
    {
        private Color borderColor = Color.FromArgb(2, 104, 138);

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border is drawn after base painting so it sits on top, and only when BorderStyle
            // is not None.
            if (BorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, borderColor, ButtonBorderStyle.Solid);
        }
    }
}
