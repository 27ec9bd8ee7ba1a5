/*
 * Builds the strings written back as setting values from terminal data. Values made only of the
 * &&& separator become empty, and a "-1" selection means unlimited. Times given with a unit become
 * milliseconds through ToBoundaryValue, while GetBoundaryUnit maps milliseconds back to a unit.
 * Newlines are stored as a literal backslash-n code, turned back into Environment.NewLine for
 * display, or stripped entirely for input checks.
 */
using System;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        #region 設定値の書出し補助
        //! 改行コードの代わりに設定値へ書く文字列
        private const string NEWLINE_CODE = "\\n";

        //! これを超えるミリ秒値は秒単位で表示する（境界値）
        private const int BOUNDARY_MSEC = 2000;

        /// <summary>
        /// 区切り文字だけの値を空にする
        /// </summary>
        /// <param name="strValue">判定する値（区切り文字だけなら空にして返す）</param>
        /// <returns>空（区切り文字だけを含む）の時は true</returns>
        public static bool IsNullOrEmptyChk(ref string strValue)
        {
            // The separator is removed only for this test: "a&&&" is left unchanged and returns
            // false, while "&&&&&&" is cleared and returns true.
            if (string.IsNullOrEmpty(strValue) || string.IsNullOrEmpty(strValue.Replace("&&&", string.Empty)))
            {
                strValue = string.Empty;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 選択（"-1":無制限）と入力値から書出し値を作る
        /// </summary>
        /// <param name="TDataList">端末データ</param>
        /// <param name="strSelectKey">選択値のキー</param>
        /// <param name="strTextKey">入力値のキー</param>
        /// <param name="rstrValue">書出し値</param>
        public static void WriteSelectLimitData(TerminalDataList TDataList, string strSelectKey, string strTextKey, ref string rstrValue)
        {
            string strSelect = TDataListRead(TDataList, strSelectKey);
            // When the selection is "-1", that selection itself is written and the typed text is
            // ignored.
            rstrValue = "-1" == strSelect ? strSelect : TDataListRead(TDataList, strTextKey);
        }

        /// <summary>
        /// 時間と単位（"0":0秒 "1":ミリ秒 "2":秒）からミリ秒の書出し値を作る
        /// </summary>
        /// <param name="TDataList">端末データ</param>
        /// <param name="strTimeKey">時間のキー</param>
        /// <param name="strUnitKey">単位のキー</param>
        /// <param name="rstrValue">書出し値</param>
        public static void WriteBoundaryData(TerminalDataList TDataList, string strTimeKey, string strUnitKey, ref string rstrValue)
        {
            rstrValue = ToBoundaryValue(TDataListRead(TDataList, strTimeKey), TDataListRead(TDataList, strUnitKey));
        }

        /// <summary>
        /// スピードダイヤルボタンのオプションリレー出力時間の書出し値を作る（単位未選択は空）
        /// </summary>
        /// <param name="TDataList">端末データ</param>
        /// <param name="strTimeKey">出力時間のキー</param>
        /// <param name="strSelectKey">単位のキー</param>
        /// <param name="rstrValue">書出し値</param>
        public static void WriteBoundarySpeedDialBtnData(TerminalDataList TDataList, string strTimeKey, string strSelectKey, ref string rstrValue)
        {
            string strSelect = TDataListRead(TDataList, strSelectKey);
            // An empty unit selection writes an empty value instead of falling back to the time
            // value.
            rstrValue = string.IsNullOrEmpty(strSelect) ? string.Empty : ToBoundaryValue(TDataListRead(TDataList, strTimeKey), strSelect);
        }

        /// <summary>
        /// 秒単位の入力（境界値以下）はミリ秒に直す。境界値を超える値は既にミリ秒
        /// </summary>
        private static string ToBoundaryValue(string strTime, string strUnit)
        {
            if ("0" == strUnit)
            {
                return "0";
            }
            // Only seconds at or under the boundary are scaled. Time "3" with unit "2" gives
            // "3000", while "5000" with unit "2" is returned unchanged as already in milliseconds.
            // Unit "1" and empty times also pass through unchanged.
            if ("2" == strUnit && !string.IsNullOrEmpty(strTime) && TryParseInt32(strTime) <= BOUNDARY_MSEC)
            {
                return TryParseString(TryParseInt32(strTime) * 1000);
            }
            return strTime;
        }

        /// <summary>
        /// ミリ秒の設定値から単位（"0":0秒 "1":ミリ秒 "2":秒）を求める
        /// </summary>
        private static string GetBoundaryUnit(string strMsec)
        {
            int intMsec = TryParseInt32(strMsec);
            if (intMsec <= 0)
            {
                return "0";
            }
            // For example, "3000" gives "2", "1500" gives "1", and "0" or a negative value gives
            // "0".
            return intMsec <= BOUNDARY_MSEC ? "1" : "2";
        }
        #endregion

        #region 改行コード
        /// <summary>
        /// 改行を設定値用の改行コードに置き換える
        /// </summary>
        public static string ConvertNewlineCode(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return string.Empty;
            }
            // CRLF is replaced first so a Windows line break becomes one code rather than two:
            // "a", CRLF, "b" yields a single code between a and b.
            return strValue.Replace("\r\n", NEWLINE_CODE).Replace("\r", NEWLINE_CODE).Replace("\n", NEWLINE_CODE);
        }

        /// <summary>
        /// 設定値の改行コードを改行に戻す（画面表示用）
        /// </summary>
        public static string UnmarshallNewlineCode(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return string.Empty;
            }
            // Every code becomes the platform newline, so text saved from a bare CR or LF comes
            // back with the current environment's line break.
            return strValue.Replace(NEWLINE_CODE, Environment.NewLine);
        }

        /// <summary>
        /// 改行と改行コードを取り除く（入力チェック用）
        /// </summary>
        public static string DellNewlineCode(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return string.Empty;
            }
            // Converting first turns every newline form into the single code, so one replace
            // strips them all; a literal backslash-n already typed in the text is removed too.
            return ConvertNewlineCode(strValue).Replace(NEWLINE_CODE, string.Empty);
        }
        #endregion
    }
}
