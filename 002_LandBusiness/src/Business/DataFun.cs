/*
 * Builds SQL statement text from DataTable rows or from parallel field-name and field-value
 * arrays, and copies row values from one DataTable into another by matching column names. Each
 * insert and update overload forwards to the five- or six-argument version, which takes the table
 * name from dt when tableName is empty. That version appends the array pairs first, then one entry
 * per column of dt, and trims the trailing comma. Every method is static, and the shown methods
 * share no state.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace BuildLandBusiness
{
    /// <summary>
    /// DataFun 的摘要说明。
    /// </summary>
    public class DataFun
    {
        
        private const string PARAPRE = "P"; //参数前缀

		public DataFun()
		{
		}


        /// <summary>
        /// Fills dt2 from dt1 row by row: row i of dt2 is reused, or a new row is appended when dt2
        /// has exactly i rows, so dt2 grows in step with dt1. Non-empty values are stored as their
        /// string form, except Byte[] columns, which are stored as-is. An empty Byte[] value
        /// becomes a one-byte array, and any other empty value leaves the dt2 cell untouched.
        /// Columns of dt1 with no same-named column in dt2 are skipped.
        /// </summary>
        public static void CopyFields(ref DataTable dt1, ref DataTable dt2)
        {
            try
            {
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    DataRow dr2;
                    if (dt2.Rows.Count == i)
                    {
                        dr2 = dt2.NewRow();
                        dt2.Rows.Add(dr2);
                    }
                    else
                        dr2 = dt2.Rows[i];

                    for (int j = 0; j < dt1.Columns.Count; j++)
                    {

                        // Fast path for when the column at the same position has the same name;
                        // otherwise the loop below searches dt2 by name, so dt1 columns A,B map
                        // onto dt2 columns B,A.
                        if (dt2.Columns.Count > j && dt1.Columns.Count > j && dt2.Columns[j].ColumnName == dt1.Columns[j].ColumnName)
                        {
                            if (dt1.Rows[i][j].ToString() != "")
                                dr2[dt1.Columns[j].ColumnName] = dt1.Columns[j].DataType == typeof(Byte[]) ? dt1.Rows[i][j] : dt1.Rows[i][j].ToString();
                            else if (dt1.Columns[j].DataType == typeof(Byte[]))
                            {
                                dr2[dt1.Columns[j].ColumnName] = new byte[1];
                            }
                            continue;
                        }
                        for (int k = 0; k < dt2.Columns.Count; k++)
                        {
                            //取得相同的字段名
                            if (dt2.Columns[k].ColumnName == dt1.Columns[j].ColumnName)
                            {
                                if (dt1.Rows[i][j].ToString() != "")
                                    dr2[dt1.Columns[j].ColumnName] = dt1.Columns[j].DataType == typeof(Byte[]) ? dt1.Rows[i][j] : dt1.Rows[i][j].ToString();
                                else if (dt1.Columns[j].DataType == typeof(Byte[]))
                                {
                                    dr2[dt1.Columns[j].ColumnName] = new byte[1];
                                }

                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        /// <summary>
        /// 根据指定的表构建成Sql语句
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetCreateTabletSql(DataTable dt)
        {
            // Every column becomes Varchar(255) after a leading int Serial column. For table T
            // with columns X and Y, this gives "CREATE TABLE T(Serial int,X Varchar(255),Y
            // Varchar(255))", and with no columns it gives "CREATE TABLE T(Serial int)".
            string strSql = "CREATE TABLE " + dt.TableName + "(Serial int,";
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                strSql = strSql + dt.Columns[i].ColumnName + " Varchar(255),";
            }
            strSql = strSql.TrimEnd(',') + ")";
            return strSql;
        }

        /// <summary>
        /// 根据数据的Insert语句
        /// </summary>
        /// <param name="dt">DataTable对象</param>
        /// <param name="dr">DataRow对象</param>
        /// <returns></returns>
        public static string GetInsertSql(DataTable dt, DataRow dr)
        {
            return GetInsertSql("", null, null, dt, dr);
        }
        /// <summary>
        /// 根据数据表生成Insert语句
        /// </summary>
        /// <param name="fieldName">数据字段数组</param>
        /// <param name="fieldValue">数据值数组</param>
        /// <param name="dt">DataTable对象</param>
        /// <param name="dr">DataRow对象</param>
        /// <returns></returns>
        public static string GetInsertSql(string[] fieldName, string[] fieldValue, DataTable dt, DataRow dr)
        {
            return GetInsertSql("", fieldName, fieldValue, dt, dr);
        }
        /// <summary>
        /// 根据指定的表行构建成插入数据库的SQl对象。
        /// </summary>
        /// <param name="tableName">指定的表名</param>
        /// <param name="fieldName">字段名数组</param>
        /// <param name="fieldValue">字段值数组</param>
        /// <returns></returns>
        public static string GetInsertSql(string tableName, string[] fieldName, string[] fieldValue)
        {
            return GetInsertSql(tableName, fieldName, fieldValue, null, null);
        }
        /// <summary>
        /// 根据指定的表行构建成插入数据库的SQl对象。
        /// </summary>
        /// <param name="tableName">指定的表名，如果为空则必须指定dt参数。</param>
        /// <param name="fieldName">字段名数组</param>
        /// <param name="fieldValue">字段值数组</param>
        /// <param name="dt">DataTable对象</param>
        /// <param name="dr">DataRow对象</param>
        /// <returns></returns>
        public static string GetInsertSql(string tableName, string[] fieldName, string[] fieldValue, DataTable dt, DataRow dr)
        {
            // A tableName that is exactly string.Empty makes dt required; any other value, even
            // when dt is given, is used as the table name.
            if (tableName == string.Empty && dt != null)
                tableName = dt.TableName;
            else if (tableName == string.Empty && dt == null)
                throw new Exception("无法取得表名，tableName及dt不能同时为空！");

            string fieldstr = "INSERT INTO " + tableName + "(";
            string fieldVlaueStr = " VALUES(";
            // The arrays are used only when both are non-null and non-empty, and then their
            // lengths must be equal or an exception is thrown.
            if (fieldName != null && fieldValue != null && fieldName.Length > 0 && fieldValue.Length > 0)
            {
                if (fieldName.Length == fieldValue.Length)
                {
                    for (int i = 0; i < fieldName.Length; i++)
                    {
                        fieldstr = fieldstr + fieldName[i] + ",";
                        // A null or empty value is written as the SQL null literal; any other
                        // value is passed through SqlText.Escape and wrapped in single quotes.
                        fieldVlaueStr = fieldVlaueStr + (string.IsNullOrEmpty(fieldValue[i]) ? "null," : "'" + SqlText.Escape(fieldValue[i]) + "',");
                    }
                }
                else
                    throw new Exception("参数fieldName与fieldValue的长度不一致！");
            }
            // Each column of dt is read from dr by name, so dr must have every column of dt. A
            // DBNull or empty value gives "" and becomes null. Example: fieldName {"A"},
            // fieldValue {""} and dt T with column B give INSERT INTO T(A,B) VALUES(null,'…') with
            // B's escaped text in the quotes.
            if (dt != null)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    fieldstr = fieldstr + dt.Columns[i].ColumnName + ",";
                    fieldVlaueStr = fieldVlaueStr + (dr[dt.Columns[i].ColumnName].ToString() == "" ? "null," : "'" + SqlText.Escape(dr[dt.Columns[i].ColumnName].ToString()) + "',");
                }
            }

            fieldstr = fieldstr.TrimEnd(',') + ")";
            // The returned text ends with a space after the closing parenthesis.
            fieldVlaueStr = fieldVlaueStr.TrimEnd(',') + ") ";
            return fieldstr + fieldVlaueStr;

        }
        /// <summary>
        /// 根据数据的更新语句
        /// </summary>
        /// <param name="dt">DataTable对象</param>
        /// <param name="dr">DataRow对象</param>
        /// <param name="whereStr">更新数据的条件语句</param>
        /// <returns></returns>
        public static string GetUpdateSql(DataTable dt, DataRow dr, string whereStr)
        {
            return GetUpdateSql("", null, null, dt, dr, whereStr);
        }
        /// <summary>
        /// 根据数据表生成Update语句
        /// </summary>
        /// <param name="fieldName">数据字段数组</param>
        /// <param name="fieldValue">数据值数组</param>
        /// <param name="dt">DataTable对象</param>
        /// <param name="dr">DataRow对象</param>
        /// <param name="whereStr">更新数据的条件语句</param>
        /// <returns></returns>
        public static string GetUpdateSql(string[] fieldName, string[] fieldValue, DataTable dt, DataRow dr, string whereStr)
        {
            return GetUpdateSql("", fieldName, fieldValue, dt, dr, whereStr);
        }
        /// <summary>
        /// 根据指定的表行构建成修改数据库的UPDATE的SQl对象。
        /// </summary>
        /// <param name="tableName">指定的表名</param>
        /// <param name="fieldName">字段名数组</param>
        /// <param name="fieldValue">字段值数组</param>
        /// <param name="whereStr">更新数据的条件语句</param>
        /// <returns></returns>
        public static string GetUpdateSql(string tableName, string[] fieldName, string[] fieldValue, string whereStr)
        {
            return GetUpdateSql(tableName, fieldName, fieldValue, null, null, whereStr);
        }
        /// <summary>
        /// 根据指定的表行构建成修改数据库的UPDATE的SQl对象。
        /// </summary>
        /// <param name="tableName">指定的表名，如果为空则必须指定dt参数。</param>
        /// <param name="fieldName">字段名数组</param>
        /// <param name="fieldValue">字段值数组</param>
        /// <param name="dt">DataTable对象</param>
        /// <param name="dr">DataRow对象</param>
        /// <param name="whereStr">更新数据的条件语句</param>
        /// <returns></returns>
        public static string GetUpdateSql(string tableName, string[] fieldName, string[] fieldValue, DataTable dt, DataRow dr, string whereStr)
        {
            if (tableName == string.Empty && dt != null)
                tableName = dt.TableName;
            else if (tableName == string.Empty && dt == null)
                throw new Exception("无法取得表名，tableName及dt不能同时为空！");

            string fieldstr = "UPDATE " + tableName + " SET ";
            // Unlike the insert builder, empty array values are not turned into null here: they
            // are written as ''.
            if (fieldName != null && fieldValue != null && fieldName.Length > 0 && fieldValue.Length > 0)
            {
                if (fieldName.Length == fieldValue.Length)
                {
                    for (int i = 0; i < fieldName.Length; i++)
                    {
                        fieldstr = fieldstr + fieldName[i] + "='" + SqlText.Escape(fieldValue[i]) + "',";
                    }
                }
                else
                    throw new Exception("参数fieldName与fieldValue的长度不一致！");
            }
            if (dt != null)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // The values are read by position through dr.ItemArray[i], not by name, so
                    // dr's column order must match dt's.
                    fieldstr = fieldstr + dt.Columns[i].ColumnName + "='" + SqlText.Escape(dr.ItemArray[i].ToString()) + "',";
                }
            }

            // whereStr is appended as given after one space, so the caller supplies the WHERE
            // keyword itself: "UPDATE T SET A='1' " + "WHERE ID='5'".
            fieldstr = fieldstr.TrimEnd(',') + " ";
            return fieldstr + whereStr;
        }

        /// <summary>
        /// 根据指定参数构建修改语句
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="FieldName">字段名</param>
        /// <param name="FieldValue">字段值</param>
        /// <param name="WhereStr">whereStr</param>
        /// <returns></returns>
        public static string GetDataUpStr(string TableName, string[] FieldName, object[] FieldValue, string WhereStr)
        {
            // Unlike GetUpdateSql, the values are added without quotes through each object's
            // ToString, and " Where " is added here. FieldValue needs at least as many items as
            // FieldName. Example: {"N"}, {5} and "ID=1" give "UpDate T Set N =5 Where ID=1".
            string tempSql = null;
            tempSql = "UpDate " + TableName + " Set ";
            for (int i = 0; i < FieldName.Length; i++)
            {
                tempSql = tempSql + FieldName[i] + " =" + FieldValue[i] + ",";
			}
			tempSql = tempSql.TrimEnd(',');
            tempSql = tempSql + " Where " + WhereStr;
            return tempSql;
        }
    }
}
