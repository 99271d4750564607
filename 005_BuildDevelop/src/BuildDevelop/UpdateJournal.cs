/*
 * Shows a fixed, read-only change log in a multiline text box under a title label. The constructor
 * builds the controls first and then fills the box with one long literal; there is no other state
 * or behaviour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BuildLandControlLibrary;

namespace BuildDevelop
{
    /// <summary>
    /// Read-only dialog whose only content is the text placed in txtContext; nothing is returned to
    /// the caller.
    /// </summary>
    public class UpdateJournal : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblTitle;
        private BuildLandControlLibrary.TextBoxEx txtContext;
        /// <summary>
        /// Stays null because InitializeComponent adds no components to a container, so Dispose
        /// only reaches base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The text must be assigned after InitializeComponent, since txtContext does not exist
        /// before that call.
        /// </summary>
        public UpdateJournal()
        {
            InitializeComponent();
            // Lines are separated with "\r\n" because a multiline TextBox breaks lines on that
            // pair. Each entry starts with a rule line of "=" characters, and the whole text ends
            // with another rule line.
            txtContext.Text = "==========================================2019-7-30======版本V1.1.7====================================================\r\n" +
                "1、新增了县改区：叙州区。\r\n" +
                "\r\n" +
                "==========================================2018-1-4======版本V1.1.7======================================================\r\n" +
                "1、系统新增矿产储量系统，添加矿产资源储量评审备案业务申请电子报盘包制作功能。\r\n" +
                "2、新增了县改区：罗江区。\r\n" +
                "\r\n" +
                "==========================================2017-8-30======版本V1.1.6=====================================================\r\n" +
                "1、修正了同项目不同类型材料可上传同名附件的错误。\r\n" +
                "2、修正了项目导入时同类型业务可导入同名项目的错误。\r\n" +
                "3、新增了县改区、县改市，县改区：郫都区、安州区，县改市；隆昌市。\r\n" +
                "\r\n" +
                "==========================================2016-12-20=======版本V1.1.5=====================================================\r\n" +
                "1、新增了区划调整：简阳市由资阳代管改为成都市代管。\r\n" +
                "2、删除上一版本中为了能够导入老报盘文件而保留的材料列表，使得系统与省厅金土工程应用系统中材料要求一致。\r\n" +
                "\r\n" +
                "==========================================2016-3-23=======版本V1.1.4======================================================\r\n" +
                "1、新增了县（市）改区、县改市以及新增的行政区，县改区：名山区、南溪区、达川区、彭山区、双流区；县改市：康定市、马尔康\r\n" +
                "   市；新增区：恩阳区、前锋区。\r\n" +
                "\r\n" +
                "============================================2013-12-27=====版本V1.1.3=====================================================\r\n" +
                "1、2013.12.27 ，修改了适用不同分辨率的桌面的bug\r\n" +
                "\r\n" +
                "============================================2013-10-08======版本V1.1.2====================================================\r\n" +
                "1、2013.10.08，开发了可以用于Win7_X64\r\n" +
                "\r\n" +
                "============================================2012-03-01======版本V1.1.2====================================================\r\n" +
                "1、修正了导入U盘中的报盘后U盘无法退出，强行拔出U盘后软件报错的问题。\r\n" +
                "2、修正了导入光盘中的报盘退出光盘后软件报错的问题。\r\n" +
                "\r\n" +
                "============================================2010-12-04======版本V1.1.1====================================================\r\n" +
                "1、项目区土地利用调整情况表，当新建第二个项目时，保存失败的问题。\r\n" +
                "\r\n" +
                "============================================2010-11-24=====版本V1.1.0=====================================================\r\n" +
                "1、修改土地开发整理复垦业务的基本信息表以及工程量表。\r\n" +
                "2、工程量表的添加后出现错误的问题。\r\n" +
                "3、增加基本信息表的必填项。\r\n" +
                "4、修改项目区不参与整理地类明细表合计问题。\r\n" +
                "\r\n" +
                "============================================2010-09-06=======版本V1.0.0===================================================\r\n" +
                "1、修正了项目导出时，选择项目详细树形菜单时提示“请先选择导出项目！”的问题。\r\n" +
                "2、修正当版本不同时也能导入的错误\r\n" +
                "\r\n" +
                "==========================================2010-08-05=======版本V1.0.0=====================================================\r\n" +
                "1、修正了宜宾市下面缺少筠连县和屏山县的错误。\r\n" +
                "2、修正了用户在首次选择行政区后若第二次登录变更行政区，项目新建处的行政区仍为初次选择的行政区的错误。\r\n" +
                "3、修正了因为操作系统主题改变后，表单的颜色发生变为黑的的错误。\r\n" +
                "4、修正了土地开发整理复垦项目工程量表的计算错误。\r\n" +
                "5、修正了关于的显示。\r\n" +
                "\r\n" +
                "==========================================================================================================================";
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed cleanup is guarded by disposing; base.Dispose always runs so the form's
            // own handle and controls are released.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateJournal));
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtContext = new BuildLandControlLibrary.TextBoxEx();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(361, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(93, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "土地开发审批更新日志";
            // 
            // txtContext
            // 
            this.txtContext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContext.BackColor = System.Drawing.Color.White;
            this.txtContext.BorderColor = System.Drawing.Color.White;
            this.txtContext.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContext.InputMode = BuildLandControlLibrary.InputModeEnum.String;
            this.txtContext.Location = new System.Drawing.Point(18, 59);
            this.txtContext.Multiline = true;
            this.txtContext.Name = "txtContext";
            this.txtContext.ReadOnly = true;
            this.txtContext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContext.Size = new System.Drawing.Size(815, 502);
            this.txtContext.TabIndex = 1;
            // 
            // UpdateJournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::BuildDevelop.Properties.Resources.右边头部渐变;
            this.ClientSize = new System.Drawing.Size(853, 573);
            this.Controls.Add(this.txtContext);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateJournal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更新日志";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
