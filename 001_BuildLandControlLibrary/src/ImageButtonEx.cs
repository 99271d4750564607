using System;
using System.Drawing;
using System.Windows.Forms;

namespace BuildLandControlLibrary
{
    /// <summary>
    /// Swaps BackgroundImage to match the mouse state. A null image leaves the current one showing.
    /// </summary>
    public class ImageButtonEx : PictureBox
    {
        private Image normalImage;
        private Image mouseOverImage;
        private Image mouseClickImage;

        /// <summary>
        /// 正常状态的图片
        /// </summary>
        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; }
        }

        /// <summary>
        /// 鼠标经过时的图片
        /// </summary>
        public Image MouseOverImage
        {
            get { return mouseOverImage; }
            set { mouseOverImage = value; }
        }

        /// <summary>
        /// 鼠标按下时的图片
        /// </summary>
        public Image MouseClickImage
        {
            get { return mouseClickImage; }
            set { mouseClickImage = value; }
        }

        private void ShowImage(Image image)
        {
            if (image != null)
                BackgroundImage = image;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            ShowImage(mouseOverImage);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            ShowImage(normalImage);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            ShowImage(mouseClickImage);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // After a click the cursor is still over the button, so the hover image comes back.
            ShowImage(mouseOverImage);
            base.OnMouseUp(e);
        }
    }
}
