/*
 * Builds and saves Excel workbooks from the rows of a DataGridView through Excel COM automation,
 * in four report layouts. The constructor stores the caption, the grid, an output folder prefix
 * and a dictionary from grid column names to header texts; each export method reads all four. Each
 * method starts a fresh Excel instance, fills one sheet, saves a copy as exURL + caption + ".xls",
 * raises ExportProgress, shows a message box, and always ends by killing that Excel process
 * through killExcel. Data moves as a two-dimensional object array filled from the grid and
 * assigned in one step to a sheet range, with merging and formatting around it.
 */
using Microsoft.Office.Interop.Excel;

using System;
using System.Collections.Generic;
using System.Diagnostics;

using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BuildLandBusiness.LAND_DEVEL
{
    /// <summary>
    /// Holds one export request; the export methods share its fields and do not change them, so one
    /// instance can run several exports.
    /// </summary>
    public class ExportExclService
    {
        /// <summary>
        /// 进度事件
        /// </summary>
        public event ExportProgressDelegate ExportProgress; //进度
        #region 导出表格
        /// <summary>
        /// 当前对象进程ID
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);
        /// <summary>
        /// Text merged into sheet row 1, and also the file name of the saved workbook.
        /// </summary>
        private string strCaption = null;
        /// <summary>
        /// Source grid; only columns whose Name is a key of dic are exported, and every row is
        /// exported.
        /// </summary>
        private DataGridView mydgv = null;
        /// <summary>
        /// Prefix joined directly to the caption with no separator added, so it must already end
        /// with a path separator if it names a folder.
        /// </summary>
        private string exURL=null;
        /// <summary>
        /// Grid column Name to header text; key order sets output column order, and Count sets how
        /// wide the title, borders and data ranges are.
        /// </summary>
        private Dictionary<string, string> dic=null;

        /// <summary>
        /// Stores the arguments as they are; nothing is checked, so a null grid or dictionary only
        /// fails once an export method runs.
        /// </summary>
        public ExportExclService(string strCaptionA, DataGridView myDGVA, string exURLA, Dictionary<string, string> dics)
        {
            strCaption = strCaptionA;
            mydgv = myDGVA;
            exURL = exURLA;
            dic = dics;
        }

        /// <summary>
        /// 导出excel表
        /// </summary>
        public void ExportExcel()
        {
            // Declared outside try so the finally block can pass it to killExcel even when a later
            // step throws.
            Microsoft.Office.Interop.Excel.Application excel=null;
            try
            {
                excel = new Microsoft.Office.Interop.Excel.ApplicationClass();

                Microsoft.Office.Interop.Excel.Workbook xBk = excel.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);

                Microsoft.Office.Interop.Excel.Worksheet xSt = ((Microsoft.Office.Interop.Excel.Worksheet)xBk.Worksheets[1]);

                xSt.Name = "Sheet1";

                // Stops Excel from asking for confirmation, for example when a merge would throw
                // away cell values, which would otherwise block this automated run.
                excel.DisplayAlerts = false;

//合并第一行


                Microsoft.Office.Interop.Excel.Range range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[1, 1], excel.Cells[1, dic.Count]);

                // Merges A1 across one column per dic entry, so the title spans the exported
                // columns.
                range1.MergeCells = true;

                // The caption goes in through ActiveCell, so this relies on the new sheet's active
                // cell being A1, inside the merged title.
                excel.ActiveCell.FormulaR1C1 = strCaption;

                excel.ActiveCell.Font.Size = 20;

                excel.ActiveCell.HorizontalAlignment =Microsoft.Office.Interop.Excel.Constants.xlCenter;

//写数据



                int j = 0;

//表头

                int y=0;

                

                // Array row 0 holds headers and rows 1..n hold grid rows. Example: 3 grid rows
                // give 5 array rows, of which the 4 rows from sheet row 2 to 5 are written.
                object[,] objVal = new object[mydgv.Rows.Count + 2, mydgv.Columns.Count];

                // Headers follow dictionary key order, one column per key, starting at column 0.
                foreach (string s1 in dic.Keys)
                {
                    objVal[y, j++] = dic[s1].ToString();
                }

//数据

                for (int i = 0; i < mydgv.Rows.Count; i++)
                {

                    j = 0;

                    // For each key, every grid column with that Name is searched; j moves on only
                    // on a match, so a key with no matching column adds no cell and later values
                    // sit one column further left.
                    foreach (string s1 in dic.Keys)
                    {
                        // FormattedValue is the text shown in the grid, so values reach Excel as
                        // strings, not numbers.
                        for (int q = 0; q < mydgv.Columns.Count; q++)
                        {
                            if (mydgv.Columns[q].Name == s1)
                            {
                                objVal[i + 1, j++] = mydgv.Rows[i].Cells[q].FormattedValue.ToString();
                            }
                        }
                    }

                }

                // Borders cover the title row and every row below it down to the last data row,
                // across dic.Count columns.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[1, 1], (Range)excel.Cells[mydgv.Rows.Count + 2, dic.Count]);

                range1.Borders.LineStyle = 1;



                // Data starts at row 2: header in row 2, grid row i in sheet row i + 3.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[2, 1], (Range)excel.Cells[mydgv.Rows.Count + 2, dic.Count]);

                range1.Value2 = objVal;

                // Lets pending WinForms messages run so the calling form stays responsive during
                // the long COM calls.
                System.Windows.Forms.Application.DoEvents();



                excel.Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;

                // Column widths are fitted after all values are written, so they match the final
                // contents.
                excel.Cells.EntireColumn.AutoFit();

                // Bolds the title row and the header row; the width uses the grid column count,
                // not dic.Count.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[1, 1], (Range)excel.Cells[2, mydgv.Columns.Count]);

                range1.Font.Bold=true;

                // Centres B1:C1, which lie inside the merged title cell.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[1, 2], (Range)excel.Cells[1, 3]);

                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                // Marks the workbook as unchanged so closing or killing Excel raises no save
                // prompt; SaveCopyAs below writes the file without giving the open workbook that
                // path.
                xBk.Saved = true;

                xBk.SaveCopyAs(exURL + strCaption + ".xls");

                // Raised once, after the file is written, with fixed arguments.
                ExportProgress(1, 1, 1, 1, "正在整理数据...");

                MessageBox.Show("导出成功！", "系统提示");
            }
            catch (Exception ex)
            {
                // Any failure from starting Excel to saving lands here; the file may then be
                // missing or partly written, and Excel is still killed in finally.
                MessageBox.Show("保存出错，请检查文件是否被正使用！\n" + ex.Message, "系统提示");
            }
            finally
            {
                // Runs on success and on failure so no Excel process started by this method stays
                // alive.
                killExcel(excel);
            }
        }

        /// <summary>
        /// 导出任务变更前后法地面积合计表Excel
        /// </summary>
        public void ExportExcelNeta()
        {
            Microsoft.Office.Interop.Excel.Application excel=null;
            try
            {
                excel = new Microsoft.Office.Interop.Excel.ApplicationClass();

                Microsoft.Office.Interop.Excel.Workbook xBk = excel.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);

                Microsoft.Office.Interop.Excel.Worksheet xSt = ((Microsoft.Office.Interop.Excel.Worksheet)xBk.Worksheets[1]);

                xSt.Name = "Sheet1";

                excel.DisplayAlerts = false;

                //合并第一行


                Microsoft.Office.Interop.Excel.Range range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[1, 1], excel.Cells[1, dic.Count]);

                range1.MergeCells = true;

                excel.ActiveCell.FormulaR1C1 = strCaption;

                excel.ActiveCell.Font.Size = 20;

                excel.ActiveCell.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                //写数据



                int j = 0;

                //表头

                int y = 0;



                // Header row plus one row per grid row; sheet rows 2 to n + 2 receive exactly
                // these n + 1 array rows.
                object[,] objVal = new object[mydgv.Rows.Count + 1, mydgv.Columns.Count];

                foreach (string s1 in dic.Keys)
                {
                    objVal[y, j++] = dic[s1].ToString();
                }

                //数据

                for (int i = 0; i < mydgv.Rows.Count; i++)
                {

                    j = 0;

                    foreach (string s1 in dic.Keys)
                    {
                        for (int q = 0; q < mydgv.Columns.Count; q++)
                        {
                            if (mydgv.Columns[q].Name == s1)
                            {
                                objVal[i + 1, j++] = mydgv.Rows[i].Cells[q].FormattedValue.ToString();
                            }
                        }
                    }

                }

                // Header lands in sheet row 2 and grid row i in row i + 3, so the last grid row
                // sits in row n + 2.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[2, 1], (Range)excel.Cells[mydgv.Rows.Count + 2, dic.Count]);

                range1.Value2 = objVal;

                // Only the last pass does anything, and only when the grid has at least one row;
                // with no rows no subtotal label is written.
                for (int i = 0; i < mydgv.Rows.Count; i++)
                {
                    if (i == mydgv.Rows.Count - 1)
                    {
                        // A, B and C of the last grid row's sheet row are merged into one cell
                        // labelled 小计, replacing that row's first three values. Example: 3 grid
                        // rows put the label in A5:C5.
                        range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[mydgv.Rows.Count + 2, 1], (Range)excel.Cells[mydgv.Rows.Count + 2, 3]);

                        range1.Merge(true);

                        range1.Value2 = "小计";

                    }
                }
                // Borders are drawn after the merge so the merged subtotal cell gets them too.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[1, 1], (Range)excel.Cells[mydgv.Rows.Count + 2, dic.Count]);

                range1.Borders.LineStyle = 1;

                System.Windows.Forms.Application.DoEvents();



                excel.Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;

                excel.Cells.EntireColumn.AutoFit();

                // Rows 1 and 2 are bolded: title and header.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[1, 1], (Range)excel.Cells[2, mydgv.Columns.Count]);

                range1.Font.Bold = true;

                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[1, 2], (Range)excel.Cells[1, 3]);

                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                xBk.Saved = true;

                // Same target path as the other exports, so an export with the same caption
                // overwrites the earlier file.
                xBk.SaveCopyAs(exURL + strCaption + ".xls");

                ExportProgress(1, 1, 1, 1, "正在整理数据...");

                MessageBox.Show("导出成功！", "系统提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存出错，请检查文件是否被正使用！\n" + ex.Message, "系统提示");
            }
            finally
            {
                killExcel(excel);
            }
        }

        /// <summary>
        /// 面积平差登记表
        /// </summary>
        public void ExportTasksAdjust()
        {
            Microsoft.Office.Interop.Excel.Application excel=null;
            try
            {
                excel = new Microsoft.Office.Interop.Excel.ApplicationClass();

                Microsoft.Office.Interop.Excel.Workbook xBk = excel.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);

                Microsoft.Office.Interop.Excel.Worksheet xSt = ((Microsoft.Office.Interop.Excel.Worksheet)xBk.Worksheets[1]);

                xSt.Name = "Sheet1";

                excel.DisplayAlerts = false;

                //合并第一行


                Microsoft.Office.Interop.Excel.Range range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[1, 1], excel.Cells[1, dic.Count]);

                range1.MergeCells = true;

                excel.ActiveCell.FormulaR1C1 = strCaption;

                excel.ActiveCell.Font.Size = 20;

                excel.ActiveCell.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                //写数据



                int j = 0;

               

                

                // Holds grid rows only, with no header row; headers are written as fixed text into
                // rows 2 and 3 below.
                object[,] objVal = new object[mydgv.Rows.Count + 2, mydgv.Columns.Count];



                //　　　数据

                for (int i = 0; i < mydgv.Rows.Count; i++)
                {

                    j = 0;

                    foreach (string s1 in dic.Keys)
                    {
                        for (int q = 0; q < mydgv.Columns.Count; q++)
                        {
                            if (mydgv.Columns[q].Name == s1)
                            {
                                // Grid row i goes to array row i, which the later range assignment
                                // places in sheet row i + 4.
                                objVal[i, j++] = mydgv.Rows[i].Cells[q].FormattedValue.ToString();
                            }
                        }
                    }

                }

                // Two-row fixed header: A2:C2 spans the three class columns named one by one in
                // row 3.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[2, 1], excel.Cells[2, 3]);
                range1.Merge(true);
                range1.Value2 = "土地分类";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                
                // Merging a one-cell range leaves a single cell; the Merge call here only matches
                // the pattern of the surrounding header cells.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[3, 1], excel.Cells[3, 1]);
                range1.Merge(true);
                range1.Value2 = "一级类";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[3, 2], excel.Cells[3, 2]);
                range1.Merge(true);
                range1.Value2 = "二级类";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[3, 3], excel.Cells[3, 3]);
                range1.Merge(true);
                range1.Value2 = "三级类";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[3, 4], excel.Cells[3, 4]);
                range1.Merge(true);
                range1.Value2 = "整理前";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[3, 5], excel.Cells[3, 5]);
                range1.Merge(true);
                range1.Value2 = "整理后";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                // D2:E2 spans the before and after columns labelled in D3 and E3.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[2, 4], excel.Cells[2, 5]);
                range1.Merge(true);
                range1.Value2 = "幅员面积";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
                
                // Merge(false) merges the whole block, so F2 and F3 become one tall header cell.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range("F2","F3");
                range1.Merge(false);
                range1.Value2 = "面积增减（+、-）";

                // Borders run from row 1 to the last data row, n + 3, across dic.Count columns.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[1, 1], (Range)excel.Cells[mydgv.Rows.Count + 3, dic.Count ]);

                range1.Borders.LineStyle = 1;



                // Data fills rows 4 to n + 3. Example: 5 grid rows fill rows 4 to 8.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[4, 1], (Range)excel.Cells[mydgv.Rows.Count + 3, dic.Count]);

                range1.Value2 = objVal;


                // type1 and type2 hold the current run value of Frist_Type and Second_Type; null
                // means no run has started.
                string type1 = null;
                string type2 = null;
                int j2 = 0;
                // j1 and i1 are the sheet row just after the row being handled; j3 and j4 are the
                // first sheet row of the current run in columns A and B.
                int j1= 4;
                int i1= 4;
                int j3 = 4;
                int j4= 4;

                // Runs of equal values in column A and in column B are merged into one labelled
                // cell each, so grid rows must already be sorted so equal classes are next to each
                // other.
                for (int i = 0; i < mydgv.Rows.Count; i++)
                {
                    // The last grid row, in sheet row n + 3, is taken as the total row: its A to C
                    // cells merge under 总计.
                    if (i == mydgv.Rows.Count - 1)
                    {
                        range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[mydgv.Rows.Count + 3, 1], (Range)excel.Cells[mydgv.Rows.Count +3, 3]);

                        range1.Merge(true);

                        range1.Value2 = "总计";
                    }
                    // An empty current value counts as a match, so the first row starts a run
                    // without merging anything.
                    if (mydgv.Rows[i].Cells["Frist_Type"].EditedFormattedValue.ToString() == type1 || string.IsNullOrEmpty(type1))
                    {
                        type1 = mydgv.Rows[i].Cells["Frist_Type"].EditedFormattedValue.ToString();

                        j1++;
                    }
                    else
                    {
                        // The value changed at sheet row j1, so the run just closed spans j3 to j1
                        // − 1. Example: Frist_Type X, X, Y merges A4:A5 as X when the Y row, sheet
                        // row 6, is reached.
                        range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range("A" + j3 ,"A" + (j1-1));

                         range1.Merge(false);

                         range1.Value2 = type1;

                         type1 = mydgv.Rows[i].Cells["Frist_Type"].EditedFormattedValue.ToString();

                         // The new run starts at the current row; a run is merged only when a
                         // later value differs, so the final run keeps its separate cells.
                         j3= j1;

                         j1++;

                    }
                   // Same run merging as column A, applied to Second_Type in column B with i1 and
                   // j4.
                   if (mydgv.Rows[i].Cells["Second_Type"].EditedFormattedValue.ToString() == type2 || string.IsNullOrEmpty(type2))
                    {
                        type2 = mydgv.Rows[i].Cells["Second_Type"].EditedFormattedValue.ToString();

                        i1++;
                    }
                    else
                    {
                        range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range("B" + j4 ,"B" + (i1-1));

                         range1.Merge(false);

                         range1.Value2 = type2;

                         type2 = mydgv.Rows[i].Cells["Second_Type"].EditedFormattedValue.ToString();

                         j4= i1;

                         i1++;

                    }
                    // j2 goes up once per row in both branches, so it always points at the current
                    // row, sheet row 4 + j2.
                    if (mydgv.Rows[i].Cells["Second_Type"].EditedFormattedValue.ToString() != mydgv.Rows[i].Cells["Third_Type"].EditedFormattedValue.ToString())//进行重分类的类别数
                    {
                        j2++;
                    }
                    else
                    {
                        // A row whose second and third classes are equal is a sum row: its B and C
                        // cells merge under 合计, replacing their values.
                        range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[4 + j2,2], (Range)excel.Cells[4 + j2, 3]);

                        range1.Merge(true);

                        range1.Value2 = "合计";

                        j2 ++;

                    }
                    
                   


                }
       


                System.Windows.Forms.Application.DoEvents();

                // Centres every cell on the sheet, including the merged class labels.
                excel.Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                excel.Cells.EntireColumn.AutoFit();

                // Bolds the title row and the first header row; row 3 of the header is not
                // included.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[1, 1], (Range)excel.Cells[2, mydgv.Columns.Count]);

                range1.Font.Bold = true;

                xBk.Saved = true;

                xBk.SaveCopyAs(exURL + strCaption + ".xls");

               

                ExportProgress(1, 1, 1, 1, "正在整理数据...");

                MessageBox.Show("导出成功！", "系统提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存出错，请检查文件是否被正使用！\n" + ex.Message, "系统提示");
            }
            finally
            {
                killExcel(excel);
            }
        }


        /// <summary>
        /// 基本农田调整调整及地类面积平差表
        /// </summary>
        public void ExportTasksType()
        {
            Microsoft.Office.Interop.Excel.Application excel = null;
            try
            {
                excel = new Microsoft.Office.Interop.Excel.ApplicationClass();

                Microsoft.Office.Interop.Excel.Workbook xBk = excel.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);

                Microsoft.Office.Interop.Excel.Worksheet xSt = ((Microsoft.Office.Interop.Excel.Worksheet)xBk.Worksheets[1]);

                xSt.Name = "Sheet1";

                excel.DisplayAlerts = false;

                //合并第一行


                Microsoft.Office.Interop.Excel.Range range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[1, 1], excel.Cells[1, dic.Count]);

                range1.MergeCells = true;

                excel.ActiveCell.FormulaR1C1 = strCaption;

                excel.ActiveCell.Font.Size = 20;

                excel.ActiveCell.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                //写数据



                int j = 0;



              

                // Holds grid rows only; the fixed headers occupy sheet rows 2 and 3.
                object[,] objVal = new object[mydgv.Rows.Count + 2, mydgv.Columns.Count];

               
                //数据

                for (int i = 0; i < mydgv.Rows.Count; i++)
                {

                    j = 0;

                    foreach (string s1 in dic.Keys)
                    {
                        for (int q = 0; q < mydgv.Columns.Count; q++)
                        {
                            if (mydgv.Columns[q].Name == s1)
                            {
                                // Grid row i goes to array row i and later to sheet row i + 4.
                                objVal[i, j++] = mydgv.Rows[i].Cells[q].FormattedValue.ToString();
                            }
                        }
                    }

                }

                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[2, 1], excel.Cells[2, 3]);
                range1.Merge(true);
                range1.Value2 = "土地分类";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[3, 1], excel.Cells[3, 1]);
                range1.Merge(true);
                range1.Value2 = "一级类";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[3, 2], excel.Cells[3, 2]);
                range1.Merge(true);
                range1.Value2 = "二级类";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[3, 3], excel.Cells[3, 3]);
                range1.Merge(true);
                range1.Value2 = "三级类";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                // D2:D3 is merged into one tall header cell, as is E2:E3 below.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range("D2", "D3");
                range1.Merge(false);
                range1.Value2 = "不参与整理面积";
                range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                // No alignment is set here; the sheet-wide centring after the loop covers this
                // cell.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range("E2", "E3");
                range1.Merge(false);
                range1.Value2 = "备注";

                // Data is written before the run merging below, so merged cells take the values
                // put in by the loop.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[4, 1], (Range)excel.Cells[mydgv.Rows.Count + 3, dic.Count]);

                range1.Value2 = objVal;

                string type1 = null;
                string type2 = null;

                // Same run trackers as ExportTasksAdjust: row after the current one, and first row
                // of the open run, for columns A and B.
                int j1 = 4;
                int i1 = 4;
                int j3 = 4;
                int j4 = 4;
         
                // Rows must be sorted by class for the run merging to group them; there is no
                // sum-row labelling in column B here.
                for (int i = 0; i < mydgv.Rows.Count; i++)
                {
                    if (i == mydgv.Rows.Count - 1)
                    {
                        range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[mydgv.Rows.Count + 3, 1], (Range)excel.Cells[mydgv.Rows.Count + 3, 3]);

                        range1.Merge(true);

                        range1.Value2 = "总计";
                    }
                    // Empty current value counts as a match, so the first row opens a run without
                    // merging.
                    if (mydgv.Rows[i].Cells["Frist_Type"].EditedFormattedValue.ToString() == type1 || string.IsNullOrEmpty(type1))
                    {
                        type1 = mydgv.Rows[i].Cells["Frist_Type"].EditedFormattedValue.ToString();

                        j1++;
                    }
                    else
                    {
                        // Closes the Frist_Type run from j3 to j1 − 1 and starts a new one at the
                        // current row.
                        range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range("A" + j3, "A" + (j1 - 1));

                        range1.Merge(false);

                        range1.Value2 = type1;

                        type1 = mydgv.Rows[i].Cells["Frist_Type"].EditedFormattedValue.ToString();

                        j3 = j1;

                        j1++;

                    }
                    // Same merging for Second_Type in column B.
                    if (mydgv.Rows[i].Cells["Second_Type"].EditedFormattedValue.ToString() == type2 || string.IsNullOrEmpty(type2))
                    {
                        type2 = mydgv.Rows[i].Cells["Second_Type"].EditedFormattedValue.ToString();

                        i1++;
                    }
                    else
                    {
                        range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range("B" + j4, "B" + (i1 - 1));

                        range1.Merge(false);

                        range1.Value2 = type2;

                        type2 = mydgv.Rows[i].Cells["Second_Type"].EditedFormattedValue.ToString();

                        j4 = i1;

                        i1++;

                    }

                }

                // Borders are drawn after every merge, so merged header and class cells get them
                // too.
                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range((Range)excel.Cells[1, 1], (Range)excel.Cells[mydgv.Rows.Count + 3, dic.Count]);

                range1.Borders.LineStyle = 1;

                System.Windows.Forms.Application.DoEvents();

                // Centring and autofit run after all text is in place, so widths match final
                // contents.
                excel.Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

                excel.Cells.EntireColumn.AutoFit();

                range1 = (Microsoft.Office.Interop.Excel.Range)xSt.get_Range(excel.Cells[1, 1], (Range)excel.Cells[2, mydgv.Columns.Count]);

                range1.Font.Bold = true;

                xBk.Saved = true;

                xBk.SaveCopyAs(exURL + strCaption + ".xls");



                ExportProgress(1, 1, 1, 1, "正在整理数据...");

                MessageBox.Show("导出成功！", "系统提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存出错，请检查文件是否被正使用！\n" + ex.Message, "系统提示");
            }
            finally
            {
                killExcel(excel);
            }
        }

        /// <summary>
        /// 杀EXCEL
        /// </summary>
        /// <param name="excel"></param>
        private static void killExcel(Microsoft.Office.Interop.Excel._Application excel)
        {
            // Any exception, including the one thrown when excel is null because creation failed,
            // is swallowed so cleanup never hides the export result.
            try
            {
                // Takes a snapshot of all running processes to search for the one that owns this
                // Excel instance.
                Process[] processes = Process.GetProcesses();

                // Hwnd is the top window of this Excel instance; its owning process identifies the
                // instance without touching other Excel windows the user has open.
                IntPtr t = new IntPtr(excel.Hwnd);

                int k = 0;
                // The return value is the thread id and is ignored; k receives the process id that
                // owns the window.
                GetWindowThreadProcessId(t, out k);



                foreach (Process p in processes)
                {

                    // ProcessName has no extension, so an Excel process compares equal to "excel"
                    // after lowercasing.
                    if (p.ProcessName.ToLower().Equals("excel"))
                    {

                        if (p.Id == k)
                        {

                            // Ends the process outright; unsaved workbooks in that instance are
                            // lost, which is why Saved is set and the copy written before this
                            // runs.
                            p.Kill();

                        }

                    }
                }

            }
            catch
            {

            }
        }

        #endregion
    }

}
