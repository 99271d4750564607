/*
 * Supplies administrative-division rows (CTN_CODE, CTN_NAME, PARENT_CODE from sysCanton_Code) for
 * building a tree, and finds a node's children by filtering rows on PARENT_CODE. The static loader
 * reads every division; the instance loader reads one subtree.
 */
using System.Data;
using Valnomex.DataAccess;

namespace BuildLandBusiness
{
    #region 树型结构的数据模块

    /// <summary>
    ///  树形结构的数据模块。
    /// </summary>
    /// 
    public class TreeViewDataPack
    {
        public static DataTable GetTreeData()
        {
            DataTable TreeViewDateTable = new DataTable();
            // Ordering by CTN_CODE gives the rows to the caller in code order.
            string sqlString = "select PARENT_CODE,CTN_NAME,CTN_CODE from sysCanton_Code  order by CTN_CODE";
            IDataAccess trans = SysParams.AccessConnection();
            trans.RunSql(sqlString, ref TreeViewDateTable);
            return TreeViewDateTable;
        }
        public DataTable GetTreeData(int ctnCode,int nodeStyle)
        {
            DataTable dt = new DataTable();
            // Matches every division whose Site value starts with the Site value of ctnCode,
            // including the node itself. For example, a node with Site "AB" matches "AB" and "ABC"
            // but not "AC". The subquery must return a single value.
            string sqlString = "select CTN_CODE,CTN_NAME,PARENT_CODE from sysCanton_Code where Site  Like (select Site+'%' from sysCanton_Code where Ctn_Code=" + ctnCode + ")"; 
            dt=CurrencyFunction.GetCurrentDataSql(sqlString);
            return dt;
        }

        /// <summary>
        /// 检测指定行数据集中是否存在子节点。
        /// </summary>
        /// <param name="nodeId">行的ID</param>
        /// <param name="nodeDt">行数据集</param>
        /// <returns>存在子节点-true. 不存在子节点-false</returns>
        public static bool HasChildNode(int nodeId, DataTable nodeDt)
        {
            // Filters a copy, so the RowFilter never changes the DefaultView of the caller's
            // table. A node counts as a parent when some row's PARENT_CODE equals nodeId.
            DataView dv = nodeDt.Copy().DefaultView;
            dv.RowFilter = "PARENT_CODE = " + nodeId.ToString();
            return dv.Count != 0;
        }

        #region 得到指定ID的子节点

        /// <summary>
        /// 得到子节点。
        /// </summary>
        /// <param name="nodeId">节点ID</param>
        /// <param name="nodeDt">包含节点的数据集</param>
        /// <returns>子节点集</returns>
        public static DataView GetChileNode(int nodeId, DataTable nodeDt)
        {
            // Returns a view over a copy, so edits made through it do not reach nodeDt.
            DataView dv = nodeDt.Copy().DefaultView;
            dv.RowFilter = "PARENT_CODE = " + nodeId.ToString();
            return dv;
        }

        #endregion 指定ID节点获取子节点

    }
    #endregion
}
