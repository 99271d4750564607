/*
 * Reads SYS_DICTIONARY rows across all dictionary names. GetData returns the children of a parent
 * code ordered by ID_CHILD_CODE, and GetDataBy returns the rows with one child code; both values
 * are escaped.
 */
using System.Data;

namespace BuildLandBusiness
{
    public class TvTopServices
    {

        /// <summary>
        /// 查询数据(根据ID_PARENT_CODE查询)
        /// </summary>
        public DataTable GetData(string typeId)
        {
            string strSql = "select * from SYS_DICTIONARY where ID_PARENT_CODE='" + SqlText.Escape(typeId) + "' order by ID_CHILD_CODE";
            return CurrencyFunction.GetCurrentDataSql(strSql);
        }

        /// <summary>
        /// 查询数据(根据ID_CHILD_CODE查询)
        /// </summary>
        public DataTable GetDataBy(string ID_CHILD_CODE)
        {
            string strSql = "select * from SYS_DICTIONARY where ID_CHILD_CODE ='" + SqlText.Escape(ID_CHILD_CODE) + "'";
            return CurrencyFunction.GetCurrentDataSql(strSql);
        }
    }
}
