/*
 * Reads and writes a mining right's graphic record in UT_LAND_MR and its boundary points in
 * UT_LAND_MR_PNT, and loads those points from filing files. Each import first deletes the
 * project's points. It then reads either an NA_AREA_COORDINATE string from an XML file, split into
 * rings by CKAnalyzedPoints or TKAnalyzedPoints, or a text file read line by line through
 * ReadFile. It inserts one row per point, plus '*' rows that carry each ring's trailing values.
 * Query methods use the trans field opened with the instance, while imports open their own
 * transactional connection; every call overwrites the shared strSql field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data ;
using Valnomex.DataAccess;
using PointDb = BuildLandBusiness.CalcBlock.PointDb;
using System.Xml;
using System.Collections;
using System.Globalization;

namespace BuildLandBusiness
{
    public class UT_LAND_MR
    {
        /// <summary>
        /// Connection opened with each instance and used by the query and update methods; the
        /// import methods declare a local trans that hides this field.
        /// </summary>
        private IDataAccess trans = SysParams.AccessConnection();
        private string strSql = null;
        // 查询项目的图形信息
        public DataTable GetData(string pro_ID)
        {
            DataTable dt = new DataTable();
            strSql = "select * from UT_LAND_MR where Pro_Id='" + SqlText(pro_ID) + "'";
            trans.RunSql(strSql, ref dt, true);
            return dt;

        }

        public void InsertData(string pro_ID, string Pro_Name, string CtnCode, IDataAccess tran)
        {
            // Each graphic record gets a fresh GUID as its ID; the insert runs on the caller's
            // transaction, not the instance connection.
            string strID = Guid.NewGuid().ToString();
            strSql = "insert into UT_LAND_MR(ID,Pro_Id,Pro_Name,CtnCode) values('" + strID + "','" + SqlText(pro_ID) + "','"
                + SqlText(Pro_Name) + "','" + SqlText(CtnCode) + "')";

            tran.RunSql(strSql);
        }

        public void UpdataData(DataTable dt)
        {

            // Runs on the instance connection, not on any caller's transaction.
            trans.Update(dt);
        }
        /// <summary>
        /// 查询坐标数据
        /// </summary>
        /// <returns>返回坐标</returns>
        public DataTable GetPntDate(string pro_ID)
        {
            DataTable dt = new DataTable();
            // Rows come back in RowId order, the order in which the imports numbered points and
            // '*' rows.
            strSql = "select * from UT_LAND_MR_PNT where Pro_Id='" + SqlText(pro_ID) + "' order by rowid";
            trans.RunSql(strSql, ref dt, true);
            return dt;
        }
        /// <summary>
        /// 查询坐标数据
        /// </summary>
        public DataTable Get_TKPntDate(string pro_ID)
        {
            DataTable dt = new DataTable();
            // Same query as GetPntDate.
            strSql = "select * from UT_LAND_MR_PNT where Pro_Id='" + SqlText(pro_ID) + "' order by rowid";
            trans.RunSql(strSql, ref dt, true);
            return dt;
        }

        public void DelData(string id)
        {
            // Deletes one point by its row ID, not all points of a project.
            strSql = "delete from UT_LAND_MR_PNT where id='" + SqlText(id) + "'";
            trans.RunSql(strSql);

        }

        public void InsertPntData(string projId, string[] rowId1, int[] newRowId, string[] pntNo, string[] xCoord,
            string[] yCoord, string[] kttype1, string[] ktkind1, int count)
        {
            // Every array must hold at least count entries, and index i across them describes one
            // point. A point is updated when its ID already exists and inserted otherwise, so
            // saving the same points again does not duplicate them.
            for (int i = 0; i < count; i++)
            {

                strSql = "select count(*) from UT_LAND_MR_PNT where id='" + SqlText(rowId1[i]) + "'";
                string tempStr = this.trans .GetValue(strSql);
                // GetValue returns the count as text, hence the comparison with "0".
                if (tempStr != "0")
                {
                    strSql = "update UT_LAND_MR_PNT set Pro_Id='" + SqlText(projId) + "',RowId=" + newRowId[i] + ",PNT_NO='" + SqlText(pntNo[i]) + "',X_COORD='" + SqlText(xCoord[i]) + "',Y_COORD='" + SqlText(yCoord[i]) + "',KT_TYPE='" + SqlText(kttype1[i]) + "',KT_KIND='" + SqlText(ktkind1[i]) + "' where id='" + SqlText(rowId1[i]) + "'";
                    trans.RunSql(strSql);
                }
                else
                {
                    strSql = "insert into UT_LAND_MR_PNT(Id,Pro_Id,RowId,PNT_NO,X_COORD,Y_COORD,KT_TYPE,KT_KIND) values('" + SqlText(rowId1[i]) + "','" + SqlText(projId) + "'," + newRowId[i] + ",'" + SqlText(pntNo[i]) + "','" + SqlText(xCoord[i]) + "','" + SqlText(yCoord[i]) + "','" + SqlText(kttype1[i]) + "','" + SqlText(ktkind1[i]) + "')";
                    trans.RunSql(strSql);

                }
            }
        }

        #region  采矿解析坐标
        /// <summary>
        /// 分析字符串坐标
        /// </summary>
        public static ArrayList CKAnalyzedPoints(string s, ref string[] ckend)
        {
            // Null or empty input returns an empty list and leaves ckend as it was passed in.
            if (string.IsNullOrEmpty(s))
                return new ArrayList();
            ArrayList ptsall = new ArrayList();
            string[] sall = s.Split(new char[] { ',' });
            // The string holds a ring count, then for each ring a point count (followed by one
            // extra token when it is not zero), the points, and four trailing tokens. Every point
            // except the last also carries one extra token after X and Y. Example:
            // "1,2,x,10,20,s,30,40,a,b,c,d" gives one ring with points (10,20) and (30,40), skips
            // x and s, and sets ckend[0] to "a|b|c|d".
            int n = int.Parse(sall[0]);
            ckend = new string[n];
            int index = 1;
            for (int i = 0; i < n; i++)
            {
                int n1 = int.Parse(sall[index]);
                if (n1 == 0)
                    index++;
                else
                    index = index + 2;
                // A ring with count 0 yields an empty array but still consumes its four trailing
                // tokens.
                PointDb[] pts = new PointDb[n1];
                for (int j = 0; j < n1; j++)
                {
                    if (j == n1 - 1)
                    {
                        pts[j] = new PointDb();
                        pts[j].X = double.Parse(sall[index]);
                        pts[j].Y = double.Parse(sall[index + 1]);
                        index = index + 2;
                    }
                    else
                    {
                        pts[j] = new PointDb();
                        pts[j].X = double.Parse(sall[index]);
                        pts[j].Y = double.Parse(sall[index + 1]);
                        index = index + 3;
                    }
                }
                ptsall.Add(pts);
                // The four trailing tokens are joined with '|' so InsertTxtPnt can split them back
                // into X, Y, KT_TYPE and KT_KIND for the ring's '*' row.
                ckend[i] = sall[index] + "|" + sall[index + 1] + "|" + sall[index + 2] + "|" + sall[index + 3];
                index = index + 4;
            }
            return ptsall;

        }
        #endregion

        #region  探矿解析坐标
        /// <summary>
        /// 分析字符串坐标
        /// </summary>
        public static ArrayList TKAnalyzedPoints(string s, ref string[] ends)
        {
            ArrayList ptsall = new ArrayList();
            string[] sall = s.Split(new char[] { ',' });
            // The string holds a ring count, then for each ring a point count, that many X,Y pairs
            // and three marker tokens; unlike the CK format, there are no extra tokens between
            // points. Example: "1,2,10,20,30,40,0,0,z" gives points (10,20) and (30,40) and sets
            // ends[0] to "0".
            int n = int.Parse(sall[0]);
            int index = 1;
            ends = new string[n];
            for (int i = 0; i < n; i++)
            {
                int n1 = int.Parse(sall[index]);
                index++;
                PointDb[] pts = new PointDb[n1];
                for (int j = 0; j < n1; j++)
                {
                    pts[j] = new PointDb();
                    pts[j].X = double.Parse(sall[index]);
                    pts[j].Y = double.Parse(sall[index + 1]);
                    index = index + 2;
                }
                ptsall.Add(pts);
                // A marker pair of 0,0 records "0" and a pair of -1,0 records "-1", each skipping
                // three tokens. Any other pair leaves ends[i] null and index unchanged.
                if ((sall[index] == "0") && (sall[index + 1] == "0"))
                {
                    ends[i] = "0";
                    index = index + 3;
                }
                else if ((sall[index] == "-1") && (sall[index + 1] == "0"))
                {
                    ends[i] = "-1";
                    index = index + 3;
                }
            }
            return ptsall;
        }
        #endregion

        #region 导入坐标文件
        /// <summary>
        /// 导入采矿权报盘文件
        /// </summary>
        public string InsertTxtPnt(string projId, string filePath)
        {
            // Uses its own transactional connection. The delete below makes the import replace the
            // project's existing points, and it is rolled back if no coordinates are found or an
            // insert fails.
            IDataAccess trans = SysParams.AccessConnection(true);
            strSql = "delete from UT_LAND_MR_PNT where Pro_Id='" + SqlText(projId) + "'";
            trans.RunSql(strSql);
            // IndexOf(...) > 0 treats any path containing ".xml" after its first character, in any
            // case, as XML; every other path is read as a text report.
            if (filePath.ToLower().IndexOf(".xml") > 0)
            {
                try
                {
                    string cord = GetCK_XMLCoordinate(filePath);
                    if (cord.Length == 0)
                        { trans.Close(false); return "导入失败，采矿权报盘XML文件中没有坐标相关信息！"; }
                    string[] ckend = null;
                    ArrayList lstArr = CKAnalyzedPoints(cord, ref ckend);
                    // rowid numbers every row, including '*' rows, while rowidpnt counts only real
                    // points; both run on across rings. Two rings of three points give RowIds 1–3
                    // with PNT_NO 1–3, a '*' row at RowId 4, RowIds 5–7 with PNT_NO 4–6, and a '*'
                    // row at 8.
                    int rowid = 0, rowidpnt = 0;
                    for (int j = 0; j < lstArr.Count; j++)
                    {
                        PointDb[] pts = (PointDb[])lstArr[j];
                        for (int i = 0; i < pts.Length; i++)
                        {
                            string id = Guid.NewGuid().ToString();
                            rowid++;
                            rowidpnt++;
                            // X and Y are written unquoted, using the current culture's number
                            // format.
                            strSql = "insert into UT_LAND_MR_PNT(Id,Pro_Id,RowId,PNT_NO,X_COORD,Y_COORD,KT_TYPE,KT_KIND) values('" + id + "','" + SqlText(projId) + "'," + rowid + ",'" + rowidpnt + "'," + pts[i].X.ToString() + "," + pts[i].Y.ToString() + ",'','')";
                            trans.RunSql(strSql);
                        }

                        string[] ends = ckend[j].Split(new char[] { '|' });
                        rowid++;
                        string id2 = Guid.NewGuid().ToString();
                        // The four tokens become X, Y, KT_TYPE and KT_KIND of the ring's '*' row.
                        // SqlNumber throws FormatException for a non-numeric X or Y, which rolls
                        // everything back and returns the exception text.
                        strSql = "insert into UT_LAND_MR_PNT(Id,Pro_Id,RowId,PNT_NO,X_COORD,Y_COORD,KT_TYPE,KT_KIND) values('" + id2 + "','" + SqlText(projId) + "'," + rowid + ",'*'," + SqlNumber(ends[0]) + "," + SqlNumber(ends[1]) + ",'" + SqlText(ends[2]) + "','" + SqlText(ends[3]) + "')";
                        trans.RunSql(strSql);
                    }
                    trans.Close(true);
                    return "导入坐标成功！";
                }
                catch (Exception EX)
                {
                    trans.Close(false);
                    // Failures are reported through the returned string, not thrown to the caller.
                    return EX.ToString();
                }
            }
            else
            {
                try
                {
                    // Each entry is one comma-separated line from the coordinate block; a missing
                    // file, or one without the block, yields no entries.
                    string[] stringCoord = UT_LAND_MR.ReadFile(filePath).ToArray();
                    if (stringCoord.Length == 0)
                        { trans.Close(false); return "导入失败，不是标准的采矿权报盘文件！"; }

                    for (int i = 0; i < stringCoord.Length; i++)
                    {
                        string id = Guid.NewGuid().ToString();
                        string rowStr = stringCoord[i];
                        string[] rowString = rowStr.Split(new Char[] { ',' });
                        // Point lines give number, X and Y. A line starting with the elevation
                        // marker becomes a '*' row with X, Y and two more values in KT_TYPE and
                        // KT_KIND. RowId is the line position, starting at 1.
                        if (rowString[0] != "标高")
                        {
                            strSql = "insert into UT_LAND_MR_PNT(Id,Pro_Id,RowId,PNT_NO,X_COORD,Y_COORD,KT_TYPE,KT_KIND) values('" + id + "','" + SqlText(projId) + "'," + (i + 1) + ",'" + SqlText(rowString[0].Trim()) + "'," + SqlNumber(rowString[1].Trim()) + "," + SqlNumber(rowString[2].Trim()) + ",'','')";
                            trans.RunSql(strSql);
                        }
                        else
                        {
                            strSql = "insert into UT_LAND_MR_PNT(Id,Pro_Id,RowId,PNT_NO,X_COORD,Y_COORD,KT_TYPE,KT_KIND) values('" + id + "','" + SqlText(projId) + "'," + (i + 1) + ",'*'," + SqlNumber(rowString[1].Trim()) + "," + SqlNumber(rowString[2].Trim()) + ",'" + SqlText(rowString[3].Trim()) + "','" + SqlText(rowString[4].Trim()) + "')";
                            trans.RunSql(strSql);
                        }
                    }
                    trans.Close(true);
                    return "导入坐标成功！";
                }
                catch (Exception EX)
                {
                    trans.Close(false);
                    return EX.ToString();
                }
            }

        }

        /// <summary>
        /// 导入探矿权xml报盘文件
        /// </summary>
        public string TK_InsertTxtPnt(string projId, string filePath)
        {
            // Same delete-then-insert transaction as InsertTxtPnt, so a failed import keeps the
            // old points.
            IDataAccess trans = SysParams.AccessConnection(true);
            strSql = "delete from UT_LAND_MR_PNT where Pro_Id='" + SqlText(projId) + "'";
            trans.RunSql(strSql);
            if (filePath.ToLower().IndexOf(".xml") > 0)
            {
                try
                {
                    string cord = GetCK_XMLCoordinate(filePath);
                    if (cord.Length == 0)
                        { trans.Close(false); return "导入失败，探矿权报盘XML文件中没有坐标相关信息！"; }
                    string[] ckend = null;
                    // In this format, ckend receives a single "0" or "-1" per ring instead of four
                    // tokens.
                    ArrayList lstArr = TKAnalyzedPoints(cord, ref ckend);
                    int rowid = 0, rowidpnt = 0;
                    for (int j = 0; j < lstArr.Count; j++)
                    {
                        PointDb[] pts = (PointDb[])lstArr[j];
                        for (int i = 0; i < pts.Length; i++)
                        {
                            string id = Guid.NewGuid().ToString();
                            rowid++;
                            rowidpnt++;
                            // Coordinates are stored as quoted text padded to seven decimals:
                            // 123.45 becomes "123.4500000" and 100 becomes "100.0000000". PadRight
                            // never shortens, so more than seven decimals are kept as they are.
                            string n1 = pts[i].X.ToString();
                            string n2 = pts[i].Y.ToString();
                            string[] str1 = n1.Split('.');
                            if (str1.Length == 1)
                            {
                                n1 = str1[0] + ".0000000";
                            }
                            else
                            {
                                n1 = str1[0] + "." + str1[1].PadRight(7, '0');
                            }
                            string[] str2 = n2.Split('.');
                            if (str2.Length == 1)
                            {
                                n2 = str2[0] + ".0000000";
                            }
                            else
                                n2 = str2[0] + "." + str2[1].PadRight(7, '0');

                            strSql = "insert into UT_LAND_MR_PNT(Id,Pro_Id,RowId,PNT_NO,X_COORD,Y_COORD,KT_TYPE,KT_KIND) values('" + id + "','" + SqlText(projId) + "'," + rowid + ",'" + rowidpnt + "','" + n1 + "','" + n2 + "','','')";
                            trans.RunSql(strSql);
                        }
                        string[] ends = ckend[j].Split(new char[] { '|' });
                        rowid++;
                        string id2 = "";
                        // Splitting a single marker gives one '*' row per ring, with the marker as
                        // X and 0 as Y.
                        for (int m = 0; m < ends.Length; m++)
                        {
                            id2 = Guid.NewGuid().ToString();
                            strSql = "insert into UT_LAND_MR_PNT(Id,Pro_Id,RowId,PNT_NO,X_COORD,Y_COORD,KT_TYPE,KT_KIND) values('" + id2 + "','" + SqlText(projId) + "'," + rowid + ",'*'," + SqlNumber(ends[m]) + ",0,'','')";
                            trans.RunSql(strSql);
                        }
                    }
                    // Also stores the raw coordinate string on the project's UT_LAND_MR row,
                    // through the separate connection SavePointsStr opens.
                    SavePointsStr(cord, projId);
                    trans.Close(true);
                    return "导入坐标成功！";
                }
                catch (Exception EX)
                {
                    trans.Close(false);
                    return EX.ToString();
                }
            }
            else
            {
                try
                {
                    // This text branch matches InsertTxtPnt's text branch line for line, including
                    // its messages.
                    string[] stringCoord = UT_LAND_MR.ReadFile(filePath).ToArray();
                    if (stringCoord.Length == 0)
                        { trans.Close(false); return "导入失败，不是标准的采矿权报盘文件！"; }

                    for (int i = 0; i < stringCoord.Length; i++)
                    {
                        string id = Guid.NewGuid().ToString();
                        string rowStr = stringCoord[i];
                        string[] rowString = rowStr.Split(new Char[] { ',' });
                        if (rowString[0] != "标高")
                        {
                            strSql = "insert into UT_LAND_MR_PNT(Id,Pro_Id,RowId,PNT_NO,X_COORD,Y_COORD,KT_TYPE,KT_KIND) values('" + id + "','" + SqlText(projId) + "'," + (i + 1) + ",'" + SqlText(rowString[0].Trim()) + "'," + SqlNumber(rowString[1].Trim()) + "," + SqlNumber(rowString[2].Trim()) + ",'','')";
                            trans.RunSql(strSql);
                        }
                        else
                        {
                            strSql = "insert into UT_LAND_MR_PNT(Id,Pro_Id,RowId,PNT_NO,X_COORD,Y_COORD,KT_TYPE,KT_KIND) values('" + id + "','" + SqlText(projId) + "'," + (i + 1) + ",'*'," + SqlNumber(rowString[1].Trim()) + "," + SqlNumber(rowString[2].Trim()) + ",'" + SqlText(rowString[3].Trim()) + "','" + SqlText(rowString[4].Trim()) + "')";
                            trans.RunSql(strSql);
                        }
                    }
                    trans.Close(true);
                    return "导入坐标成功！";
                }
                catch (Exception EX)
                {
                    trans.Close(false);
                    return EX.ToString();
                }
            }

        }

        #region　保存坐标字符串
        /// <summary>
        /// 保存坐标字符串
        /// </summary>
        public void SavePointsStr(string cord, string Pro_Id)
        {
            try
            {

                // Opens a new connection instead of joining a caller's transaction; any exception
                // propagates unchanged.
                IDataAccess trans = SysParams.AccessConnection();

                // Updates every UT_LAND_MR row with this Pro_Id; when the project has no such row,
                // nothing is stored.
                strSql = "UPDATE UT_LAND_MR SET NA_AREA_COORDINATE='" + SqlText(cord) + "' WHERE Pro_Id='" + SqlText(Pro_Id) + "'";

                trans.RunSql(strSql);

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// 读取文件
        /// </summary>
        public static List<string> ReadFile(string filePath)
        {

            List<string> stringList = new List<string>();

            string tempStr = "", tempStr2 = "";

            // Becomes true at the header line and stays true, so every following line is collected
            // until the stop marker.
            bool zbbj = false;

            System.IO.StreamReader objReader = null;

            if (System.IO.File.Exists(filePath))
            {

                // Encoding.Default reads the file in the system's ANSI code page.
                using (objReader = new System.IO.StreamReader(filePath, Encoding.Default))
                while ((tempStr = objReader.ReadLine()) != null)
                {
                    if (tempStr.Contains("矿区范围拐点坐标与标高的总行数")) zbbj = true;

                    if (zbbj)
                    {


                        // On the header line itself, an extra ReadLine takes the following line as
                        // the first entry; the header is not stored.
                        if (stringList.Count == 0)
                        {
                            tempStr2 = objReader.ReadLine();
                            tempStr2 = tempStr2.Remove(0, tempStr2.LastIndexOf("=") + 1);
                            stringList.Add(tempStr2);
                        }
                        else
                        {
                            // Keeps only the text after the last '=': a line "k=1,100,200" is
                            // stored as "1,100,200", and a line without '=' is kept whole.
                            string stringBlock = tempStr.Remove(0, tempStr.LastIndexOf("=") + 1);
                            stringList.Add(stringBlock);
                        }

                        // Collection stops after the first collected line containing "=标高,", and
                        // that line is included.
                        if (tempStr.Contains("=标高,"))
                        {

                            break;
                        }
                    }
                }
            }
            return stringList;
        }

        /// <summary>
        /// 读取xml采矿权报盘文件坐标字符串
        /// </summary>
        protected string GetCK_XMLCoordinate(string filePath)
        {

            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            xmldoc.XmlResolver = null;
            xmldoc.Load(filePath);
            //读取DATA节点
            XmlNode xnl = xmldoc.DocumentElement.SelectSingleNode("//DATA");
            string naArea = "";
            if (xnl != null)
            {
                XmlNodeList xnlist1 = xnl.ChildNodes;
                int i = 0;
                while (i < xnlist1.Count)
                {
                    if (xnlist1[i].Name.ToUpper() == "NA_AREA_COORDINATE")
                    {
                        naArea = xnlist1[i].InnerText;
                    }
                    i++;
                }
            }

            return naArea;

        }
        #endregion
        #region 探矿权坐标查询及表数据插入
        /// <summary>
        /// 从探矿权登记图形表中查询坐标
        /// </summary>
        public bool GetPntCount(string pro_ID)
        {

            DataTable dt = new DataTable();
            strSql = "select * from UT_LAND_MR_PNT where Pro_Id='" + SqlText(pro_ID) + "' order by rowid";
            trans.RunSql(strSql, ref dt, true);
            // True when the project has at least one point row; the rows are loaded only to be
            // counted.
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }
        #endregion
        #region　核心范围

        /// <summary>
        /// 获取核心范围条数
        /// </summary>
        public bool GetHXFWCount(string pro_ID)
        {

            DataTable dt = new DataTable();
            // Plot rows are keyed by PROJID, as in the plot tables that ImportMDB copies.
            strSql = "select * from UT_LAND_MR_PLOT where PROJID='" + SqlText(pro_ID) + "'";
            trans.RunSql(strSql, ref dt, true);
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 查询拐点坐标
        /// </summary>
        public DataTable GetSPEData(string Id)
        {
            DataTable dt = new DataTable();

            // Id is matched against ProjId, so callers pass a project ID, not a row ID.
            strSql = "select * from UT_LAND_MR_PLOTSPE where ProjId='" + SqlText(Id) + "'";
            trans.RunSql(strSql, ref dt, true);
            return dt;
        }
        #endregion

        private static string SqlText(string value)
        {
            // Doubles single quotes so values stay inside their quoted literals; null passes
            // through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string SqlNumber(string value)
        {
            double d;
            // Accepts only finite numbers in invariant format, such as "12.5" or "1e3"; "1,5",
            // "NaN" or null throw FormatException. The trimmed original text is returned rather
            // than a reformatted number, so "1e3" is inserted as written.
            if (value == null || !double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                || double.IsNaN(d) || double.IsInfinity(d))
                throw new FormatException("坐标值格式不正确：" + value);
            return value.Trim();
        }
    }
}
