/*
 * Handles a project's base information. It reads UT_LAND_DEVEL and Pro_Info, looks up division
 * names in sysCanton_Code, searches projects by name, and renames a project. The business type
 * codes "06", "08", "09", "10", "11" and "23" each select a business table, and SearchData and
 * Rename use the same mapping. Some methods take a caller's connection so they can join its
 * transaction; others use the instance field tran or the CurrencyFunction helpers.
 */
using System;
using System.Data;
using Valnomex.DataAccess;
using System.Windows.Forms;

namespace BuildLandBusiness
{
    public class UT_Land_Devel_TableClass
    {
        IDataAccess tran = SysParams.AccessConnection();
        SysTableClass sysTableClass = new SysTableClass();

        public DataTable GetData()
        {

            return CurrencyFunction.GetCurrentData("UT_LAND_DEVEL");
        }
        /// <summary>
        /// 获得行政区划号
        /// </summary>
        /// <param name="mdbPath">要提取的数据库文件路径</param>
        /// <returns></returns>
        public string GetCtnCode(string mdbPath)
        {
            string Ctn_Code="";
            string strSql = "select Ctn_Code from UT_LAND_DEVEL";
            DataTable dt = CurrencyFunction.RunSqlByImportDB(strSql, mdbPath);
            if (dt.Rows.Count > 0)
            {
                Ctn_Code = dt.Rows[0]["Ctn_Code"].ToString();
            }
            return Ctn_Code;
       }
        /// <summary>
        /// Reads the Pro_Info row whose ID is proId, not a UT_LAND_DEVEL row.
        /// </summary>
        public DataTable GetData(string proId)
        {
            string sqlString = "select * from Pro_Info where ID='" + Function.SqlQuote(proId) + "'";
            DataTable dt = new DataTable();
            tran.RunSql(sqlString, ref dt, true);
            return dt;
        }
        public DataTable GetDataDevel(string proId, IDataAccess trans)
        {
            string sqlString = "select * from UT_LAND_DEVEL where pro_id='" + Function.SqlQuote(proId) + "'";
            DataTable dt = new DataTable();
            trans.RunSql(sqlString, ref dt, true);
            return dt;
        }

        public DataTable GetDataDevel(string proId)
        {
            string sqlString = "select * from UT_LAND_DEVEL where pro_id='" + Function.SqlQuote(proId) + "'";
            DataTable dt = new DataTable();
            tran.RunSql(sqlString, ref dt, true);
            return dt;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="trans"></param>
        public void UpdataDate(DataTable dt, IDataAccess trans)
        {
            trans.Update(dt);
        }
        /// <summary>
        /// 获取区县行政区划导则
        /// </summary>
        public string Get_CtnCode(string proId)
        {
            try
            {
                return proId.Substring(0, 5);
            }
            catch
            {
                return "000";
            }

        }
        /// <summary>
        /// 查询数据
        /// </summary>
        public DataTable SearchData(string projName,string type)
        {
            // Looks up every Pro_Info row with that exact name and queries the table chosen by
            // type for each one. dt is replaced on each pass, so the result holds the rows of the
            // last matching project. When no project matches, the result is an empty table.
            DataTable dtInfo = new DataTable();
            DataTable dt=new DataTable();
            string sqlString = null;
            sqlString = "select * from pro_Info where Pro_Name ='" + Function.SqlQuote(projName) + "'";
            dtInfo = CurrencyFunction.GetCurrentDataSql(sqlString);
            if (dtInfo.Rows.Count > 0)
            {
                for (int i = 0; i < dtInfo.Rows.Count; i++)
                {
                    // Already escaped here, so the query strings below use pro_id directly.
                    string pro_id = Function.SqlQuote(dtInfo.Rows[i]["ID"].ToString());
                    // For a type outside the six codes, sqlString still holds the Pro_Info query,
                    // and that is what runs.
                    if (type.Trim() == "06")
                    {
                        sqlString = "select * from UT_LAND_DEVEL where Pro_ID ='" + pro_id + "'";
                    }
                    else if (type.Trim() == "08")
                    {
                        sqlString = "select * from UT_LAND_APPLICATION where Pro_ID ='" + pro_id + "'";
                    }
                    else if (type.Trim() == "09")
                    {
                        sqlString = "select * from UT_LAND_MR where Pro_ID ='" + pro_id + "'";
                    }
                    else if (type.Trim() == "10")
                    {
                        sqlString = "select * from UT_LAND_PRP where Pro_ID ='" + pro_id + "'";
                    }
                    else if (type.Trim() == "11")
                    {
                        sqlString = "select * from UT_GEOLOGIC_HD where Pro_ID ='" + pro_id + "'";
                    }
                    else if (type.Trim() == "23")
                    {
                        sqlString = "select * from UT_Mineral where Pro_ID ='" + pro_id + "'";
                    }
                    dt = CurrencyFunction.GetCurrentDataSql(sqlString);
                }
            }
            return dt;
        }

        /// <summary>
        /// 根据行政区划查询名称
        /// </summary>
        /// <param name="Ctn_code">行政区划代码</param>
        /// <returns></returns>
        public string GetCtn_Name(string Ctn_code)
        {

            string strSql = "";
            // long.Parse turns the code into a bare numeric literal, so "0320100" becomes 320100.
            // A non-numeric code throws FormatException, and a code with no row makes Rows[0]
            // throw.
            strSql = "select Ctn_Name from sysCanton_Code where Ctn_Code =" + long.Parse(Ctn_code);
            DataTable dt = CurrencyFunction.GetCurrentDataSql(strSql);

            strSql = dt.Rows[0][0].ToString();
            return strSql;

        }
        /// <summary>
        /// 根据行政区划查询部门名称
        /// </summary>
        /// <param name="districtCode">行政区划代码</param>
        /// <returns></returns>
        public string GetDep_Name(string districtCode)
        {
            string strSql = "";
            // Same lookup as GetCtn_Name, but returns the LAND_DP_NAME column of the division.
            strSql = "select LAND_DP_NAME from sysCanton_Code where Ctn_Code =" + long.Parse(districtCode);
            DataTable dt = CurrencyFunction.GetCurrentDataSql(strSql);

            strSql = dt.Rows[0][0].ToString();
            return strSql;

        }
        /// <summary>
        /// 获取项目的行政区划名称
        /// </summary>
        /// <param name="proId">项目ID</param>
        public string Get_CtnName(string proId)
        {
            // Two lookups: the project's Ctn_Code from UT_LAND_DEVEL, then its name from
            // sysCanton_Code. Either lookup finding no row makes Rows[0] throw.
            string Ctn_CodeSql = "select Ctn_Code from UT_LAND_DEVEL where Pro_Id='" + Function.SqlQuote(proId) + "'";
            DataTable dtCode = CurrencyFunction.GetCurrentDataSql(Ctn_CodeSql);
            string Ctn_Code = dtCode.Rows[0][0].ToString();
            // The code is inserted without quotes, so the comparison is numeric.
            string sqlString = "SELECT CTN_NAME FROM sysCanton_Code WHERE CTN_CODE=" + Ctn_Code;
            DataTable dt = CurrencyFunction.GetCurrentDataSql(sqlString);
            return dt.Rows[0][0].ToString();
        }
        /// <summary>
        /// 重命名
        /// </summary>
        /// <param name="id">项目主键ID</param>
        /// <param name="projName">项目名称</param>
        public bool Rename(string id, string projName,string type)
        {
            // The new name must not be used by any project yet. Only then does the method update
            // Pro_Info and the business table chosen by type, both on this one connection, and
            // close it with true. If the name exists it returns false without updating; if an
            // error occurs it closes the connection with false and returns false.
            IDataAccess trans = SysParams.AccessConnection(true);
            DataTable dt = SerachProInfo(projName);
            string updateSql1 = null;
            string name = Function.SqlQuote(projName);
            string key = Function.SqlQuote(id);
            try
            {
                string strSql = "UPDATE Pro_Info SET Pro_Name='" + name + "' where ID='" + key + "'";
                if (type.Trim() == "06")
                {
                    updateSql1 = "UPDATE UT_LAND_DEVEL SET Pro_Name='" + name + "' where Pro_Id='" + key + "'";
                }
                else if (type.Trim() == "08")
                {
                    updateSql1 = "UPDATE UT_LAND_APPLICATION SET AppName='" + name + "' where Pro_Id='" + key + "'";
                }
                else if (type.Trim() == "09")
                {
                    updateSql1 = "UPDATE UT_LAND_MR SET Pro_Name='" + name + "' where Pro_Id='" + key + "'";
                }
                else if (type.Trim() == "10")
                {
                    updateSql1 = "UPDATE UT_LAND_PRP SET Pro_Name='" + name + "' where Pro_Id='" + key + "'";
                }
                else if (type.Trim() == "11")
                {
                    updateSql1 = "UPDATE UT_GEOLOGIC_HD SET Pro_Name='" + name + "' where Pro_Id='" + key + "'";
                }
                else if (type.Trim() == "23")
                {
                    // For type "23" the project name lives in report_name, and for "08" in
                    // AppName, not in Pro_Name.
                    updateSql1 = "UPDATE UT_Mineral SET report_name='" + name + "' where Pro_Id='" + key + "'";
                }
                if (dt.Rows.Count == 0)
                {
                    trans.RunSql(strSql);
                     trans.RunSql(updateSql1);
                    trans.Close(true);
                    return true;
                }
                else  
                {
                    return false;
                }
            }
            catch
            {
                trans.Close(false);
                return false;
            }
        }

        /// <summary>
        /// Exact-name match over Pro_Info; Rename uses it to test whether a name is free.
        /// </summary>
        public DataTable SerachProInfo(string pro_Name)
        {
            DataTable dt = new DataTable();
            string sqlString = "select * from Pro_Info where Pro_Name ='" + Function.SqlQuote(pro_Name) + "'";
            dt = CurrencyFunction.GetCurrentDataSql(sqlString);
            return dt;
        }

        /// <summary>
        /// 插入土地开发项目基本信息表
        /// </summary>
        /// <param name="pro_Id"></param>
        /// <param name="pro_Name"></param>
        /// <param name="districtCode"></param>
        public void InsertData(string pro_Id, string pro_Name, string districtCode, string type, IDataAccess tran)
        {
            try
            {
                string strSql = null;
                // Writes the project id, name, division code and task type through the caller's
                // connection; the catch only rethrows, keeping the original stack trace.
                strSql = "insert into UT_LAND_DEVEL(Pro_Id,Pro_Name,Ctn_Code,task_type) values('" + Function.SqlQuote(pro_Id) + "','" + Function.SqlQuote(pro_Name) + "','" + Function.SqlQuote(districtCode) + "','"+Function.SqlQuote(type)+"')";
                tran.RunSql(strSql);
            }
            catch
            {
                throw;
            }
        }
        

        /// <summary>
        /// 更新土地开发项目基本信息表(单机版)
        /// </summary>
        /// <param name="dt"></param>
        public void UpdateData(DataTable dt)
        {
            tran.Update(dt);
        }
    }
}
