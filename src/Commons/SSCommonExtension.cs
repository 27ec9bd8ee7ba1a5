/*
 * Lets SSCommon helpers be called with extension syntax. Each parse, list-item and split method
 * passes its arguments unchanged to the SSCommon method of the same name and returns that result,
 * so how null or bad input is handled is decided by SSCommon. Only NotNull and IsNull test the
 * value themselves.
 */
using System.Collections.Generic;

namespace SupportTool.Commons
{
    /// <summary>
    /// 拡張メソッド形式で呼ばれる SSCommon の処理。
    /// SSCommon 側は using static で静的メソッドとして呼ばれているため、別クラスから中継する
    /// </summary>
    public static class SSCommonExtension
    {
        public static string TryParseString(this object tvalues)
        {
            return SSCommon.TryParseString(tvalues);
        }

        public static string GetArrayItem(this List<string> aryData, int tintIndex)
        {
            return SSCommon.GetArrayItem(aryData, tintIndex);
        }

        public static int TryParseInt32(this object tvalues)
        {
            return SSCommon.TryParseInt32(tvalues);
        }

        public static bool TryParseBoolean(this object tvalues)
        {
            return SSCommon.TryParseBoolean(tvalues);
        }

        public static List<string> SubStringData(this string tstrValue)
        {
            return SSCommon.SubStringData(tstrValue);
        }

        public static List<string> SubStringData(this string strValue, string tstrSept)
        {
            return SSCommon.SubStringData(strValue, tstrSept);
        }

        /// <summary>
        /// Because NotNull and IsNull extend object, both can be called on a null reference without
        /// throwing; for example, ((object)null).IsNull() returns true.
        /// </summary>
        public static bool NotNull(this object obj)
        {
            return obj != null;
        }

        public static bool IsNull(this object obj)
        {
            return obj == null;
        }
    }
}
