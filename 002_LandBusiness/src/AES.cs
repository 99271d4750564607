namespace BuildLandBusiness
{
    public class AES
    {
        /// <summary>
        /// 输入AES加密
        /// </summary>
        /// <param name="noAesStr">未加密的字符</param>
        public static string InputAES(string noAesStr)
        {
            // Returns the argument unchanged. OutputAES does the same, so values round-trip as
            // given.
            return noAesStr;
        }

        /// <summary>
        /// 输出AES加密
        /// </summary>
        /// <param name="AesStr">未加密的字符</param>
        public static string OutputAES(string AesStr)
        {
            return AesStr;
        }
    }
}
