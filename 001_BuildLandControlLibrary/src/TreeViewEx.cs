using System;
using System.Drawing;
using System.Windows.Forms;

namespace BuildLandControlLibrary
{
    /// <summary>
    /// A TreeView with a title bar label that is added to the same parent and docked to the top.
    /// </summary>
    public class TreeViewEx : TreeView
    {
        private Label lblTitle = new Label();
        private Image titleImageLeft;
        private Image titleImageRight;

        public TreeViewEx()
        {
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 22;
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ForeColor = Color.White;
            lblTitle.BackColor = Color.FromArgb(2, 104, 138);
            lblTitle.Paint += new PaintEventHandler(lblTitle_Paint);
        }

        /// <summary>
        /// 边框及标题栏颜色
        /// </summary>
        public Color BorderColor
        {
            get { return lblTitle.BackColor; }
            set { lblTitle.BackColor = value; }
        }

        /// <summary>
        /// 标题栏左边的图片
        /// </summary>
        public Image TitleImageLeft
        {
            get { return titleImageLeft; }
            // Left padding keeps the text clear of the image drawn at x=2. For example, a 16-pixel
            // image gives 20 pixels.
            set { titleImageLeft = value; lblTitle.Padding = new Padding(value == null ? 4 : value.Width + 4, 0, 0, 0); }
        }

        /// <summary>
        /// 标题栏右边的图片
        /// </summary>
        public Image TitleImageRight
        {
            get { return titleImageRight; }
            set { titleImageRight = value; lblTitle.Invalidate(); }
        }

        /// <summary>
        /// 标题栏文字
        /// </summary>
        public string TitleText
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <summary>
        /// 选中的节点，节点已从树中移除时为null（Mono清空节点时不清除选中的节点）
        /// </summary>
        public new TreeNode SelectedNode
        {
            get { TreeNode node = base.SelectedNode; return node != null && node.TreeView == this ? node : null; }
            set { base.SelectedNode = value; }
        }

        //点击时取得焦点（无窗口管理器时模式对话框关闭后 Mono 不再把焦点还给窗体）
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        //Mono 取得焦点时若没有选中的节点会选中第一个节点：点击取得焦点时先选中点击的节点
        protected override void OnGotFocus(EventArgs e)
        {
            TreeNode node = GetNodeAt(PointToClient(MousePosition));
            if (base.SelectedNode == null && MouseButtons == MouseButtons.Left && node != null)
                base.SelectedNode = node;
            base.OnGotFocus(e);
        }

        //标题栏放在树的上方
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Adding the label to the new parent moves it there, so the title follows the tree
            // when it is reparented.
            if (Parent != null && lblTitle.Parent != Parent)
                Parent.Controls.Add(lblTitle);
        }

        private void lblTitle_Paint(object sender, PaintEventArgs e)
        {
            // Images are centred vertically; a 16-pixel image in the 22-pixel bar is drawn at y=3.
            // The right image sits 2 pixels from the right edge.
            int h = lblTitle.Height;
            if (titleImageLeft != null)
                e.Graphics.DrawImage(titleImageLeft, 2, (h - titleImageLeft.Height) / 2, titleImageLeft.Width, titleImageLeft.Height);
            if (titleImageRight != null)
                e.Graphics.DrawImage(titleImageRight, lblTitle.Width - titleImageRight.Width - 2, (h - titleImageRight.Height) / 2, titleImageRight.Width, titleImageRight.Height);
        }
    }
}
