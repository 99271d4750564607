/*
 * Keeps map sheet numbers per project in UT_MAPSHEET. Each query is written into the shared strsql
 * field. Methods that take an IDataAccess run on the caller's connection, and the one-argument
 * GetData uses the trans field.
 */
using System;
using System.Data;
using Valnomex.DataAccess;

//*文件名称：UT_MAPSHEET.cs
//*文件功能描述:图幅错误数据的业务处理类
//*数据库表： UT_MAPSHEET

namespace BuildLandBusiness.Land_Collate
{
    public class UT_MAPSHEET
    {
        private string strsql = null;
        IDataAccess trans = SysParams.AccessConnection();
        /// <summary> 
        /// 查询数据
        /// </summary>
        public DataTable GetData(string Pro_Id, IDataAccess tran)
        {
            strsql = "select * from UT_MAPSHEET where pro_Id='" + SqlText.Escape(Pro_Id) + "'";
            DataTable dt = new DataTable();
            tran.RunSql(strsql, ref dt,true);
            return dt;
        }
        public DataTable GetData(string Pro_Id)
        {
            strsql = "select * from UT_MAPSHEET where pro_Id='" + SqlText.Escape(Pro_Id) + "'";
            DataTable dt = new DataTable();
            trans.RunSql(strsql, ref dt, true);
            return dt;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        public void DeleteData(string ID, IDataAccess tran)
        {
            // The argument is matched against pro_Id, so this removes all sheets of that project
            // rather than one row.
            strsql = "delete from UT_MAPSHEET where pro_Id='" + SqlText.Escape(ID) + "'";
            tran.RunSql(strsql);
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        public void UpdataData(DataTable dt, IDataAccess tran)
        {
            tran.Update(dt);
        }

        public void InsertData(string pro_id, string Graph_No, IDataAccess tran)
        {
            // Each row gets a fresh GUID string as its ID; the project id and sheet number are
            // escaped before being quoted.
            string Id = Guid.NewGuid().ToString();
            strsql = "insert into UT_MAPSHEET (ID,Pro_Id,Graph_No) VALUES('"
            + Id + "','"
            + SqlText.Escape(pro_id) + "','"
            + SqlText.Escape(Graph_No) + "')";

            DataTable dt = new DataTable();
            tran.RunSql(strsql);
        }
    }
}
