/*
 * Base for data pages shown borderless inside the main window: subclasses override SaveData,
 * CheckData and InitForm, and IsChangeData records whether the user edited anything. The hiding
 * Load event is raised from OnLoad before TrackChange subscribes the input controls, so values
 * written while loading do not count as edits. TrackChange subscribes only the controls present at
 * that moment, so controls added later are not watched. InitForm with no override raises the same
 * Load event again and then clears the flag, so cancelling reloads the stored data.
 */
using System;
using System.Windows.Forms;

namespace BuildDevelop
{
    /// <summary>
    /// 嵌入主窗体的数据界面的基类
    /// </summary>
    public class BaseForm : Form
    {
        private bool isChangeData = false;

        //嵌入主窗体右边的面板，不显示标题栏
        public BaseForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// 界面数据是否被修改
        /// </summary>
        public bool IsChangeData
        {
            get { return isChangeData; }
            set { isChangeData = value; }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public virtual bool SaveData()
        {
            return true;
        }

        /// <summary>
        /// 保存前检查数据
        /// </summary>
        public virtual bool CheckData(out string msg)
        {
            msg = "";
            return true;
        }

        /// <summary>
        /// 页面的加载事件：页面在这里读取已保存的数据
        /// </summary>
        public new event EventHandler Load;

        /// <summary>
        /// 初始化界面数据（取消）：没有自己的 InitForm 的页面像加载时一样重新读取已保存的数据
        /// </summary>
        public virtual void InitForm()
        {
            // The flag is cleared after reloading because the handlers refill the controls, and
            // their change events would otherwise set it.
            if (Load != null) Load(this, EventArgs.Empty);
            isChangeData = false;
        }

        //加载数据之后才开始记录用户的修改
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Load != null) Load(this, e);
            // Subscribing after Load keeps the initial fill from marking the page as changed.
            TrackChange(Controls);
        }

        private void TrackChange(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                // Walks the control tree depth-first, and every control except a grid falls
                // through to the recursive call below.
                if (c is TextBoxBase)
                    c.TextChanged += new EventHandler(DataChanged);
                else if (c is ComboBox)
                {
                    c.TextChanged += new EventHandler(DataChanged);
                    ((ComboBox)c).SelectedIndexChanged += new EventHandler(DataChanged);
                }
                else if (c is CheckBox)
                    ((CheckBox)c).CheckedChanged += new EventHandler(DataChanged);
                else if (c is RadioButton)
                    ((RadioButton)c).CheckedChanged += new EventHandler(DataChanged);
                else if (c is DateTimePicker)
                    ((DateTimePicker)c).ValueChanged += new EventHandler(DataChanged);
                else if (c is NumericUpDown)
                    ((NumericUpDown)c).ValueChanged += new EventHandler(DataChanged);
                else if (c is DataGridView)
                {
                    ((DataGridView)c).CellValueChanged += delegate { isChangeData = true; };
                    ((DataGridView)c).UserDeletedRow += delegate { isChangeData = true; };
                    c.MouseDown += delegate(object sender, MouseEventArgs e) { ((Control)sender).Focus(); };//点击时取得焦点（同 TreeViewEx）
                    // A grid's child controls are not walked.
                    continue;
                }
                TrackChange(c.Controls);
            }
        }

        private void DataChanged(object sender, EventArgs e)
        {
            isChangeData = true;
        }
    }
}
