/*
 * Tests the LandRegistration page for 0818 projects. Filled puts a value in every required text
 * box; the tests save, check the application row and its child row, reopen the page and view it
 * from the main window's tree. They also check that each missing required field blocks the save,
 * that numeric boxes clear text that is not a number, and that PrintForm draws the page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BuildDevelop;
using BuildDevelop.Ground;
using BuildLandBusiness;
using Mono.Data.Sqlite;
using Xunit;
using static LandReport.Tests.Dialogs;

namespace LandReport.Tests
{
    public class LandRegistrationTests
    {
        /// <summary>
        /// Each name is used both as a control name on the page and as a column of the application
        /// row.
        /// </summary>
        static readonly string[] Required = { "AppName", "DocumentNo", "Address", "LegalRRT", "Contact", "Land_Located", "Land_Area", "Land_Use", "Content" };
        readonly UT_LAND_APPLICATION_Services app = new UT_LAND_APPLICATION_Services();

        /// <summary>
        /// Embed shows the page the way the main window hosts it.
        /// </summary>
        static LandRegistration Open(string proId) => Embed(new LandRegistration(proId, "0818"));

        static LandRegistration Filled(string proId)
        {
            LandRegistration f = Open(proId);
            foreach (string name in Required)
                Find<TextBox>(f, name).Text = name == "Land_Area" ? "120.5" : name + "值";
            return f;
        }

        [Fact]
        public void SaveWritesBothTablesAndReloads()
        {
            string proId = NewProject("0818");
            LandRegistration f = Filled(proId);
            Assert.Equal("土地抵押权登记", Find<Label>(f, "lblLandType").Text);
            Find<CheckBox>(f, "APMortgagee").Checked = true;
            Find<RadioButton>(f, "ID_Card").Checked = true;
            // Only the start date is set; the end date is expected to be stored as DBNull.
            Find<DateTimePicker>(f, "Land_StartDate").Value = new DateTime(2020, 1, 1);
            bool saved = false;
            // A successful save shows no message box.
            Assert.Empty(Answer(() => saved = f.SaveData()));
            Assert.True(saved);

            DataRow row = app.GetData(proId).Rows[0];
            Assert.Equal("AppName值", row["AppName"]);
            Assert.Equal("120.5", row["Land_Area"].ToString());
            Assert.Equal(new DateTime(2020, 1, 1), Convert.ToDateTime(row["Land_StartDate"]).Date);
            Assert.Equal(DBNull.Value, row["Land_EndDate"]);
            // The child row, looked up by the application row's ID, holds the check box and radio
            // button states as 1 or 0.
            DataRow child = app.GetDataByID(row["ID"].ToString()).Rows[0];
            Assert.Equal(1, Convert.ToInt32(child["APMortgagee"]));
            Assert.Equal(1, Convert.ToInt32(child["ID_Card"]));
            Assert.Equal(0, Convert.ToInt32(child["APOwner"]));

            LandRegistration again = Open(proId);
            Assert.Equal("Content值", Find<TextBox>(again, "Content").Text);
            Assert.True(Find<CheckBox>(again, "APMortgagee").Checked);
            // ID_Card was checked, so the other radio button, APPassport, reads unchecked.
            Assert.False(Find<RadioButton>(again, "APPassport").Checked);

            //主窗体中点下部树的其他报件材料，再移到土地登记申请：页面读出保存的内容
            var window = new GroundMainWindow("08");
            window.Show();
            window.CreateTreeTop("08", proId);
            TreeView tvButtom = Find<TreeView>(window, "tvButtom");
            TreeNode root = tvButtom.Nodes.Find("rootNode", false)[0];
            Rectangle at = root.LastNode.Bounds;
            // A left click just inside the bounds of the root's last node, passed to the
            // non-public handler as sender and arguments.
            Call(window, "tvButtom_MouseDown", tvButtom, new MouseEventArgs(MouseButtons.Left, 1, at.X + 1, at.Y + 1, 0));
            tvButtom.SelectedNode = root.FirstNode;
            Assert.Equal("Content值", Find<TextBox>(window, "Content").Text);
            // Closing the window asks a question, answered Yes.
            Answer(window.Close, DialogResult.Yes);

            //项目没有申请行时保存：事务随之结束，之后新建的项目写进了文件
            string bare = NewProject("0818");
            // Removes the project's application row so the save finds none.
            CurrencyFunction.RunSql("delete from UT_LAND_APPLICATION where Pro_Id='" + bare + "'");
            Assert.True(Filled(bare).SaveData());
            string later = NewProject("0818");
            // Opens the file through its own SQLite connection, outside the data layer; count(*)
            // comes back as a long.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + ShippedDatabase.Db))
            {
                conn.Open();
                Assert.Equal(1L, new SqliteCommand("select count(*) from Pro_Info where ID='" + later + "'", conn).ExecuteScalar());
            }
        }

        [Fact]
        public void SaveRefusesEachMissingRequiredField()
        {
            string proId = NewProject("0818");
            LandRegistration f = Filled(proId);
            // Each required field is emptied in turn and then restored, so only one field is
            // missing at a time.
            foreach (string missing in Required)
            {
                TextBox box = Find<TextBox>(f, missing);
                string value = box.Text;
                box.Text = "";
                bool saved = true;
                // One message box per refused save.
                Assert.Single(Answer(() => saved = f.SaveData()));
                Assert.False(saved, missing);
                box.Text = value;
            }
            // No refused save wrote anything: AppName is still DBNull.
            Assert.Equal(DBNull.Value, app.GetData(proId).Rows[0]["AppName"]);
        }

        [Fact]
        public void NumericFieldsClearNonNumbers()
        {
            LandRegistration f = Open(NewProject("0818"));
            foreach (string name in new[] { "Land_Area", "GetPrices", "Land_AS_Prices", "Land_SDArea", "Land_SDPrices" })
            {
                TextBox box = Find<TextBox>(f, name);
                box.Text = "12.5";
                // The validating handler is called directly; a plain number passes without a
                // message and is kept.
                Assert.Empty(Answer(() => Call(box, "OnValidating", new CancelEventArgs())));
                Assert.Equal("12.5", box.Text);
                box.Text = "12亩";
                // A value with a unit shows one message, and the box is cleared.
                Assert.Single(Answer(() => Call(box, "OnValidating", new CancelEventArgs())));
                Assert.Equal("", box.Text);
            }
        }

        [Fact]
        public void PrintFormDrawsThePage()
        {
            LandRegistration f = Filled(NewProject("0818"));
            Find<TextBox>(f, "Content").Text = "第一行\r\n第二行";
            using (Bitmap bmp = new Bitmap(900, 1500))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // The page is drawn onto a white 900 by 1500 bitmap.
                    new PrintForm().DrawForm(g, f, bmp.Width, bmp.Height, 782);
                }
                int dark = 0;
                // Every second pixel in each direction is sampled, 450 by 750 = 337,500 samples;
                // more than 1000 dark ones means something was drawn.
                for (int x = 0; x < bmp.Width; x += 2)
                    for (int y = 0; y < bmp.Height; y += 2)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) dark++;
                Assert.True(dark > 1000, "dark pixels: " + dark);
            }
            // Drawing leaves the multi-line text of the box as it was.
            Assert.Equal("第一行\r\n第二行", Find<TextBox>(f, "Content").Text);
        }
    }
}
