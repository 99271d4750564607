namespace Valnomex.DataAccess
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DatabaseType
    {
        /// <summary>
        /// Sql数据库
        /// </summary>
        SqlServer,
        /// <summary>
        /// Oracle数据库
        /// </summary>
        Oracle,
        /// <summary>
        /// Access数据库
        /// </summary>
        Access,
        /// <summary>
        /// Alias with the same value as Access, so both pick the OleDb access class.
        /// </summary>
        OleDb = Access
    }
}
