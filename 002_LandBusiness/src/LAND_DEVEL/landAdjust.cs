/*
 * Reads and edits land adjustment entries. LAND_ADJUST_MODLE holds the shared template rows, and
 * UT_LAND_ADJUST_STATE holds each project's rows. Both tables are browsed as a three-level
 * hierarchy: distinct Frist_Type values, then rows under a Frist_Type, then rows under a
 * Second_Type, always ordered by Sort. Every method except the parameterless GetData uses the
 * connection in the tran field, which is created with the instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Valnomex.DataAccess;

namespace BuildLandBusiness.LAND_DEVEL
{
    public class landAdjust
    {
        /// <summary>
        /// Shared by all query and update methods of the instance.
        /// </summary>
        IDataAccess tran = SysParams.AccessConnection();
        public DataTable GetData()
        {
            // Opens a separate connection just for this read, rather than using tran.
            IDataAccess trans = SysParams.AccessConnection();
            string sqlString = "select * from  LAND_ADJUST_MODLE order by Sort";
            try
            {
                DataTable dt = new DataTable();
                trans.RunSql(sqlString, ref dt);
                return dt;
            }
            catch
            {
                throw;
            }
        }
        public DataTable GetData(string PRO_id)
        {
            string sqlString = "select * from  UT_LAND_ADJUST_STATE where pro_id='" + Function.SqlQuote(PRO_id) + "' order by Sort";
            DataTable dt = new DataTable();
            tran.RunSql(sqlString, ref dt, true);
            return dt;
        }
        /// <summary>
        /// Writes the pending row changes of dt through the shared tran connection.
        /// </summary>
        public void Update(DataTable dt)
        {
            tran.Update(dt);
        }

        /// <summary>
        /// Appends an empty-named row at the end of the project's list: Sort is the current row
        /// count plus one, so a project with 3 rows gets a new row with Sort 4.
        /// </summary>
        public void Insert(string Pro_id)
        {
            string sqlString1 = "select * from UT_LAND_ADJUST_STATE where pro_id='" + Function.SqlQuote(Pro_id) + "' order by Sort";
            DataTable dt = new DataTable();
            tran.RunSql(sqlString1, ref dt, true);
            int count = dt.Rows.Count + 1;
            string guid = Guid.NewGuid().ToString();
            string strsql = "insert into UT_LAND_ADJUST_STATE (ID,Pro_Name,Sort,Pro_id)   values('" + guid + "','',"
                + count + ",'"+Function.SqlQuote(Pro_id)+"')";
            tran.RunSql(strsql);
        }

        /// <summary>
        /// Returns only the distinct Frist_Type values of the project, for the top level of the
        /// hierarchy.
        /// </summary>
        public DataTable SelFirst(string Pro_id)
        {
            string sqlString = "select distinct Frist_Type from UT_LAND_ADJUST_STATE where pro_id='" + Function.SqlQuote(Pro_id) + "'";
            DataTable dt = new DataTable();
            tran.RunSql(sqlString, ref dt, true);
            return dt;
        }
        /// <summary>
        /// Second level: the project's rows whose Frist_Type matches.
        /// </summary>
        public DataTable SelSecond(string Pro_id,string frist_type)
        {
            string sqlString = "select *  from UT_LAND_ADJUST_STATE where pro_id='" + Function.SqlQuote(Pro_id)
                + "' and  Frist_Type='" + Function.SqlQuote(frist_type) + "' ORDER BY SORT";
            DataTable dt = new DataTable();
            tran.RunSql(sqlString, ref dt, true);
            return dt;
        }
        /// <summary>
        /// Third level: the project's rows whose Second_Type matches.
        /// </summary>
        public DataTable SelThird(string Pro_id, string second_type)
        {
            string sqlString = "select * from UT_LAND_ADJUST_STATE where pro_id='" + Function.SqlQuote(Pro_id)
                + "' and  Second_Type='" + Function.SqlQuote(second_type) + "' ORDER BY SORT";
            DataTable dt = new DataTable();
            tran.RunSql(sqlString, ref dt, true);
            return dt;
        }

        /// <summary>
        /// Same hierarchy over the template table, which has no project filter.
        /// </summary>
        public DataTable SelFirstModle()
        {
            string sqlString = "select * from LAND_ADJUST_MODLE  ORDER BY SORT";
            DataTable dt = new DataTable();
            tran.RunSql(sqlString, ref dt, true);
            return dt;
        }
        public DataTable SelSecondModle( string frist_type)
        {
            string sqlString = "select *  from LAND_ADJUST_MODLE where"
                + "   Frist_Type='" + Function.SqlQuote(frist_type) + "' ORDER BY SORT";
            DataTable dt = new DataTable();
            tran.RunSql(sqlString, ref dt, true);
            return dt;
        }
        public DataTable SelThirdModle( string second_type)
        {
            string sqlString = "select * from LAND_ADJUST_MODLE where"
                + "   Second_Type='" + Function.SqlQuote(second_type) + "'  ORDER BY SORT";
            DataTable dt = new DataTable();
            tran.RunSql(sqlString, ref dt, true);
            return dt;
        }
    }

}
