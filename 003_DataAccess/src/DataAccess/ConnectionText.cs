/*
 * Supplies the connection strings for the Access, SQL Server and Oracle access classes through
 * static properties. Each getter prefers a non-empty appSettings entry over the value held in its
 * backing field.
 */
using System.Configuration;

namespace Valnomex.DataAccess
{
    public struct ConnectionText
    {
        /// <summary>
        /// Access链接对象
        /// </summary>
        public static string AccessText
        {
            get
            {
                string conTemp = ConfigurationManager.AppSettings["AccessConnectionString"];
                // A non-empty config entry overwrites the field on every read. A value assigned
                // through the setter is therefore returned only while that key is missing or
                // empty.
                if (!string.IsNullOrEmpty(conTemp)) accessText = conTemp;
                return accessText;
            }
            set { accessText = value; }
        }

        /// <summary>
        /// Sql链接对象
        /// </summary>
        public static string SqlText
        {
            get
            {
                string conTemp = ConfigurationManager.AppSettings["SqlConnectionString"];
                if (!string.IsNullOrEmpty(conTemp)) sqlText = conTemp;
                return sqlText;
            }
            set { sqlText = value; }
        }

        /// <summary>
        /// Oracle链接对象
        /// </summary>
        public static string OracleText
        {
            get
            {
                string conTemp = ConfigurationManager.AppSettings["OracleConnectionString"];
                if (!string.IsNullOrEmpty(conTemp)) oracleText = conTemp;
                return oracleText;
            }
            set { oracleText = value; }
        }

        /// <summary>
        /// These start empty, so with neither a setter call nor a config key the getters return an
        /// empty string.
        /// </summary>
        private static string sqlText = "";
        private static string oracleText = "";
        private static string accessText = "";
    }
}
