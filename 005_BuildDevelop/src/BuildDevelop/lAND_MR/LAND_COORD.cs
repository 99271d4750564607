/*
 * Reuses LAND_TK_COORD's page but reads points via GetPntDate and imports them via InsertTxtPnt;
 * the base constructor's InitForm already calls these overrides.
 */
using System.Data;

namespace BuildDevelop
{
    /// <summary>
    /// 压覆矿产项目范围坐标表（采矿权报盘文件）
    /// </summary>
    public class LAND_COORD : lAND_MR.LAND_TK_COORD
    {
        public LAND_COORD(string ID) : base(ID)
        {
        }

        protected override DataTable GetPnt()
        {
            return uT_LAND_MR.GetPntDate(PID);
        }

        protected override string InsertTxtPnt(string filePath)
        {
            return uT_LAND_MR.InsertTxtPnt(PID, filePath);
        }
    }
}
