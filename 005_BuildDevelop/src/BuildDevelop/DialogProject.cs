/*
 * Dialog that creates a project. The trimmed name must be non-empty, must pass Function.CheckStr
 * and must match no row from SerachProInfo; these are checked in that order, with one message per
 * failure. On success, one IDataAccess from SysParams.AccessConnection(true) carries both the
 * Pro_Info insert and the type-specific insert. It is closed with true after both inserts, or with
 * false when any call throws. The caller reads pro_ID after the dialog closes, and it stays null
 * on cancel, on a validation failure or on an error.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BuildLandBusiness;
using Valnomex.DataAccess;

namespace BuildDevelop
{
    /// <summary>
    /// 新建项目
    /// </summary>
    public partial class DialogProject : Form
    {
        private string subType;     //业务子类型代码
        private string type;        //业务类型
        public string pro_ID;       //新建项目的ID，取消时为null

        public DialogProject(Form owner, string subTypeCode, string type)
        {
            InitializeComponent();
            this.Owner = owner;
            this.subType = subTypeCode;
            this.type = type;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = tbProName.Text.Trim();
            // Created up front because it serves both the duplicate-name check and the type 06
            // insert.
            UT_Land_Devel_TableClass blPB = new UT_Land_Devel_TableClass();
            if (name == "")
            {
                MessageBox.Show("项目名称不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!Function.CheckStr(name))
            {
                MessageBox.Show("不能包含非法字符！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (blPB.SerachProInfo(name).Rows.Count > 0)
            {
                MessageBox.Show("输入的名称与已经存在的名称冲突，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                DataTable dtCtn = new SysTableClass().Get_sysCtn_Paramter();
                // With no division row, the code is inserted as an empty string.
                string ctnCode = dtCtn.Rows.Count > 0 ? dtCtn.Rows[0]["Ctn_Code"].ToString() : "";
                IDataAccess tran = SysParams.AccessConnection(true);
                try
                {
                    string id = new Pro_Info_Services().InsertData(name, subType, tran);
                    // A type code outside these cases creates only the Pro_Info row.
                    switch (type)
                    {
                        case "06":
                            blPB.InsertData(id, name, ctnCode, subType, tran);
                            break;
                        case "08":
                            UT_LAND_APPLICATION_Services application = new UT_LAND_APPLICATION_Services();
                            // The value returned by InsertData is passed straight to
                            // InsertDataChild, together with the project id, on the same
                            // connection.
                            application.InsertDataChild(application.InsertData(id, ctnCode, tran), id, tran);
                            break;
                        case "09":
                            new UT_LAND_MR().InsertData(id, name, ctnCode, tran);
                            break;
                        case "10":
                            new UT_LAND_PRP().InsertData(id, name, ctnCode, tran);
                            break;
                        case "11":
                            new UT_GEOLOGIC_HD().InsertData(id, name, ctnCode, tran);
                            break;
                        case "23":
                            new UT_Mineral().InsertData(id, name, ctnCode, tran);
                            break;
                    }
                    tran.Close(true);
                    // Set only after Close(true) returns, so a throw at that point leaves pro_ID
                    // null.
                    pro_ID = id;
                    this.Close();
                }
                catch (Exception ex)
                {
                    tran.Close(false);
                    MessageBox.Show("新建项目失败！原因是：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
