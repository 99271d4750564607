/*
 * Lets the user pick one business type and an administrative region, and saves that choice. When
 * the form is built, LoadInit reads the saved parameter row through SysTableClass. It fills the
 * read-only region box and highlights one of six picture/label pairs. Each picture's Click handler
 * calls a BuessiesTypeNN method. That method repaints all six pairs and stores a two-digit code in
 * buessType. picbOk then writes ctnCode, ctnName, ctnAbb and buessType back through SysTableClass,
 * either inserting a new row or updating only the type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Valnomex.DataAccess;
using BuildLandBusiness;

namespace BuildDevelop
{
    /// <summary>
    /// Dialog form for choosing a business type and a region; its code, name, abbreviation and type
    /// are exposed through public properties.
    /// </summary>
    public class BuessiesType : System.Windows.Forms.Form
    {
        /// <summary>
        /// In the layout only lblNO4/picNO4 start visible; the other five pairs have Visible set to
        /// false, but their handlers and highlighting still run.
        /// </summary>
        private System.Windows.Forms.Label lblNO1;
        private System.Windows.Forms.PictureBox picNO1;
        private System.Windows.Forms.Label lblNO3;
        private System.Windows.Forms.PictureBox picNO3;
        private System.Windows.Forms.Label lblNO5;
        private System.Windows.Forms.PictureBox picNO5;
        private System.Windows.Forms.Label lblNO4;
        private System.Windows.Forms.PictureBox picNO4;
        private BuildLandControlLibrary.ImageButtonEx btnSelectCity;
        private System.Windows.Forms.Label lbCitySelect;
        /// <summary>
        /// Public, unlike the other controls, so code outside this form can read or set the region
        /// text that picbOk_Click checks for emptiness.
        /// </summary>
        public System.Windows.Forms.TextBox tbCitySelect;
        private System.Windows.Forms.PictureBox picbOk;
        private System.Windows.Forms.PictureBox picbCancal;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 行政区代码
        /// </summary>
        private string ctnCode = "";
        /// <summary>
        /// 行政区名
        /// </summary>
        private string ctnName = "";
        /// <summary>
        /// 行政区名代码描述
        /// </summary>
        private string ctnAbb = "";

        /// <summary>
        /// Reads and writes the saved region/type parameter row; LoadInit and picbOk_Click share
        /// this one instance.
        /// </summary>
        SysTableClass sysTableClass = new SysTableClass();
        /// <summary>
        /// Shared tooltip; btnSelectCity_MouseEnter re-sets its text on every hover.
        /// </summary>
        ToolTip tiptool = new ToolTip();
        private System.Windows.Forms.Label lblNO2;
        private System.Windows.Forms.PictureBox picNO2;
        private System.Windows.Forms.Label lblNO6;
        private System.Windows.Forms.PictureBox picNO6;

        /// <summary>
        /// Two-digit business type code ("06", "08", "09", "10", "11" or "23"); it stays "" only if
        /// LoadInit finds a saved type outside these six.
        /// </summary>
        private string buessType = "";
        public BuessiesType()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Must run after InitializeComponent, because LoadInit writes to controls that
            // InitializeComponent creates.
            LoadInit();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is never assigned in this class, so in practice only base.Dispose
            // releases anything.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuessiesType));
            this.lblNO1 = new System.Windows.Forms.Label();
            this.picNO1 = new System.Windows.Forms.PictureBox();
            this.lblNO3 = new System.Windows.Forms.Label();
            this.picNO3 = new System.Windows.Forms.PictureBox();
            this.lblNO5 = new System.Windows.Forms.Label();
            this.picNO5 = new System.Windows.Forms.PictureBox();
            this.lblNO4 = new System.Windows.Forms.Label();
            this.picNO4 = new System.Windows.Forms.PictureBox();
            this.lbCitySelect = new System.Windows.Forms.Label();
            this.tbCitySelect = new System.Windows.Forms.TextBox();
            this.picbOk = new System.Windows.Forms.PictureBox();
            this.picbCancal = new System.Windows.Forms.PictureBox();
            this.lblNO2 = new System.Windows.Forms.Label();
            this.picNO2 = new System.Windows.Forms.PictureBox();
            this.lblNO6 = new System.Windows.Forms.Label();
            this.picNO6 = new System.Windows.Forms.PictureBox();
            this.btnSelectCity = new BuildLandControlLibrary.ImageButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.picNO1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNO3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNO5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNO4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbCancal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNO6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectCity)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNO1
            // 
            this.lblNO1.AutoSize = true;
            this.lblNO1.Location = new System.Drawing.Point(479, 252);
            this.lblNO1.Name = "lblNO1";
            this.lblNO1.Size = new System.Drawing.Size(77, 12);
            this.lblNO1.TabIndex = 9;
            this.lblNO1.Text = "土地开发审批";
            this.lblNO1.Visible = false;
            // 
            // picNO1
            // 
            this.picNO1.BackgroundImage = global::BuildDevelop.Properties.Resources.img01;
            this.picNO1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNO1.Location = new System.Drawing.Point(491, 196);
            this.picNO1.Name = "picNO1";
            this.picNO1.Size = new System.Drawing.Size(50, 49);
            this.picNO1.TabIndex = 8;
            this.picNO1.TabStop = false;
            this.picNO1.Visible = false;
            this.picNO1.Click += new System.EventHandler(this.picNO1_Click);
            // 
            // lblNO3
            // 
            this.lblNO3.AutoSize = true;
            this.lblNO3.Location = new System.Drawing.Point(587, 252);
            this.lblNO3.Name = "lblNO3";
            this.lblNO3.Size = new System.Drawing.Size(53, 12);
            this.lblNO3.TabIndex = 13;
            this.lblNO3.Text = "土地登记";
            this.lblNO3.Visible = false;
            // 
            // picNO3
            // 
            this.picNO3.BackgroundImage = global::BuildDevelop.Properties.Resources.img03;
            this.picNO3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNO3.Location = new System.Drawing.Point(588, 196);
            this.picNO3.Name = "picNO3";
            this.picNO3.Size = new System.Drawing.Size(50, 50);
            this.picNO3.TabIndex = 12;
            this.picNO3.TabStop = false;
            this.picNO3.Visible = false;
            this.picNO3.Click += new System.EventHandler(this.picNO3_Click);
            // 
            // lblNO5
            // 
            this.lblNO5.AutoSize = true;
            this.lblNO5.Location = new System.Drawing.Point(381, 250);
            this.lblNO5.Name = "lblNO5";
            this.lblNO5.Size = new System.Drawing.Size(77, 12);
            this.lblNO5.TabIndex = 21;
            this.lblNO5.Text = "土地资产审批";
            this.lblNO5.Visible = false;
            // 
            // picNO5
            // 
            this.picNO5.BackgroundImage = global::BuildDevelop.Properties.Resources.img05;
            this.picNO5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNO5.Location = new System.Drawing.Point(392, 195);
            this.picNO5.Name = "picNO5";
            this.picNO5.Size = new System.Drawing.Size(49, 50);
            this.picNO5.TabIndex = 20;
            this.picNO5.TabStop = false;
            this.picNO5.Visible = false;
            this.picNO5.Click += new System.EventHandler(this.picNO5_Click);
            // 
            // lblNO4
            // 
            this.lblNO4.AutoSize = true;
            this.lblNO4.Location = new System.Drawing.Point(566, 341);
            this.lblNO4.Name = "lblNO4";
            this.lblNO4.Size = new System.Drawing.Size(101, 12);
            this.lblNO4.TabIndex = 19;
            this.lblNO4.Text = "压覆矿产资源审批";
            // 
            // picNO4
            // 
            this.picNO4.BackgroundImage = global::BuildDevelop.Properties.Resources.img04;
            this.picNO4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNO4.Location = new System.Drawing.Point(591, 286);
            this.picNO4.Name = "picNO4";
            this.picNO4.Size = new System.Drawing.Size(49, 50);
            this.picNO4.TabIndex = 18;
            this.picNO4.TabStop = false;
            this.picNO4.Click += new System.EventHandler(this.picNO4_Click);
            // 
            // lbCitySelect
            // 
            this.lbCitySelect.AutoSize = true;
            this.lbCitySelect.BackColor = System.Drawing.Color.Transparent;
            this.lbCitySelect.Location = new System.Drawing.Point(17, 417);
            this.lbCitySelect.Name = "lbCitySelect";
            this.lbCitySelect.Size = new System.Drawing.Size(89, 12);
            this.lbCitySelect.TabIndex = 51;
            this.lbCitySelect.Text = "行政区域选择：";
            // 
            // tbCitySelect
            // 
            this.tbCitySelect.BackColor = System.Drawing.SystemColors.Info;
            this.tbCitySelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCitySelect.Location = new System.Drawing.Point(129, 412);
            this.tbCitySelect.Name = "tbCitySelect";
            this.tbCitySelect.ReadOnly = true;
            this.tbCitySelect.Size = new System.Drawing.Size(191, 21);
            this.tbCitySelect.TabIndex = 50;
            // 
            // picbOk
            // 
            this.picbOk.BackgroundImage = global::BuildDevelop.Properties.Resources.btnDefine_;
            this.picbOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picbOk.Location = new System.Drawing.Point(413, 407);
            this.picbOk.Name = "picbOk";
            this.picbOk.Size = new System.Drawing.Size(83, 26);
            this.picbOk.TabIndex = 54;
            this.picbOk.TabStop = false;
            this.picbOk.Click += new System.EventHandler(this.picbOk_Click);
            // 
            // picbCancal
            // 
            this.picbCancal.BackgroundImage = global::BuildDevelop.Properties.Resources.btnExit;
            this.picbCancal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picbCancal.Location = new System.Drawing.Point(527, 407);
            this.picbCancal.Name = "picbCancal";
            this.picbCancal.Size = new System.Drawing.Size(83, 26);
            this.picbCancal.TabIndex = 55;
            this.picbCancal.TabStop = false;
            this.picbCancal.Click += new System.EventHandler(this.picbCancal_Click);
            // 
            // lblNO2
            // 
            this.lblNO2.AutoSize = true;
            this.lblNO2.Location = new System.Drawing.Point(469, 146);
            this.lblNO2.Name = "lblNO2";
            this.lblNO2.Size = new System.Drawing.Size(77, 12);
            this.lblNO2.TabIndex = 57;
            this.lblNO2.Text = "地质灾害审批";
            this.lblNO2.Visible = false;
            // 
            // picNO2
            // 
            this.picNO2.BackgroundImage = global::BuildDevelop.Properties.Resources.img03;
            this.picNO2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNO2.Image = global::BuildDevelop.Properties.Resources.img06;
            this.picNO2.Location = new System.Drawing.Point(481, 91);
            this.picNO2.Name = "picNO2";
            this.picNO2.Size = new System.Drawing.Size(49, 50);
            this.picNO2.TabIndex = 56;
            this.picNO2.TabStop = false;
            this.picNO2.Visible = false;
            this.picNO2.Click += new System.EventHandler(this.picNO2_Click);
            // 
            // lblNO6
            // 
            this.lblNO6.AutoSize = true;
            this.lblNO6.Location = new System.Drawing.Point(577, 147);
            this.lblNO6.Name = "lblNO6";
            this.lblNO6.Size = new System.Drawing.Size(77, 12);
            this.lblNO6.TabIndex = 59;
            this.lblNO6.Text = "储量评审备案";
            this.lblNO6.Visible = false;
            // 
            // picNO6
            // 
            this.picNO6.BackgroundImage = global::BuildDevelop.Properties.Resources.img07;
            this.picNO6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picNO6.Location = new System.Drawing.Point(589, 91);
            this.picNO6.Name = "picNO6";
            this.picNO6.Size = new System.Drawing.Size(50, 49);
            this.picNO6.TabIndex = 58;
            this.picNO6.TabStop = false;
            this.picNO6.Visible = false;
            this.picNO6.Click += new System.EventHandler(this.picNO6_Click);
            // 
            // btnSelectCity
            // 
            this.btnSelectCity.BackgroundImage = global::BuildDevelop.Properties.Resources.点击状态;
            this.btnSelectCity.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectCity.Location = new System.Drawing.Point(338, 417);
            this.btnSelectCity.MouseClickImage = global::BuildDevelop.Properties.Resources.点击状态;
            this.btnSelectCity.MouseOverImage = global::BuildDevelop.Properties.Resources.点击状态;
            this.btnSelectCity.Name = "btnSelectCity";
            this.btnSelectCity.NormalImage = global::BuildDevelop.Properties.Resources.点击状态;
            this.btnSelectCity.Size = new System.Drawing.Size(30, 16);
            this.btnSelectCity.TabIndex = 52;
            this.btnSelectCity.TabStop = false;
            this.btnSelectCity.Click += new System.EventHandler(this.btnSelectCity_Click);
            this.btnSelectCity.MouseEnter += new System.EventHandler(this.btnSelectCity_MouseEnter);
            // 
            // BuessiesType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackgroundImage = global::BuildDevelop.Properties.Resources.imgyfk;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(711, 451);
            this.Controls.Add(this.lblNO6);
            this.Controls.Add(this.picNO6);
            this.Controls.Add(this.lblNO2);
            this.Controls.Add(this.picNO2);
            this.Controls.Add(this.picbCancal);
            this.Controls.Add(this.picbOk);
            this.Controls.Add(this.btnSelectCity);
            this.Controls.Add(this.lbCitySelect);
            this.Controls.Add(this.tbCitySelect);
            this.Controls.Add(this.lblNO5);
            this.Controls.Add(this.picNO5);
            this.Controls.Add(this.lblNO4);
            this.Controls.Add(this.picNO4);
            this.Controls.Add(this.lblNO3);
            this.Controls.Add(this.picNO3);
            this.Controls.Add(this.lblNO1);
            this.Controls.Add(this.picNO1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BuessiesType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "四川省建设用地压覆重要矿产资源报盘软件";
            ((System.ComponentModel.ISupportInitialize)(this.picNO1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNO3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNO5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNO4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbCancal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNO6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectCity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取选择的行政区代码
        /// </summary>
        public string CtnCode
        {
            get
            {
                return this.ctnCode;
            }
            set
            {
                this.ctnCode = value;
            }
        }
        /// <summary>
        /// 获取选择的行政区名称
        /// </summary>
        public string CtnName
        {
            get
            {
                return this.ctnName;
            }
            set
            {
                this.ctnName = value;
            }
        }
        /// <summary>
        /// 获取选择的行政区名称缩写
        /// </summary>
        public string CtnAbb
        {
            get
            {
                return this.ctnAbb;
            }
            set
            {
                this.ctnAbb = value;
            }
        }
        /// <summary>
        /// 获取用户选择类型
        /// </summary>
        public string BuessType
        {
            get
            {
                return this.buessType;
            }
            // Setting this directly does not repaint the highlighted pair; only the BuessiesTypeNN
            // methods keep colour and code in step.
            set
            {
                this.buessType = value;
            }
        }
        #endregion
        /// <summary>
        /// 加载默认业务类型
        /// </summary>
        private void LoadInit()
        {
            //默认获取最后一次
            DataTable dtSelect = sysTableClass.Get_sysCtn_Paramter();
            // Only the first row is used. With no rows, or an empty Task_Type, the form falls back
            // to type "09".
            if (dtSelect.Rows.Count > 0)
            {
                // Only the background image changes here; the Click handler stays attached, so the
                // region can still be chosen again.
                btnSelectCity.BackgroundImage = global::BuildDevelop.Properties.Resources.不可用状态;
                // Only the text box is filled. ctnCode, ctnName and ctnAbb stay empty, so pressing
                // OK without choosing a region again takes the update-only branch in picbOk_Click.
                tbCitySelect.Text = "行政区代码：" + dtSelect.Rows[0]["CTN_CODE"].ToString() + "   行政区名：" + dtSelect.Rows[0]["CTN_NAME"].ToString() + "   行政区位名称缩写：" + dtSelect.Rows[0]["CTN_ABB"].ToString();
                string taskType = dtSelect.Rows[0]["Task_Type"].ToString();
                //判断业务类型
                if (!string.IsNullOrEmpty(taskType))
                {
                    // Trim allows padded stored values such as "06 ". A non-empty code outside the
                    // six listed calls nothing, which leaves buessType "" and no pair highlighted.
                    if (taskType.Trim() == "06")
                    {
                        this.BuessiesType06();
                    }
                    else if (taskType.Trim() == "08")
                    {
                        this.BuessiesType08();
                    }
                    else if (taskType.Trim() == "09")
                    {
                        this.BuessiesType09();
                    }
                    else if (taskType.Trim() == "10")
                    {
                        this.BuessiesType10();
                    }
                    else if (taskType.Trim() == "11")
                    {
                        this.BuessiesType11();
                    }
                    else if (taskType.Trim() == "23")
                    {
                        this.BuessiesType23();
                    }
                }
                else
                {
                    this.BuessiesType09();
                }
            }
            else
            {
                this.BuessiesType09();
            }
        }

        private void btnSelectCity_Click(object sender, System.EventArgs e)
        {
            // The form passes itself to SelectCity. After ShowDialog returns, the dialog is
            // disposed straight away because a modal form is not disposed when it closes.
            SelectCity selectCity = new SelectCity(this, 0, 0, 0);
            selectCity.ShowDialog();
            selectCity.Dispose();
        }

        private void btnSelectCity_MouseEnter(object sender, System.EventArgs e)
        {
            tiptool.SetToolTip(this.btnSelectCity, "点击此处选择行政区");
        }

        private void picbOk_Click(object sender, System.EventArgs e)
        {
            // Only the display text is checked, not ctnCode. A region restored by LoadInit
            // therefore counts as selected.
            if (this.tbCitySelect.Text.Trim() == "")
            {
                MessageBox.Show("行政区选择不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Both code and name must be set for a full insert. For example, after a region is
                // loaded from the saved row only, both are "" and only the business type is
                // updated.
                if (!string.IsNullOrEmpty(this.ctnCode) && !string.IsNullOrEmpty(this.ctnName))
                    sysTableClass.Insert_sysCtn_Paramter(int.Parse(this.ctnCode), this.ctnName, this.ctnAbb, this.buessType);
                else
                    sysTableClass.Updata_sysCtn_Paramter(this.buessType);
                // Setting DialogResult to OK lets the caller tell a confirmed choice apart from
                // picbCancal_Click, which closes without saving or setting OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void picbCancal_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Picture/method mapping is not numeric order: picNO1→06, picNO2→11, picNO3→08, picNO4→09,
        /// picNO5→10, picNO6→23.
        /// </summary>
        private void picNO1_Click(object sender, System.EventArgs e)
        {
            this.BuessiesType06();
        }
        /// <summary>
        /// Every BuessiesTypeNN method follows one pattern: its own pair turns DimGray, the other
        /// five turn White, and its code is stored. Because all six pairs are reset each time, at
        /// most one pair is highlighted.
        /// </summary>
        private void BuessiesType06()
        {
            lblNO1.BackColor = Color.DimGray;
            picNO1.BackColor = Color.DimGray;

            lblNO2.BackColor = Color.White;
            picNO2.BackColor = Color.White;

            lblNO3.BackColor = Color.White;
            picNO3.BackColor = Color.White;

            lblNO4.BackColor = Color.White;
            picNO4.BackColor = Color.White;

            lblNO5.BackColor = Color.White;
            picNO5.BackColor = Color.White;

            lblNO6.BackColor = Color.White;
            picNO6.BackColor = Color.White;
            this.buessType = "06";
        }

        private void picNO3_Click(object sender, System.EventArgs e)
        {
            BuessiesType08();
        }

        private void BuessiesType08()
        {
            lblNO1.BackColor = Color.White;
            picNO1.BackColor = Color.White;

            lblNO2.BackColor = Color.White;
            picNO2.BackColor = Color.White;

            lblNO3.BackColor = Color.DimGray;
            picNO3.BackColor = Color.DimGray;

            lblNO4.BackColor = Color.White;
            picNO4.BackColor = Color.White;

            lblNO5.BackColor = Color.White;
            picNO5.BackColor = Color.White;

            lblNO6.BackColor = Color.White;
            picNO6.BackColor = Color.White;
            this.buessType = "08";
        }

        private void picNO4_Click(object sender, System.EventArgs e)
        {
            BuessiesType09();
        }

        /// <summary>
        /// Default when nothing usable is saved; picNO4 is the only pair visible in the layout, and
        /// this highlights it.
        /// </summary>
        private void BuessiesType09()
        {
            lblNO1.BackColor = Color.White;
            picNO1.BackColor = Color.White;

            lblNO2.BackColor = Color.White;
            picNO2.BackColor = Color.White;

            lblNO3.BackColor = Color.White;
            picNO3.BackColor = Color.White;

            lblNO4.BackColor = Color.DimGray;
            picNO4.BackColor = Color.DimGray;

            lblNO5.BackColor = Color.White;
            picNO5.BackColor = Color.White;

            lblNO6.BackColor = Color.White;
            picNO6.BackColor = Color.White;
            this.buessType = "09";
        }

        private void picNO5_Click(object sender, System.EventArgs e)
        {
            BuessiesType10();
        }

        private void BuessiesType10()
        {
            lblNO1.BackColor = Color.White;
            picNO1.BackColor = Color.White;

            lblNO2.BackColor = Color.White;
            picNO2.BackColor = Color.White;

            lblNO3.BackColor = Color.White;
            picNO3.BackColor = Color.White;

            // The pair for "10" is lblNO5/picNO5, so NO5 is painted before NO4 here.
            lblNO5.BackColor = Color.DimGray;
            picNO5.BackColor = Color.DimGray;

            lblNO4.BackColor = Color.White;
            picNO4.BackColor = Color.White;

            lblNO6.BackColor = Color.White;
            picNO6.BackColor = Color.White;
            this.buessType = "10";
        }

        private void picNO2_Click(object sender, System.EventArgs e)
        {
            BuessiesType11();
        }

        private void BuessiesType11()
        {
            lblNO1.BackColor = Color.White;
            picNO1.BackColor = Color.White;

            lblNO3.BackColor = Color.White;
            picNO3.BackColor = Color.White;

            // Code "11" belongs to lblNO2/picNO2, not lblNO6.
            lblNO2.BackColor = Color.DimGray;
            picNO2.BackColor = Color.DimGray;

            lblNO4.BackColor = Color.White;
            picNO4.BackColor = Color.White;

            lblNO5.BackColor = Color.White;
            picNO5.BackColor = Color.White;

            lblNO6.BackColor = Color.White;
            picNO6.BackColor = Color.White;
            this.buessType = "11";
        }

        private void picNO6_Click(object sender, System.EventArgs e)
        {
            BuessiesType23();
        }

        private void BuessiesType23()
        {
            lblNO1.BackColor = Color.White;
            picNO1.BackColor = Color.White;

            lblNO3.BackColor = Color.White;
            picNO3.BackColor = Color.White;

            lblNO2.BackColor = Color.White;
            picNO2.BackColor = Color.White;

            lblNO4.BackColor = Color.White;
            picNO4.BackColor = Color.White;

            lblNO5.BackColor = Color.White;
            picNO5.BackColor = Color.White;

            lblNO6.BackColor = Color.DimGray;
            picNO6.BackColor = Color.DimGray;
            // picNO6 stores "23", the only code that breaks the 06–11 sequence the other pictures
            // use.
            this.buessType = "23";
        }
    }
}
