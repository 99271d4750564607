/*
 * Reads code lists from SYS_DICTIONARY, each chosen by its NA_DIC_NAME value and, for business
 * types, also by parent or child code, mostly ordered by ID_CHILD_CODE. All methods share one
 * connection taken when the object is built. Each writes its query into the Strsql field and fills
 * the dt field by reference before returning it, so one instance holds only its latest query and
 * result.
 */
using System.Data;
using Valnomex.DataAccess;

namespace BuildLandBusiness
{
    public class DictionaryServices
    {
        IDataAccess tran = SysParams.AccessConnection();
        private string Strsql = null;
        private DataTable dt = null;
        /// <summary>
        /// 根据类型查询相应的子类型
        /// </summary>
        public DataTable GetDataByType(string type)
        {
            // Returns the children of the business-type list whose parent code is type; the value
            // is escaped so that a quote inside it cannot end the literal.
            Strsql = "select * from SYS_DICTIONARY where NA_DIC_NAME ='业务类型' and  ID_PARENT_CODE='" + SqlText.Escape(type) + "' order by ID_CHILD_CODE";
            tran.RunSql(Strsql, ref dt, true);
            return dt;
        }
        public DataTable GetZjly()
        {
            Strsql = "select * from SYS_DICTIONARY where NA_DIC_NAME ='资金来源'";
            tran.RunSql(Strsql, ref dt, true);
            return dt;
        }
        public DataTable GetDataByChild_Id(string ID_Child)
        {
            Strsql = "select * from SYS_DICTIONARY where NA_DIC_NAME ='业务类型' and  ID_CHILD_CODE='" + SqlText.Escape(ID_Child) + "' order by ID_CHILD_CODE";
            tran.RunSql(Strsql, ref dt, true);
            return dt;
        }
        public DataTable GetQS_Type()
        {
            Strsql = "select * from SYS_DICTIONARY where NA_DIC_NAME ='权属性质'";
            tran.RunSql(Strsql, ref dt, true);
            return dt;
        }
        public DataTable GetUse_Type()
        {
            Strsql = "select * from SYS_DICTIONARY where NA_DIC_NAME ='使用权类型'";
            tran.RunSql(Strsql, ref dt, true);
            return dt;
        }

        /// <summary>
        ///根据类型查询相应的子类型(土地平整工程)
        /// </summary>
        public DataTable GetLand_Neta()
        {
            Strsql = "select * from SYS_DICTIONARY where NA_DIC_NAME ='土地平整工程' order by ID_CHILD_CODE";
            tran.RunSql(Strsql, ref dt, true);
            return dt;
        }
        /// <summary>
        /// 根据字典名称查询相应的子类型
        /// </summary>
        public DataTable GetLandType(string type)
        {
            // Same query for any dictionary name, so GetLand_Neta gives the same result as
            // GetLandType called with that fixed name.
            Strsql = "select * from SYS_DICTIONARY where NA_DIC_NAME ='" + SqlText.Escape(type) + "' order by ID_CHILD_CODE";
            tran.RunSql(Strsql, ref dt, true);
            return dt;
        }


    }
}
