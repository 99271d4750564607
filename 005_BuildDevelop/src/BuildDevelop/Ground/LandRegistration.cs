/*
 * Loads one land-registration application into a form and writes the user's edits back through
 * UT_LAND_APPLICATION_Services. InitForm fetches the application row by the node id into dt, then
 * a second table keyed by that row's ID into dtCheck. It walks the control tree under panel1,
 * filling each control whose Name matches a column: text boxes and date pickers read from dt, and
 * check boxes, radio buttons and combo boxes read from dtCheck. SaveData first validates the
 * required text fields. It then re-reads both tables on one data access and copies control values
 * back through UpdataControl and UpdataCheck, which write through the shared fields dtTxt,
 * drUpdata, dtCheck and drCheck. It updates both tables, closes the access and reloads the form.
 * Validating handlers empty numeric fields that fail the Num pattern.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BuildLandBusiness;
using BuildLandControlLibrary;
using Valnomex.DataAccess;
using System.Text.RegularExpressions;

namespace BuildDevelop.Ground
{
    /// <summary>
    /// 土地登记
    /// </summary>
    public partial class LandRegistration : BaseForm
    {
        /// <summary>
        /// Designer-created controls. Their Name values double as column names, because the load
        /// and save walkers match controls to DataTable columns only by Name.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.CheckBox APOther;
        private System.Windows.Forms.CheckBox Caveat_App;
        private System.Windows.Forms.CheckBox Dissent_App;
        private System.Windows.Forms.CheckBox Chang_App;
        private System.Windows.Forms.CheckBox Right_Assignee;
        private System.Windows.Forms.CheckBox APServed_Right;
        private System.Windows.Forms.CheckBox APMortgagee;
        private System.Windows.Forms.CheckBox APOwner;
        private System.Windows.Forms.CheckBox APUse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.CheckBox APQiYe_Foreign;
        private System.Windows.Forms.CheckBox APQiYe_Private;
        private System.Windows.Forms.CheckBox APQiYe_JT;
        private System.Windows.Forms.CheckBox APQiYe_GY;
        private System.Windows.Forms.CheckBox APQiYe_Entity;
        private System.Windows.Forms.CheckBox APQiYe_Other;
        private System.Windows.Forms.CheckBox AP_Person;
        private System.Windows.Forms.CheckBox APQiYe_Stock;
        private System.Windows.Forms.CheckBox APEr;
        private System.Windows.Forms.CheckBox APCause;
        private System.Windows.Forms.Label lba;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.CheckBox TFOther;
        private System.Windows.Forms.CheckBox TFObligations;
        private System.Windows.Forms.CheckBox TFRights;
        private System.Windows.Forms.CheckBox TFEasement;
        private System.Windows.Forms.CheckBox TFMortgagor;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel28;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        /// <summary>
        /// Content holds the requested registration content, one of the fields SaveData refuses to
        /// save empty.
        /// </summary>
        private BuildLandControlLibrary.TextBoxEx Content;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label55;
        private BuildLandControlLibrary.TextBoxEx AppName;
        private BuildLandControlLibrary.TextBoxEx DocumentNo;
        private BuildLandControlLibrary.TextBoxEx Address;
        private BuildLandControlLibrary.TextBoxEx Zip_Code;
        private BuildLandControlLibrary.TextBoxEx TFLegalRRT;
        private BuildLandControlLibrary.TextBoxEx TFAddress;
        private BuildLandControlLibrary.TextBoxEx TFZip_Code;
        private BuildLandControlLibrary.TextBoxEx TFName;
        private BuildLandControlLibrary.TextBoxEx TFDocumentNo;
        private BuildLandControlLibrary.TextBoxEx Land_SDPrices;
        private BuildLandControlLibrary.TextBoxEx Land_SDArea;
        private System.Windows.Forms.CheckBox APQiYe_GAT;
        private System.Windows.Forms.CheckBox APQiYe_CT;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel31;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel32;
        private System.Windows.Forms.CheckBox TFQiYe_Foreign;
        private System.Windows.Forms.CheckBox TFQiYe_Private;
        private System.Windows.Forms.CheckBox TFQiYe_JT;
        private System.Windows.Forms.CheckBox TFQiYe_GY;
        private System.Windows.Forms.CheckBox TFEr;
        private System.Windows.Forms.CheckBox TFCause;
        private System.Windows.Forms.CheckBox TFQiYe_GAT;
        private System.Windows.Forms.CheckBox TFQiYe_Other;
        private System.Windows.Forms.CheckBox TFQiYe_Stock;
        private System.Windows.Forms.CheckBox TFQiYe_CT;
        private System.Windows.Forms.CheckBox TFQiYe_Entity;
        private System.Windows.Forms.CheckBox TFPerson;
        private BuildLandControlLibrary.TextBoxEx Notes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label69;
        /// <summary>
        /// The start and end date pickers are read from and written to date columns of the same
        /// name, and can show as blank when the stored value is empty.
        /// </summary>
        private System.Windows.Forms.DateTimePicker Land_StartDate;
        private System.Windows.Forms.DateTimePicker Land_EndDate;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
        private System.Windows.Forms.Label lblLandType;
        private System.Windows.Forms.Panel panel3;
        private BuildLandControlLibrary.TextBoxEx Land_AS_Prices;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel26;
        private System.Windows.Forms.RadioButton APPassport;
        private System.Windows.Forms.RadioButton APWeaveNO;
        private System.Windows.Forms.RadioButton ID_Card;
        private System.Windows.Forms.RadioButton APOfficerNO;
        private System.Windows.Forms.RadioButton APNoOther;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.RadioButton TFPassport;
        private System.Windows.Forms.RadioButton TFID_Card;
        private System.Windows.Forms.RadioButton TFOfficerNo;
        private System.Windows.Forms.RadioButton TFNoOther;
        private System.Windows.Forms.RadioButton TFWeaveNo;
        private BuildLandControlLibrary.TextBoxEx LegalRRT;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private BuildLandControlLibrary.TextBoxEx AgentName;
        private BuildLandControlLibrary.TextBoxEx ContactPh;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private BuildLandControlLibrary.TextBoxEx Contact;
        private BuildLandControlLibrary.TextBoxEx AgentCFNo;
        private BuildLandControlLibrary.TextBoxEx AgenciesPh;
        private BuildLandControlLibrary.TextBoxEx AgenciesName;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel22;
        private BuildLandControlLibrary.TextBoxEx TFAgenciesName;
        private BuildLandControlLibrary.TextBoxEx TFAgentName;
        private BuildLandControlLibrary.TextBoxEx TFContactPh;
        private BuildLandControlLibrary.TextBoxEx TFContactEmil;
        private BuildLandControlLibrary.TextBoxEx TFAgentCFNo;
        private BuildLandControlLibrary.TextBoxEx TFAgenciesPh;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel panel4;
        private BuildLandControlLibrary.TextBoxEx Land_Located;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private BuildLandControlLibrary.TextBoxEx Land_Area;
        private BuildLandControlLibrary.TextBoxEx Land_Use;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.CheckBox Ground;
        private System.Windows.Forms.CheckBox Underground;
        private System.Windows.Forms.CheckBox Surface;
        private System.Windows.Forms.Label label40;
        private BuildLandControlLibrary.TextBoxEx GetPrices;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox Land_GuoYou;
        private System.Windows.Forms.CheckBox Land_Farm;
        private System.Windows.Forms.CheckBox Land_JiTi;
        private System.Windows.Forms.CheckBox Land_Build;
        private System.Windows.Forms.CheckBox Land_Housing;
        private System.Windows.Forms.CheckBox Land_Agricultural;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.CheckBox Land_GY_TF;
        private System.Windows.Forms.CheckBox Land_GY_CR;
        private System.Windows.Forms.CheckBox Land_GY_CZ;
        private System.Windows.Forms.CheckBox Land_GY_ZJ;
        private System.Windows.Forms.CheckBox Land_GY_SQ;
        private System.Windows.Forms.CheckBox Land_GY_Other;
        private System.Windows.Forms.CheckBox Land_JT_HDPM;
        private System.Windows.Forms.CheckBox Land_JT_Housing;
        private System.Windows.Forms.CheckBox Land_JT_QiYe;
        private System.Windows.Forms.CheckBox Land_JT_LY;
        private System.Windows.Forms.CheckBox Land_JT_Other;
        private BuildLandControlLibrary.TextBoxEx Battle_Located;
        private BuildLandControlLibrary.TextBoxEx ContactEmil;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private BuildLandControlLibrary.TextBoxEx TFContact;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Service used for every read and update in this form, both to load the application row
        /// and its flag table and to save them.
        /// </summary>
        UT_LAND_APPLICATION_Services uT_LAND_APPLICATION_Services = new UT_LAND_APPLICATION_Services();
        DictionaryServices dictionaryServices = new DictionaryServices();
        /// <summary>
        /// Node id passed to GetData, both on load and on save, to fetch the application row.
        /// </summary>
        string Id = string.Empty;
        /// <summary>
        /// Dictionary child id whose NA_CHILD_NAME becomes the land-type caption.
        /// </summary>
        string _type = string.Empty;
        /// <summary>
        /// Application row source for text boxes and date pickers. FindSelecedControl always reads
        /// Rows[0], so it is only walked after InitForm has found at least one row.
        /// </summary>
        DataTable dt = null;
        Regex email = new Regex(@"\w{1,}@\w{1,}\.\w{1,}");
        /// <summary>
        /// Accepts digits with at most one decimal part. For example, "1000" and "12.5" match,
        /// while "12.", ".5", "-3" and "1,000" do not.
        /// </summary>
        Regex Num = new Regex(@"^\d+(\.\d+)?$");
        /// <summary>
        /// The id and type are stored before InitializeComponent and InitForm, because InitForm
        /// reads both to query the services.
        /// </summary>
        public LandRegistration(string NodeId, string type)
        {
            _type = type;
            Id = NodeId;
            InitializeComponent();
            InitForm();
        }
        /// <summary>
        /// Reloads the caption and all bound controls from storage. It runs from the constructor
        /// and again at the end of a successful SaveData.
        /// </summary>
        public override void InitForm()
        {
            // If the dictionary returns no row, lblLandType keeps its designer text.
            DataTable dtType = dictionaryServices.GetDataByChild_Id(_type);
            if (dtType.Rows.Count > 0)
                lblLandType.Text = dtType.Rows[0]["NA_CHILD_NAME"].ToString();
            // When no application row exists, dtCheck is not loaded and no control is filled, so
            // the form shows its designer defaults.
            dt = uT_LAND_APPLICATION_Services.GetData(Id);
            if (dt.Rows.Count > 0)
            {
                // The flag table is keyed by the application row's own ID column rather than by
                // the node id.
                dtCheck = uT_LAND_APPLICATION_Services.GetDataByID(dt.Rows[0]["ID"].ToString());
                // Only the direct children of panel1 are visited here. Nested controls are reached
                // through the recursion in FindSelecedControl.
                foreach (Control ct in panel1.Controls)
                {
                    FindSelecedControl(ct);
                }

            }
            // Cleared after loading, once the controls hold the stored values.
            IsChangeData = false;
        }
        /// <summary>
        /// Flag table for check boxes, radio buttons and combo boxes. It stays null until an
        /// application row has been found, and SaveData replaces it with a copy read on its own
        /// data access.
        /// </summary>
        DataTable dtCheck = null;
        /// <summary>
        /// Dispatches on control type and fills a matching control from row 0. Any control that
        /// matches none of the handled types, such as panels, table layouts and labels, falls to
        /// the last branch and has its children visited. Children of a matched control are never
        /// visited.
        /// </summary>
        private void FindSelecedControl(Control control)
        {
            if (control is TextBoxEx)
            {
                TextBoxEx txt = (TextBoxEx)control;
                // Controls with no same-named column are left untouched. For example, a TextBoxEx
                // named Notes is filled only if dt has a Notes column.
                if (dt.Columns.Contains(txt.Name))
                {
                    txt.Text = dt.Rows[0][txt.Name].ToString();
                }
            }
            else if (control is CheckBox)
            {
                CheckBox chk = (CheckBox)control;
                if (dtCheck.Columns.Contains(chk.Name))
                {
                    // An empty or DBNull value leaves the box as the designer set it. Otherwise
                    // the value must convert to an integer: 1 checks the box, and any other
                    // number, such as 0 or 2, unchecks it.
                    if (dtCheck.Rows[0][chk.Name].ToString().Trim().Length > 0)
                    {
                        if (Convert.ToInt32(dtCheck.Rows[0][chk.Name]) == 1)
                        {
                            chk.Checked = true;
                        }
                        else
                        {
                            chk.Checked = false;
                        }
                    }
                }
            }
            else if (control is RadioButton)
            {
                RadioButton rdio = (RadioButton)control;
                // Same rule as the check boxes. Setting Checked to true on an auto-check
                // RadioButton unchecks its siblings in the same container, so if two siblings both
                // store 1, the one visited later stays selected.
                if (dtCheck.Columns.Contains(rdio.Name))
                {
                    if (dtCheck.Rows[0][rdio.Name].ToString().Trim().Length > 0)
                    {
                        if (Convert.ToInt32(dtCheck.Rows[0][rdio.Name]) == 1)
                        {
                            rdio.Checked = true;
                        }
                        else
                        {
                            rdio.Checked = false;
                        }
                    }
                }
            }
            else if (control is ComboBox)
            {
                ComboBox cob = (ComboBox)control;
                if (dtCheck.Columns.Contains(cob.Name))
                {
                    // The stored value is applied as a string, so it takes effect only if it
                    // equals a SelectedValue item of the combo box's data source.
                    cob.SelectedValue = dtCheck.Rows[0][cob.Name].ToString();
                }

            }
            else if (control is DateTimePicker)
            {
                DateTimePicker date = (DateTimePicker)control;
                // Date pickers read from dt, not dtCheck.
                if (dt.Columns.Contains(date.Name))
                {
                    if (!string.IsNullOrEmpty(dt.Rows[0][date.Name].ToString()))
                    {
                        date.Value = Convert.ToDateTime(dt.Rows[0][date.Name]);
                    }
                    else
                    {
                        // A picker cannot hold a null value, so an empty date is shown by
                        // switching to a custom format of spaces. UpdataControl later reads that
                        // blank Text as "no date", and the ValueChanged handlers restore the Long
                        // format once a date is chosen.
                        date.Format = DateTimePickerFormat.Custom;
                        date.CustomFormat = "   ";
                    }
                }
            }
            else
            {
                // Recurses into containers so controls nested at any depth under panel1 are
                // reached.
                for (int i = 0; i < control.Controls.Count; i++)
                {
                    FindSelecedControl(control.Controls[i]);
                }
            }
        }
        /// <summary>
        /// Returns false without touching storage at the first required field that is empty, in the
        /// order checked here. The checks use IsNullOrEmpty without trimming, so a value of only
        /// spaces passes.
        /// </summary>
        public override bool SaveData()
        {
            if (string.IsNullOrEmpty(AppName.Text))
            {
                MessageBox.Show("名称不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(DocumentNo.Text))
            {
                MessageBox.Show("证件编号不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(Address.Text))
            {
                MessageBox.Show("通讯地址不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(LegalRRT.Text))
            {
                MessageBox.Show("法定代表人或负责人不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(Contact.Text))
            {
                MessageBox.Show("联系人不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(Land_Located.Text))
            {
                MessageBox.Show("坐落不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(Land_Area.Text))
            {
                MessageBox.Show("面积不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrEmpty(Land_Use.Text))
            {
                MessageBox.Show("用途不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(Content.Text))
            {
                MessageBox.Show("申请登记的内容不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // One data access, opened with true, is passed to every read and update below so they
            // share it. It is closed with true after both updates, or with false from the catch
            // block.
            IDataAccess DataAccess = SysParams.AccessConnection(true);
            try
            {
                // The row is re-read on this data access, rather than reusing dt, so the update is
                // applied to a table loaded through the same connection.
                dtTxt = uT_LAND_APPLICATION_Services.GetData(Id, DataAccess);
                // If no application row exists, nothing is written, but the access is still closed
                // and the method still returns true.
                if (dtTxt.Rows.Count > 0)
                {

                    Control ctDt;
                    // drUpdata must be set before the walk, because UpdataControl writes through
                    // that field. If several rows came back, every row would receive the same
                    // control values.
                    foreach (DataRow drDt in dtTxt.Rows)
                    {
                        drUpdata = drDt;
                        foreach (object ob in panel1.Controls)
                        {
                            ctDt = (Control)ob;
                            // Copies text box and date picker values into drUpdata.
                            UpdataControl(ctDt);
                        }
                    }
                    // Text and date columns are written before the flag table is read and written.
                    uT_LAND_APPLICATION_Services.UpdateData(dtTxt, DataAccess);

                    // The flag table is re-read by the first row's ID, replacing the copy loaded
                    // by InitForm.
                    dtCheck = uT_LAND_APPLICATION_Services.GetDataByID(dtTxt.Rows[0]["ID"].ToString(), DataAccess);
                    foreach (DataRow drCk in dtCheck.Rows)
                    {
                        // drCheck is set before the walk because UpdataCheck writes through it.
                        drCheck = drCk;
                        foreach (object ob in panel1.Controls)
                        {
                            ctDt = (Control)ob;
                            UpdataCheck(ctDt);
                        }
                    }
                    uT_LAND_APPLICATION_Services.UpdateData(dtCheck, DataAccess);
                }
                DataAccess.Close(true);
                // Reloading refreshes dt and dtCheck from storage, so the controls show what was
                // actually saved.
                InitForm();
                IsChangeData = false;
                return true;
            }
            catch
            {
                // Closes with false so neither update is kept together with a failed step. The
                // bare throw then passes the original exception and stack trace to the caller.
                DataAccess.Close(false);
                throw;
            }
        }
        /// <summary>
        /// Shared state for UpdataControl: dtTxt supplies the column names, and drUpdata is the row
        /// being written.
        /// </summary>
        DataTable dtTxt = null;
        DataRow drUpdata = null;
        /// <summary>
        /// Copies a control's value into drUpdata, using the same name-to-column matching as the
        /// loader. Unhandled control types are searched recursively.
        /// </summary>
        private void UpdataControl(Control control)
        {
            if (control is TextBoxEx)
            {
                TextBoxEx txt = (TextBoxEx)control;
                if (dtTxt.Columns.Contains(txt.Name))
                {

                    // A blank or whitespace-only text becomes DBNull. Otherwise the untrimmed text
                    // is stored, so " 12 " is saved as " 12 ", while "   " is saved as null.
                    if (string.IsNullOrEmpty(txt.Text.Trim()))
                    {
                        drUpdata[txt.Name] = DBNull.Value;
                    }
                    else
                    {
                        drUpdata[txt.Name] = txt.Text;
                    }

                }


            }
            else if (control is DateTimePicker)
            {
                // Unlike the text-box branch, this writes to the column named after the picker
                // without checking that the column exists. Every DateTimePicker under panel1
                // therefore needs a matching column in dtTxt.
                DateTimePicker date = (DateTimePicker)control;
                // A picker blanked with the custom format of spaces has whitespace-only Text,
                // which trims to "", so its date is stored as DBNull.
                if (date.Text.Trim() != "")
                {
                    drUpdata[date.Name] = date.Value;
                }
                else
                {
                    drUpdata[date.Name] = DBNull.Value;
                }
            }
            else
            {
                for (int i = 0; i < control.Controls.Count; i++)
                {
                    UpdataControl(control.Controls[i]);
                }
            }
        }
        /// <summary>
        /// Row of dtCheck that UpdataCheck writes into, set by SaveData before each walk.
        /// </summary>
        DataRow drCheck = null;
        /// <summary>
        /// Writes 1 or 0 for each check box and radio button, and the SelectedValue for each combo
        /// box, into drCheck, skipping controls with no same-named column in dtCheck. This is the
        /// inverse of the 1-means-checked rule in FindSelecedControl.
        /// </summary>
        private void UpdataCheck(Control control)
        {
            if (control is CheckBox)
            {
                CheckBox ck = (CheckBox)control;
                if (dtCheck.Columns.Contains(ck.Name))
                {
                    // An unchecked box is stored as 0, not DBNull. After a save, every matched box
                    // therefore has a non-empty value, and the loader will always set its state.
                    if (ck.Checked)
                    {
                        drCheck[ck.Name] = 1;
                    }
                    else
                    {
                        drCheck[ck.Name] = 0;
                    }

                }
            }
            else if (control is RadioButton)
            {
                RadioButton ck = (RadioButton)control;
                if (dtCheck.Columns.Contains(ck.Name))
                {
                    if (ck.Checked)
                    {
                        drCheck[ck.Name] = 1;
                    }
                    else
                    {
                        drCheck[ck.Name] = 0;
                    }

                }
            }
            else if (control is ComboBox)
            {
                ComboBox cob = (ComboBox)control;
                if (dtCheck.Columns.Contains(cob.Name))
                {
                    // The combo box's SelectedValue is stored as it is, without conversion.
                    drCheck[cob.Name] = cob.SelectedValue;
                }
            }
            else
            {
                for (int i = 0; i < control.Controls.Count; i++)
                {
                    UpdataCheck(control.Controls[i]);
                }
            }
        }
        /// <summary>
        /// Empty input is allowed. Non-numeric input shows a message, refocuses the field and
        /// empties it. The event is not cancelled, so the field ends up empty, and SaveData then
        /// refuses to save because the area is required.
        /// </summary>
        private void Land_Area_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(Land_Area.Text.Trim()))
            {
                if (!Num.IsMatch(Land_Area.Text.Trim()))
                {
                    MessageBox.Show("面积必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Land_Area.Focus();
                    Land_Area.Text = "";
                }
            }
        }
        /// <summary>
        /// Same check for the acquisition price. GetPrices is not in the required list, so a field
        /// emptied here is saved as DBNull.
        /// </summary>
        private void GetPrices_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(GetPrices.Text.Trim()))
            {
                if (!Num.IsMatch(GetPrices.Text.Trim()))
                {
                    MessageBox.Show("取得价格必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    GetPrices.Focus();
                    GetPrices.Text = "";
                }
            }
        }

        /// <summary>
        /// Same numeric check for the land price. An entry such as "1,000" is rejected because of
        /// the comma.
        /// </summary>
        private void Land_AS_Prices_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(Land_AS_Prices.Text.Trim()))
            {
                if (!Num.IsMatch(Land_AS_Prices.Text.Trim()))
                {
                    MessageBox.Show("土地价格必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Land_AS_Prices.Focus();
                    Land_AS_Prices.Text = "";
                }
            }
        }

        /// <summary>
        /// Same numeric check for the mortgaged area. An emptied field is saved as DBNull by
        /// UpdataControl.
        /// </summary>
        private void Land_SDArea_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(Land_SDArea.Text.Trim()))
            {
                if (!Num.IsMatch(Land_SDArea.Text.Trim()))
                {
                    MessageBox.Show("土地抵押面积必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Land_SDArea.Focus();
                    Land_SDArea.Text = "";
                }
            }
        }

        /// <summary>
        /// Same numeric check for the mortgage amount. A value such as "500000.00" passes, while
        /// "-5" does not.
        /// </summary>
        private void Land_SDPrices_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(Land_SDPrices.Text.Trim()))
            {
                if (!Num.IsMatch(Land_SDPrices.Text.Trim()))
                {
                    MessageBox.Show("土地抵押金额必须是数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Land_SDPrices.Focus();
                    Land_SDPrices.Text = "";
                }
            }
        }

        /// <summary>
        /// Undoes the blank custom format set by FindSelecedControl, so that the chosen date
        /// becomes visible. Once the format is restored, UpdataControl sees non-blank Text and
        /// saves the Value.
        /// </summary>
        private void Land_StartDate_ValueChanged(object sender, EventArgs e)
        {
            Land_StartDate.Format = DateTimePickerFormat.Long;
            Land_StartDate.CustomFormat = null;
        }

        /// <summary>
        /// Same restore for the end date.
        /// </summary>
        private void Land_EndDate_ValueChanged(object sender, EventArgs e)
        {
            Land_EndDate.Format = DateTimePickerFormat.Long;
            Land_EndDate.CustomFormat = null;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, not from a finalizer,
            // then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
