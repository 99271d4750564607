/*
 * Holds static helpers used across the data classes: linear searches over a DataTable column and
 * over a string array, an MD5 hex digest, an apostrophe check, and single-quote escaping. SqlQuote
 * is the helper that every query builder in these classes uses before putting a value into SQL
 * text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using Valnomex.DataAccess;

namespace BuildLandBusiness
{
    public class Function
    {
        /// <summary>
        /// 表中的某列是否包含某些字符
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="colName"></param>
        /// <param name="colValue"></param>
        /// <returns></returns>
        public static bool DtExistStr(DataTable dt, string colName,string colValue)
        {
            // Compares each cell's ToString with colValue and stops at the first match. A DBNull
            // cell becomes "", so it matches an empty colValue. An empty table gives false.
            bool isExist = false;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][colName].ToString() == colValue)
                {
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }
        /// <summary>
        ///  数组中是否包含特定字符
        /// </summary>
        /// <param name="str">数组</param>
        /// <param name="checkStr">特定字符</param>
        /// <returns></returns>
        public static bool StringExistStr(string[] str, string checkStr)
        {
            // Uses ordinal string equality, so "ab" does not match "AB". A null entry matches only
            // a null checkStr.
            bool isExist = false;
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == checkStr)
                {
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }

        /// <summary>
        /// MD5加密算法
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ComputeMD5(string data)
        {
            StringBuilder sBuilder = new StringBuilder();
            // ASCIIEncoding turns every non-ASCII character into '?', so two strings that differ
            // only in such characters give the same hash.
            ASCIIEncoding ascii = new ASCIIEncoding();
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();

            try
            {
                Byte[] md5Bytes = md5Hasher.ComputeHash(ascii.GetBytes(data));
                for (int i = 0; i < md5Bytes.Length; i++)
                {
                    // Each of the 16 hash bytes becomes two lowercase hex digits, for example 10
                    // gives "0a", so the result is always 32 characters.
                    sBuilder.AppendFormat("{0:x2}", md5Bytes[i]);
                }
                return sBuilder.ToString();
            }
            catch (Exception er)
            {
                throw er;
            }
            finally
            {
                // Releases the hash provider's resources whether or not hashing succeeded.
                md5Hasher.Clear();
            }
        }
        #region 检查字符串中是否含有字符"'"
        /// <summary>
        /// 该函数为检查字符串中是否含有字符"'"
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>ture</returns>
        public static bool CheckStr(string str)//该函数为检查字符串中是否含有字符"'"
        {
            // Returns false as soon as an apostrophe is found, and true otherwise, including for
            // an empty string. For example, "O'Neil" gives false. A null str throws at str.Length.
            bool b = true;
            char[] charArray = new char[str.Length];
            charArray = str.ToCharArray();
            if (str.Length > 0)
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (charArray[i].ToString().Equals("'"))
                    {
                        b = false;
                        break;
                    }
                }
            }
            else
            {
                b = true;
            }
            return b;
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns></returns>
        public static string SqlQuote(string value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil. A null value stays null, and
            // string concatenation then turns it into an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
     
    }
}
