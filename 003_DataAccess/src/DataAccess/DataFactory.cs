/*
 * Builds provider-specific data access objects and parameter arrays from a DatabaseType value, and
 * returns them through the IDataAccess and IDataParameter interfaces. The GetInstance overloads
 * chain downward, each supplying one default: no transaction, then Oracle, then an empty
 * connection string. The four-argument overload then picks the concrete class. With an empty
 * connection string, the chosen class reads its string from ConnectionText when it opens.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data;

namespace Valnomex.DataAccess
{
    public class DataFactory
    {
        // 默认数据库类型
        private const DatabaseType DefaultDbType = DatabaseType.Oracle;

        /// <summary>
        /// The constructor is private because the class is used only through its static methods.
        /// </summary>
        private DataFactory()
        { }

        #region 公共方法
        /// <summary>
        /// 得到数据库访问接口,用的是默认数据库和不开启事物的
        /// </summary>
        /// <returns></returns>
        public static IDataAccess GetInstance()
        {
            return GetInstance(false);
        }

        /// <summary>
        /// 得到数据库访问接口,用的是默认数据库,是否开启事物由传入参数决定
        /// </summary>
        /// <param name="transaction">True:开启事物</param>
        /// <returns></returns>
        public static IDataAccess GetInstance(bool transaction)
        {
            return GetInstance(transaction, DefaultDbType);
        }

        /// <summary>
        /// 得到数据库访问接口,是否开启事物由传入参数决定
        /// </summary>
        /// <param name="transaction">True:开启事物</param>
        /// <param name="dbType">数据库类型</param>
        /// <returns></returns>
        public static IDataAccess GetInstance(bool transaction, DatabaseType dbType)
        {
            return GetInstance(transaction, dbType, "");
        }

        /// <summary>
        /// 得到数据库访问接口,是否开启事物由传入参数决定
        /// </summary>
        /// <param name="transaction">True:开启事物</param>
        /// <param name="dbType">数据库类型</param>
        /// <returns></returns>
        public static IDataAccess GetInstance(bool transaction, DatabaseType dbType, string connectionString)
        {
            // DatabaseType.OleDb shares the value of Access, so it also reaches the
            // OledbDataAccess case. A value outside the three named ones, such as (DatabaseType)7,
            // falls through to the null return.
            switch (dbType)
            {
                case DatabaseType.SqlServer:
                    return new SqlDataAccess(transaction,connectionString);
                case DatabaseType.Oracle:
                    return new OracleDataAccess (transaction, connectionString);
                case DatabaseType.Access:
                    return new OledbDataAccess(transaction, connectionString);
            }
            return null;
        }

        /// <summary>
        /// 返回相应数据库提供程序的IDataParameter实例
        /// </summary>
        /// <param name="dbType"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static IDataParameter[] GetParameter(DatabaseType dbType, int count)
        {
            // The element type matches the provider so the access classes can add the items to
            // their commands. For example, SqlServer with count 2 yields two empty SqlParameter
            // objects for the caller to fill with names and values, and count 0 yields an empty
            // array.
            IDataParameter[] prams;

            switch (dbType)
            {
                case DatabaseType.SqlServer:
                    prams = new SqlParameter[count];

                    for (int i = 0; i < count; i++)
                        prams[i] = new SqlParameter();
                    break;
                case DatabaseType.Oracle:
                    prams = new OracleParameter[count];

                    for (int i = 0; i < count; i++)
                        prams[i] = new OracleParameter();
                    break;
                case DatabaseType.Access:
                    prams = new OleDbParameter[count];

                    for (int i = 0; i < count; i++)
                        prams[i] = new OleDbParameter();
                    break;
                default:
                    return null;
            }

            return prams;
        }
        #endregion
    }
}
