/*
 * Reads and writes rows of the File_List table, which records attached files. Rows are looked up
 * by project (Pro_Id), by Current_File_Name or by Id. Every method builds one SQL string, escaping
 * each text argument with SysParams.EscapeSql, and passes it to CurrencyFunction. Queries go
 * through GetCurrentDataSql and changes through RunSql. The methods share no state, so they can be
 * called in any order. Get_CtnCode instead reads UT_LAND_DEVEL.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Valnomex.DataAccess;
using Valnomex.SystemLayer;


namespace BuildLandBusiness
{
    /// <summary>
    /// 文件管理
    /// </summary>
    public class BL_File_List_TableClass
    {
        /// <summary>
        /// 用于关联文件的第二选项卡中2
        /// </summary>
        /// <param name="projDataId"></param>
        /// <returns></returns>
        public DataTable GetData(string projDataId)
        {
            // A left join keeps every File_List row of the project; a row whose File_No has no
            // entry in sysFile_Dict comes back with a null File_Name. Rows are ordered by File_No,
            // so files of the same number stay together.
            string strSql = "select Current_File_Name,Source_File_Name,File_Size,Modify_Date,Add_Date,File_Type,File_Style,Page_No," +
               "b.Remark,d.File_Name from File_List as b " +
               "left join sysFile_Dict as d " +
               " on " +
               " b.File_No =d.File_No where Pro_Id='" + SysParams.EscapeSql(projDataId) + "' order by b.File_No";
            return CurrencyFunction.GetCurrentDataSql(strSql);
        }
        /// <summary>
        /// 功能:根据现实文件的名字得到一个数据行
        /// </summary>
        /// <param name="fileName">选中的实际现实的名字</param>
        /// <returns>数据行</returns>
        public DataTable GetDataByCurrFileName(string fileName)
        {
            // Several rows can share a Current_File_Name, and all of them are returned; an unknown
            // name gives an empty table.
            string strSql = "select * from File_List where Current_File_Name='" + SysParams.EscapeSql(fileName) + "'";
            return CurrencyFunction.GetCurrentDataSql(strSql);
        }
        /// <summary>
        /// 向File_List表中插数据
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="fileStyle"></param>
        /// <param name="currentFileName"></param>
        /// <param name="sourceFileName"></param>
        /// <param name="fileSize"></param>
        /// <param name="fileType"></param>
        /// <param name="file_Style"></param>
        /// <param name="pageNo"></param>
        /// <param name="remark"></param>
        /// <param name="dateTime"></param>
        /// <param name="fileNo"></param>

        public void InsertData(string nodeId, int fileStyle, string currentFileName,
         string sourceFileName, int fileSize, string fileType, string file_Style, int pageNo, string remark, string dateTime, string fileNo)
        {
            // Each inserted row gets a fresh GUID string as its ID, so repeated calls with the
            // same arguments add duplicate file records instead of replacing one.
            string str_Id = Guid.NewGuid().ToString();

            // fileStyle, fileSize and pageNo are ints written unquoted, while the separate string
            // file_Style fills the File_Style column. dateTime is stored as text in Modify_Date,
            // and Add_Date is not set here.
            string strSql = "insert into File_List (ID,Pro_Id,Style,Current_File_Name,Source_File_Name,File_Size,"
              + "File_Type,File_Style,Page_No,Remark,Modify_Date,File_No) values ('" + str_Id + "','" + SysParams.EscapeSql(nodeId) + "'," + fileStyle + ",'" + SysParams.EscapeSql(currentFileName) + "','"
              + SysParams.EscapeSql(sourceFileName) + "'," + fileSize + ",'" + SysParams.EscapeSql(fileType) + "','" + SysParams.EscapeSql(file_Style) + "'," + pageNo + ",'" + SysParams.EscapeSql(remark) + "','"
              + SysParams.EscapeSql(dateTime) + "','"+SysParams.EscapeSql(fileNo)+"')";

            CurrencyFunction.RunSql(strSql);


        }
        /// <summary>
        /// 功能:更新文件引用表中的文件编号
        /// </summary>
        /// <param name="currentFileName">文件名</param>
        /// <param name="fileNo">文件编号</param>
        public void UpdateFileNo(string currentFileName, string fileNo)
        {
            // The update matches on Current_File_Name only, so every row with that name, in any
            // project, gets the new File_No.
            string strSql = "update File_List set File_No='" + SysParams.EscapeSql(fileNo) + "' where Current_File_Name='" + SysParams.EscapeSql(currentFileName) + "'";

            CurrencyFunction.RunSql(strSql);
        }

        /// <summary>
        /// 更新文件的IsSum，“汇总”
        /// </summary>
        /// <param name="currentFileName"></param>
        /// <param name="keyId"></param>
        public void UpdateIsSum(string currentFileName, string keyId)
        {
            // As with UpdateFileNo, all rows carrying this Current_File_Name are marked with keyId
            // in IsSum.
            string strSql = "update File_List set IsSum='" + SysParams.EscapeSql(keyId) + "' where Current_File_Name='" + SysParams.EscapeSql(currentFileName) + "'";
            CurrencyFunction.RunSql(strSql);            
        }

        public void UpdateIsSumNull(string currentFileName)
        {
            // Clears the IsSum mark that other File_List rows point at. Only the first row found
            // for the name is examined.
            string strSql = "select * from File_List where Current_File_Name='" + SysParams.EscapeSql(currentFileName) + "'";
            DataTable dt = CurrencyFunction.GetCurrentDataSql(strSql);
            if (dt.Rows.Count > 0)
            {
                // Nothing is changed unless that row's Style reads "41"; a missing row or any
                // other style leaves the data as it is.
                if (dt.Rows[0]["Style"].ToString() == "41")
                {
                    string id = dt.Rows[0]["Id"].ToString();
                    // The prefix is the part of the row's Id before the first '-'. For an Id
                    // "ab12cd34-5e6f-…" it is "ab12cd34", and it is then used as a LIKE prefix.
                    string proId = id.Split('-').GetValue(0).ToString();
                    // The subquery looks up the Id in UT_File_List, not File_List, for the same
                    // file name and Id prefix. Rows whose IsSum equals that Id are reset to null.
                    strSql = "update File_List set IsSum=null where IsSum=(select Id from UT_File_List where Current_File_Name='" + SysParams.EscapeSql(currentFileName) + "' and Id Like '" + SysParams.EscapeSql(proId) + "%')";
                    CurrencyFunction.RunSql(strSql); 
                }
            }
        }

        public void UpdateFilePath(string newPath, string currentFileName)
        {
            string strSql = "update File_List set Source_File_Path='" + SysParams.EscapeSql(newPath) + "' where Current_File_Name='" + SysParams.EscapeSql(currentFileName) + "'";

            CurrencyFunction.RunSql(strSql); 
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="currentFileName"></param>
        public void DeleteData(string currentFileName)
        {
            // Despite the parameter name, the row is matched on its Id column, so callers must
            // pass the record's Id.
            string strSql = "delete from File_List where Id='" + SysParams.EscapeSql(currentFileName) + "'";
            CurrencyFunction.RunSql(strSql);
        }

        #region 写入文件目录服务器

        public string Get_CtnCode(string proId)
        {
            string strSql = "select Ctn_Code from UT_LAND_DEVEL where Pro_Id='" + SysParams.EscapeSql(proId) + "'";
            DataTable dt = CurrencyFunction.GetCurrentDataSql(strSql);
            // Returns the first matching Ctn_Code, or an empty string when the project has no row
            // in UT_LAND_DEVEL.
            return dt.Rows.Count > 0 ? dt.Rows[0]["Ctn_Code"].ToString() : "";
        }
        #endregion
        //获取有文件类型的记录
        public DataTable GetDataByFile_NoAndPro_ID(string pro_Id,string File_No)
        { 
           // Both Pro_Id and File_No must match exactly. The rows all share one File_No, so the
           // ORDER BY leaves their order to the database.
           string sql="select * from File_List where Pro_Id='"+SysParams.EscapeSql(pro_Id)+"' and File_No='"+SysParams.EscapeSql(File_No)+"'  order by File_No";
           return CurrencyFunction.GetCurrentDataSql(sql);

        }
        /// <summary>
        /// 根据编号、项目号、Pro_ID获取数据
        /// </summary>
        /// <param name="pro_Id"></param>
        /// <param name="File_No"></param>
        /// <param name="sourseName"></param>
        /// <returns></returns>
        public DataTable GetDataByFile_Np(string pro_Id, string File_No,string sourseName)
        {
            // The rows are selected by project and Source_File_Name.
            string strSql = "select * from File_List where Pro_Id='" + SysParams.EscapeSql(pro_Id) + "' and Source_File_Name='" + SysParams.EscapeSql(sourseName) + "'";
            return CurrencyFunction.GetCurrentDataSql(strSql);
        }

       
    }
}
