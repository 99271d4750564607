namespace BuildLandBusiness
{
    /// <summary>
    /// SQL 字符串处理
    /// </summary>
    internal static class SqlText
    {
        /// <summary>
        /// 转义字符串中的单引号
        /// </summary>
        /// <param name="value">原始字符串</param>
        /// <returns>可放入单引号中的字符串</returns>
        public static string Escape(string value)
        {
            // Null passes through unchanged, so in concatenation it becomes empty text between the
            // quotes.
            if (value == null)
            {
                return null;
            }
            // For example, a'b becomes a''b.
            return value.Replace("'", "''");
        }
    }
}
