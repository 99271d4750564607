/*
 * Imports land-plot survey data for a project from a sectioned text file or an Excel sheet into
 * three tables. UT_LAND_MR_PLOTSPE gets one properties row, UT_LAND_MR_PLOT one row per plot, and
 * UT_LAND_MR_PLOTPNT one row per boundary point. The import first deletes the project's existing
 * rows in all three tables on one transactional connection, then inserts. It returns an empty
 * string on success, or an error text after closing the connection with false. ReadFile and
 * ReadFileExcel turn the source into string lists, and SqlNumber normalises the values written
 * unquoted. The Get methods read the stored plots and points back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Valnomex.DataAccess;
using System.Data;
using System.IO;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Globalization;

namespace BuildLandBusiness
{
    public class PlotHelper
    {
        //读取导地块文档数据
        #region 读取导地块文档数据
        public static List<string> ReadFile(string filePath,int type)
        {
            // Mode 1 returns the key=value values of the attribute section. Mode 2 returns the raw
            // lines of the coordinate section. A missing file gives an empty list.
            List<string> columns = new List<string>();
            string str = "";
            bool tabID = false;
            StreamReader sr = null;
            if (File.Exists(filePath))
            {
                // The using statement covers the whole switch, so the reader is disposed after
                // either mode. Encoding.Default is the system's ANSI code page.
                using (sr = new StreamReader(filePath, Encoding.Default))
                switch (type)
                {
                    case 1:

                        while ((str = sr.ReadLine()) != null)
                        {
                            // Reading stops at the first line found outside the attribute section.
                            // The attribute header therefore has to be the very first line of the
                            // file, or mode 1 returns nothing.
                            if (str == "[属性描述]") tabID = true;
                            else if (str == "[地块坐标]") tabID = false;
                            if (tabID)
                            {
                                if (columns.Count == 0)
                                {
                                    // On the header line itself, the next line is read at once and
                                    // its value after '=' becomes entry 0. A line without '='
                                    // makes GetValue(1) throw.
                                    columns.Add(sr.ReadLine().Split('=').GetValue(1).ToString());
                                }
                                else
                                {
                                    // The conversion-parameter key is the exception: its
                                    // comma-separated value is split, and each part becomes its
                                    // own entry. For "a,b,c" three entries are added.
                                    if (str.Split('=').GetValue(0).ToString() != "转换参数")
                                    {
                                        columns.Add(str.Split('=').GetValue(1).ToString());
                                    }
                                    else{
                                        string[] transparam = str.Split('=').GetValue(1).ToString().Split(',');
                                        for (int i = 0; i < transparam.Length; i++)
                                        {
                                            columns.Add(transparam[i]);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        break;
                    case 2:
                        // Once the coordinate header is seen, every later line is taken, empty
                        // ones included, until the end of the file.
                        while ((str = sr.ReadLine()) != null)
                        {
                            if (str == "[地块坐标]") tabID = true;
                            if (tabID)
                            {
                                // The header line is not stored. The line straight after it is
                                // read and added in its place, and lines from then on are added as
                                // read.
                                if (columns.Count == 0)//过滤标题行
                                    columns.Add(sr.ReadLine());
                                else
                                    columns.Add(str);
                            }
                        }
                        break;
                }
            }
            return columns;
        }

        #endregion

        #region 转换地块坐标数据（高斯、等角）

        #region 转换数据

        public static string [] ChangeStr(string[] str)
        {
            // Rewrites the third entry in place: empty or the Gauss–Krüger name becomes "0", and
            // the conformal polyconic name becomes "1". Other values are kept as they are. The
            // array must have at least three entries.
            switch (str[2])
            {
                case "":
                    str[2] = "0";
                    break;
                case "高斯克吕格":
                    str[2] = "0";
                    break;
                case "等角多圆锥":
                    str[2] = "1";
                    break;
            }

            return str;
        }

        #endregion

        #endregion

        #region 导入数据

        public static string  PlotImport(string proId, string filePath)
        {

            // The file is read before the try block, so errors opening or parsing it reach the
            // caller instead of being returned as text.
            string[] dt = ReadFile(filePath,1).ToArray();
            string[] tempStr;
            // true asks for a transactional connection. It is closed with true only after all rows
            // are written, and with false on every early return and in the catch.
            IDataAccess tran = SysParams.AccessConnection(true);
            try
            {
                // Points are deleted first, then plots, then properties, clearing all earlier
                // import data for the project before the new rows go in.
                string strSql = "delete from UT_LAND_MR_PLOTPNT where projid='" + SysParams.EscapeSql(proId) + "'";
                tran.RunSql(strSql);
                strSql = "delete from ut_land_mr_plot where projid='" + SysParams.EscapeSql(proId) + "'";
                tran.RunSql(strSql);
                strSql = "delete from UT_LAND_MR_PLOTSPE where projid='" + SysParams.EscapeSql(proId) + "'";
                tran.RunSql(strSql);
                //新增
                string Id = Guid.NewGuid().ToString();

                //地块文档属性
                strSql = "insert into UT_LAND_MR_PLOTSPE ([ID],[PROJID],[TX_COMPUTATION_UNIT],[TX_PRECISION],[TX_PROJECTION_TYPE],[TX_HOW_MANY_ANGLE],[TX_TERRAIN_NO],[TX_COORD_SYS]) "
                    + " values ('" + Id + "','" + SysParams.EscapeSql(proId) + "','" + SysParams.EscapeSql(dt[3]) + "','" + SysParams.EscapeSql(dt[5]) + "','"
                    + SysParams.EscapeSql(dt[2]) + "','" + SysParams.EscapeSql(dt[1]) + "'," + SqlNumber(dt[4])
                    + ",'" + SysParams.EscapeSql(dt[0]) + "')";
                tran.RunSql(strSql);

                //读取TXT2地块
                string importPath = Path.GetTempPath() + "TempImport.txt";
                StreamWriter sw = null;

                //TXT2
                int crossCount = 0;
                string plotId = string.Empty;
                int count = 1;
                int countPlot = 0;
                // The same file is read a second time, now for the coordinate section.
                dt = ReadFile(filePath, 2).ToArray();
                for (int i = 0; i < dt.Length; i++)
                {
                    //宗地
                    if (dt[i].Contains("@"))
                    {
                        // A line containing '@' starts a plot and needs seven comma fields. Field
                        // 0 is the numeric bound and 1 the area, then 2 the plot id, 3 the name, 4
                        // the shape, 5 the map and 6 the use.
                        tempStr = dt[i].Split(',');
                        plotId = Guid.NewGuid().ToString();
                        // ID_PLOT_SORT takes countPlot, so plots are numbered 0, 1, 2… in file
                        // order. GetPlots sorts on this column.
                        strSql = "insert into UT_LAND_MR_PLOT ([ID],[PROJID],[ID_SURVEY_BOUND],[ID_PLOT_SORT],[NA_PLOT],[ID_MAP],"
                            + "[QT_BOUND],[TX_SHAPE_TYPE],[ID_PLOT],[QT_PLOT_AREA],[TX_PLOT_USE]) "
                            + "values('" + plotId+ "','" + SysParams.EscapeSql(proId) + "','" + Id + "'," + countPlot + ",'" + SysParams.EscapeSql(tempStr[3]) + "','" + SysParams.EscapeSql(tempStr[5]) 
                            + "'," + SqlNumber(tempStr[0]) + ",'" + SysParams.EscapeSql(tempStr[4]) + "','" + SysParams.EscapeSql(tempStr[2]) + "','" + SysParams.EscapeSql(tempStr[1]) + "','" + SysParams.EscapeSql(tempStr[6]) + "')";
                        tran.RunSql(strSql);
                        countPlot += 1;
                        // Point numbering restarts at 1 for every new plot.
                        count = 1;
                        crossCount = 0;

                    }
                    //坐标
                    else
                    {
                        crossCount = crossCount + 1;//用户过滤空行
                        // Empty lines are skipped without taking a point number.
                        if (dt[i] != "")
                        {
                            // A point line is bound id, ring, X, Y. A point that appears before
                            // any plot line is stored with an empty PLOTID.
                            tempStr = dt[i].Split(',');
                            string str = tempStr[2];
                            string str2 = tempStr[3];
                            // The digit count before the decimal point, or the whole length when
                            // there is no point, must be 7 for X and 8 for Y. For example,
                            // "3456789.12" and "38567890.5" pass, and "345678.9" fails. A sign or
                            // space counts as a digit.
                            int num = 0; if (str.IndexOf('.') > -1) { num = str.IndexOf('.'); } else { num = str.Length; }
                            int num2 = 0; if (str2.IndexOf('.') > -1) { num2 = str2.IndexOf('.'); } else { num2 = str2.Length; }
                            if (num != 7 || num2 != 8)
                            {
                                tran.Close(false);
                                return "导入的文档中坐标格式不符合规范！";
                            }

                            string jdId = Guid.NewGuid().ToString();
                            // X and Y are stored as quoted text exactly as read, and ID_SORT is
                            // the running count within the current plot.
                            strSql = "insert into UT_LAND_MR_PLOTPNT ([ID],[PROJID],[PLOTID],[ID_BOUND],[QT_X_COORDINATE],[QT_Y_COORDINATE],[QT_PLOT_RING],[ID_SORT]) "
                           + "values('" + jdId + "','" + SysParams.EscapeSql(proId) + "','" + plotId + "','" + SysParams.EscapeSql(tempStr[0]) + "','" + SysParams.EscapeSql(tempStr[2]) + "',"
                           + "'" + SysParams.EscapeSql(tempStr[3]) + "','" + SysParams.EscapeSql(tempStr[1]) + "'," + count + ")";
                            tran.RunSql(strSql);
                            count += 1;
                        }
                    }
                }
            
                if (sw != null)
                    sw.Close();
                tran.Close(true);
                return "";

            }
            catch (Exception e)
            {
                // Any exception, from a short line, a bad number in SqlNumber or the database,
                // aborts the import. Its message is returned instead of thrown.
                tran.Close(false);
                return e.Message;
            }
            
        }
        #endregion
        
        #region 获得地块数据
        public static DataTable GetPlots(string proId)
        {
            IDataAccess tran = SysParams.AccessConnection();
            DataTable bl = new DataTable();
            string strSql = "select * from UT_LAND_MR_PLOT where ProjId='" + SysParams.EscapeSql(proId) + "' order by ID_PLOT_SORT";
            // Opens its own non-transactional connection and fills a new table with the project's
            // plots in import order.
            tran.RunSql(strSql, ref bl, true);
            return bl;
        }

        public static DataTable GetPntData(string Id)
        {
            IDataAccess tran = SysParams.AccessConnection();
            DataTable bl = new DataTable();
            // Sorting by ring and then ID_SORT returns each ring's points in the order they were
            // imported.
            string strSql = "select ID_SORT,ID_BOUND,QT_X_COORDINATE,QT_Y_COORDINATE,QT_PLOT_RING from UT_LAND_MR_PLOTPNT where PLOTID='" + SysParams.EscapeSql(Id) + "' order by QT_PLOT_RING,ID_SORT";
            tran.RunSql(strSql, ref bl, true);
            return bl;
        }

        public static DataTable GetPlotData(string Id)
        {
         
            IDataAccess tran = SysParams.AccessConnection();
            DataTable bl = new DataTable();
            string strSql = "select * from UT_LAND_MR_PLOT where Id='" + SysParams.EscapeSql(Id) + "'";
            tran.RunSql(strSql, ref bl, true);
            return bl;
        }

        #endregion

        #region 导入数据(Excel)
        public static string PlotImportExcel(string proId, string filePath)
        {
            // Only the first table of the workbook is used, and it is loaded before the try block,
            // so errors opening the Excel file propagate to the caller.
            DataTable dt = ExcelToDataSet(filePath).Tables[0]; //Excel文件
            string[] tempStr;

            IDataAccess tran = SysParams.AccessConnection(true);
            try
            {
                string strSql = "delete from UT_LAND_MR_PLOTPNT where projid='" + SysParams.EscapeSql(proId) + "'";
                tran.RunSql(strSql);
                strSql = "delete from ut_land_mr_plot where projid='" + SysParams.EscapeSql(proId) + "'";
                tran.RunSql(strSql);
                strSql = "delete from UT_LAND_MR_PLOTSPE where projid='" + SysParams.EscapeSql(proId) + "'";
                tran.RunSql(strSql);

                //地块文档属性
                string[] column = ReadFileExcel(dt,1).ToArray();
                // column[2] is passed through ChangeStr, while the insert below takes its
                // projection type from column[5].
                column = ChangeStr(column);
                string Id = Guid.NewGuid().ToString();
                // Positions come from ReadFileExcel mode 1: 3 coordinate system, 4 angle count, 5
                // projection, 6 unit, 7 terrain number and 8 precision. An empty sheet yields an
                // empty list, and ChangeStr then throws inside the try.
                strSql = "insert into UT_LAND_MR_PLOTSPE ([ID],[PROJID],[TX_COMPUTATION_UNIT],[TX_PRECISION],[TX_PROJECTION_TYPE],[TX_HOW_MANY_ANGLE],[TX_TERRAIN_NO],[TX_COORD_SYS]) "
                    + " values ('" + Id + "','" + SysParams.EscapeSql(proId) + "','" + SysParams.EscapeSql(column[6]) + "','" + SysParams.EscapeSql(column[8]) + "','" + SysParams.EscapeSql(column[5]) + "','" + SysParams.EscapeSql(column[4]) + "'," + SqlNumber(column[7])
                    + ",'" + SysParams.EscapeSql(column[3]) + "')";
                tran.RunSql(strSql);

                //地块坐标

                int num = 0;
                int tabID;
                string plotId=string.Empty;
                int count = 1;
                int countPlot=0;
                int LeftSide = -1;
                // Every row whose first cell is the coordinate header starts a pass over all rows
                // below it. Rows above the header are ignored.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][0].ToString() == "[地块坐标]")
                    {
                        for (int j = i + 1; j < dt.Rows.Count; j++)
                        {
                            //地块
                            if (dt.Rows[j][0].ToString().Contains("@"))
                            {
                                // Each whole plot record sits in the first cell as comma-separated
                                // text with the same seven fields as in the text import.
                                tempStr = dt.Rows[j][0].ToString().Split(',');
                                plotId = Guid.NewGuid().ToString();
                                strSql = "insert into UT_LAND_MR_PLOT ([ID],[PROJID],[ID_SURVEY_BOUND],[ID_PLOT_SORT],[NA_PLOT],[ID_MAP],"
                                    + "[QT_BOUND],[TX_SHAPE_TYPE],[ID_PLOT],[QT_PLOT_AREA],[TX_PLOT_USE]) "
                                    + "values('" + plotId + "','" + SysParams.EscapeSql(proId) + "','" + Id + "'," + countPlot + ",'" + SysParams.EscapeSql(tempStr[3]) + "','" + SysParams.EscapeSql(tempStr[5])
                                    + "'," + SqlNumber(tempStr[0]) + ",'" + SysParams.EscapeSql(tempStr[4]) + "','" + SysParams.EscapeSql(tempStr[2]) + "','" + SysParams.EscapeSql(tempStr[1]) + "'"
                                    + ",'" + SysParams.EscapeSql(tempStr[6]) + "')";
                                tran.RunSql(strSql);
                                countPlot += 1;
                                count = 1;
                                num = 0;
                            }
                            //坐标
                            else
                            {
                                num = num + 1;//用户过滤空行
                                // Coordinate rows use separate cells: 0 bound id, 1 ring, 2 X, 3
                                // Y. Rows with an empty first cell are skipped.
                                if (dt.Rows[j][0].ToString() != "")
                                {
                                    string str = dt.Rows[j][2].ToString();
                                    string str2 = dt.Rows[j][3].ToString();
                                    int num1 = 0; if (str.IndexOf('.') > -1) { num1 = str.IndexOf('.'); } else { num1 = str.Length; }
                                    int num2 = 0; if (str2.IndexOf('.') > -1) { num2 = str2.IndexOf('.'); } else { num2 = str2.Length; }
                                    // Same integer-digit rule as the text import: 7 digits before
                                    // the point for X and 8 for Y, otherwise the transaction is
                                    // closed with false.
                                    if (num1 != 7 || num2 != 8)
                                    {
                                        tran.Close(false);
                                        return "导入的文档中坐标格式不符合规范！";
                                    }

                                    string jdId = Guid.NewGuid().ToString();

                                    strSql = "insert into UT_LAND_MR_PLOTPNT ([ID],[PROJID],[PLOTID],[ID_BOUND],[QT_X_COORDINATE],[QT_Y_COORDINATE],[QT_PLOT_RING],[ID_SORT]) "
                                   + "values('" + jdId + "','" + SysParams.EscapeSql(proId) + "','" + plotId + "','" + SysParams.EscapeSql(dt.Rows[j][0].ToString()) + "','" + SysParams.EscapeSql(dt.Rows[j][2].ToString()) + "',"
                                   + "'" + SysParams.EscapeSql(dt.Rows[j][3].ToString()) + "','" + SysParams.EscapeSql(dt.Rows[j][1].ToString()) + "'," + count + ")";
                                    tran.RunSql(strSql);
                                    count += 1;
                                }
                            }
                        }
                    }
                }
                

                // Closed with true only after the header pass has finished with no format error or
                // exception.
                tran.Close(true);
                return "";
            }
            catch (Exception e)
            {
                tran.Close(false);
                return e.Message;
            }
        }
        #endregion

        #region 读取Excel文件

        private static string SqlNumber(string value)
        {
            // Normalises a value written unquoted into SQL. Surrounding spaces are trimmed and the
            // invariant culture is used both ways, so " 1.50 " gives "1.50" and "1e3" gives
            // "1000". "1,5", an empty string or text throws FormatException, and null throws.
            return decimal.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        public static DataSet ExcelToDataSet(string filePath)
        {
            // Uses Jet 4.0 with Excel 8.0. HDR=YES takes the sheet's first row as column names, so
            // data row 0 is the second sheet row. IMEX=1 reads mixed columns as text.
            string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + filePath + ";" + "Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"";
            using (OleDbConnection myConn = new OleDbConnection(strCon))
            {
                string strCom = "";
                OleDbDataAdapter myCommand = null;
                DataSet myDataSet = new DataSet();
                myConn.Open();
                DataTable schemaTable = myConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // Column 2 of the OLE DB tables schema is TABLE_NAME. The first table the provider
                // lists is the one read.
                string tableName = schemaTable.Rows[0][2].ToString().Trim();
                strCom = "select * from [" + tableName + "]";
                myCommand = new OleDbDataAdapter(strCom, strCon);
                // The result table is always named "Sheet1", whatever the real sheet is called.
                // The adapter opens its own connection from the same string.
                myCommand.Fill(myDataSet, "Sheet1");
                myConn.Close();

                return myDataSet;
            }
        }

        public static List<string> ReadFileExcel(DataTable dt, int type)
        {
            List<string> columns = new List<string>();
            string str = "";
            bool tabID = false;
            StreamReader sr = null;
            if (dt.Rows.Count>0)
            {
                switch (type)
                {
                    case 1:
                        // Mode 1 reads the odd columns 1, 3, 5, 7 and 9 of data row 0, then
                        // columns 1, 3, 5 and 7 of row 1, giving entries 0–8. It needs at least
                        // two rows and ten columns.
                        columns.Add(dt.Rows[0][1].ToString());
                        columns.Add(dt.Rows[0][3].ToString());
                        columns.Add(dt.Rows[0][5].ToString());
                        columns.Add(dt.Rows[0][7].ToString());
                        columns.Add(dt.Rows[0][9].ToString());
                        columns.Add(dt.Rows[1][1].ToString());
                        columns.Add(dt.Rows[1][3].ToString());
                        columns.Add(dt.Rows[1][5].ToString());
                        columns.Add(dt.Rows[1][7].ToString());
                        string ss = dt.Rows[1][9].ToString();
                        // Row 1, column 9 holds '|'-separated values, each appended as its own
                        // entry from index 9 on. Mode 2 returns an empty list.
                        string[] secondpar = ss.Split('|');
                        for (int i = 0; i < secondpar.Length; i++)
                        {
                            columns.Add(secondpar[i]);
                        }
                        break;
                    case 2:
                        break;
                }
            }
            return columns;
        }
        #endregion

    }
}
