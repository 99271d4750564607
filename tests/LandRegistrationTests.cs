using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BuildDevelop.Ground;
using BuildLandBusiness;
using Valnomex.DataAccess;
using Xunit;

namespace LandReport.Tests
{
    public class LandRegistrationTests
    {
        static readonly string[] Required = { "AppName", "DocumentNo", "Address", "LegalRRT", "Contact", "Land_Located", "Land_Area", "Land_Use", "Content" };
        readonly UT_LAND_APPLICATION_Services app = new UT_LAND_APPLICATION_Services();

        //按新建项目的做法建 0818 项目及其申请书主表、子表行
        string NewProject()
        {
            IDataAccess tran = SysParams.AccessConnection(true);
            string proId = new Pro_Info_Services().InsertData("抵押登记" + Guid.NewGuid().ToString("N"), "0818", tran);
            app.InsertDataChild(app.InsertData(proId, "510104", tran), proId, tran);
            tran.Close(true);
            return proId;
        }

        static T Get<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        //像主窗体那样把页面嵌入显示
        static LandRegistration Open(string proId)
        {
            LandRegistration f = new LandRegistration(proId, "0818");
            Form host = new Form();
            host.Show();
            f.TopLevel = false;
            f.Show();
            host.Controls.Add(f);
            return f;
        }

        static LandRegistration Filled(string proId)
        {
            LandRegistration f = Open(proId);
            foreach (string name in Required)
                Get<TextBox>(f, name).Text = name == "Land_Area" ? "120.5" : name + "值";
            return f;
        }

        //run 里弹出的提示框由定时器关掉，返回关掉的个数
        static int CloseMessageBoxes(Action run)
        {
            int closed = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal) { f.Close(); closed++; break; }
                };
                timer.Start();
                run();
            }
            return closed;
        }

        [Fact]
        public void SaveWritesBothTablesAndReloads()
        {
            string proId = NewProject();
            LandRegistration f = Filled(proId);
            Assert.Equal("土地抵押权登记", Get<Label>(f, "lblLandType").Text);
            Get<CheckBox>(f, "APMortgagee").Checked = true;
            Get<RadioButton>(f, "ID_Card").Checked = true;
            Get<DateTimePicker>(f, "Land_StartDate").Value = new DateTime(2020, 1, 1);
            bool saved = false;
            Assert.Equal(0, CloseMessageBoxes(() => saved = f.SaveData()));
            Assert.True(saved);

            DataRow row = app.GetData(proId).Rows[0];
            Assert.Equal("AppName值", row["AppName"]);
            Assert.Equal("120.5", row["Land_Area"].ToString());
            Assert.Equal(new DateTime(2020, 1, 1), Convert.ToDateTime(row["Land_StartDate"]).Date);
            Assert.Equal(DBNull.Value, row["Land_EndDate"]);
            DataRow child = app.GetDataByID(row["ID"].ToString()).Rows[0];
            Assert.Equal(1, Convert.ToInt32(child["APMortgagee"]));
            Assert.Equal(1, Convert.ToInt32(child["ID_Card"]));
            Assert.Equal(0, Convert.ToInt32(child["APOwner"]));

            LandRegistration again = Open(proId);
            Assert.Equal("Content值", Get<TextBox>(again, "Content").Text);
            Assert.True(Get<CheckBox>(again, "APMortgagee").Checked);
            Assert.False(Get<RadioButton>(again, "APPassport").Checked);
        }

        [Fact]
        public void SaveRefusesEachMissingRequiredField()
        {
            string proId = NewProject();
            LandRegistration f = Filled(proId);
            foreach (string missing in Required)
            {
                TextBox box = Get<TextBox>(f, missing);
                string value = box.Text;
                box.Text = "";
                bool saved = true;
                Assert.Equal(1, CloseMessageBoxes(() => saved = f.SaveData()));
                Assert.False(saved, missing);
                box.Text = value;
            }
            Assert.Equal(DBNull.Value, app.GetData(proId).Rows[0]["AppName"]);
        }

        [Fact]
        public void NumericFieldsClearNonNumbers()
        {
            LandRegistration f = Open(NewProject());
            MethodInfo validating = typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (string name in new[] { "Land_Area", "GetPrices", "Land_AS_Prices", "Land_SDArea", "Land_SDPrices" })
            {
                TextBox box = Get<TextBox>(f, name);
                box.Text = "12.5";
                Assert.Equal(0, CloseMessageBoxes(() => validating.Invoke(box, new object[] { new CancelEventArgs() })));
                Assert.Equal("12.5", box.Text);
                box.Text = "12亩";
                Assert.Equal(1, CloseMessageBoxes(() => validating.Invoke(box, new object[] { new CancelEventArgs() })));
                Assert.Equal("", box.Text);
            }
        }

        [Fact]
        public void PrintFormDrawsThePage()
        {
            LandRegistration f = Filled(NewProject());
            using (Bitmap bmp = new Bitmap(900, 1500))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    new PrintForm().DrawForm(g, f, bmp.Width, bmp.Height, 782);
                }
                int dark = 0;
                for (int x = 0; x < bmp.Width; x += 2)
                    for (int y = 0; y < bmp.Height; y += 2)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) dark++;
                Assert.True(dark > 1000, "dark pixels: " + dark);
            }
        }
    }
}
