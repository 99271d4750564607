/*
 * Stores and restores window layout as key/value rows in sysParameters through SysTableClass.
 * InsertFrmState writes seven integers, each under a fixed key, and LoadFrmState returns the rows
 * whose IsVisible flag is false, ordered by sxh.
 */
using System.Data;

namespace BuildLandBusiness
{
    public class FrmState
    {
        SysTableClass sysTableClass = new SysTableClass();
        /// <summary>
        /// 记录窗口的状态
        /// </summary>
        /// <param name="frmState">窗口状态</param>
        public void InsertFrmState(int frmState, int frmX, int frmY, int frmWidth, int frmHeigh, int Hlocation, int Vlocation)
        {
            string[] Val = { frmState.ToString(), 
                             frmX.ToString(), 
                             frmY.ToString(), 
                             frmWidth.ToString(),
                             frmHeigh.ToString(),
                             Hlocation.ToString(),
                             Vlocation.ToString()
                           };
            // Keys pair with Val by index, so both arrays must keep the same order and length.
            string[] key = { "窗体状态", 
                             "窗体在屏幕中的X坐标", 
                             "窗体在屏幕中的Y坐标", 
                             "窗体的宽度", 
                             "窗体的高度",
                             "拆分栏横向位置",
                             "拆分栏纵向位置"
                           };
            for (int i = 0; i < key.Length; i++)
            {
                // Each pair is inserted or updated as its own statement, so a failure partway
                // leaves the earlier keys already saved.
                sysTableClass.UpdateSysParameters(Val[i], key[i]);
            }
        }

        /// <summary>
        /// 读取窗口的状态
        /// </summary>
        public DataTable LoadFrmState()
        {
            
            return sysTableClass.Get_sysParameters(false);
        }
    }
}
