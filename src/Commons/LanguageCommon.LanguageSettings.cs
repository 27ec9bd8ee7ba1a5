/*
 * Aligns the language fields of every terminal entry in ConfigFiles.MainDataList.TerminalBaseList
 * with the display language held in g_DisplayLanguage. Entries whose BI_LANGUAGE_VER2 already
 * matches are left unchanged, and all others get both language fields rewritten. g_DisplayLanguage
 * must be assigned before IsFileLanguageConsistency runs.
 */
using System;

namespace SupportTool.Commons
{
    public static partial class LanguageCommon
    {
        /// <summary>対応言語</summary>
        public static string g_SupportSoftLanguage = string.Empty;
        /// <summary>サーバ証明書</summary>
        public static string m_SupportSoftServerCertificate = string.Empty;
        /// <summary>CA 証明書</summary>
        public static string m_SupportSoftCaCertificate = string.Empty;
        /// <summary>表示言語</summary>
        public static string g_DisplayLanguage = null;
        /// <summary>
        /// 全端末データの言語を表示言語に揃える
        /// </summary>
        public static void IsFileLanguageConsistency()
        {
            try
            {
                SSCommon.WriteLog("Debug::LanguageCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START ");
                // 全ファイルデータを処理
                foreach (var key in ConfigFiles.MainDataList.TerminalBaseList.Keys)
                {
                    var td = ConfigFiles.MainDataList.TerminalBaseList[key];
                    // Only entries whose stored code differs are rewritten, so a repeated call
                    // changes nothing once all entries match.
                    if (SSCommon.TBDataListRead(td, "BI_LANGUAGE_VER2") != g_DisplayLanguage)
                    {
                        // Example: with g_DisplayLanguage "1", BI_LANGUAGE becomes the Japanese
                        // label and BI_LANGUAGE_VER2 becomes "1"; any other code is copied
                        // unchanged into both fields.
                        if (g_DisplayLanguage.Equals("1"))
                        {
                            td.TerminalData["BI_LANGUAGE"] = "日本語";
                            td.TerminalData["BI_LANGUAGE_VER2"] = g_DisplayLanguage;
                        }
                        else
                        {
                            td.TerminalData["BI_LANGUAGE"] = g_DisplayLanguage;
                            td.TerminalData["BI_LANGUAGE_VER2"] = g_DisplayLanguage;
                        }
                    }
                }
                SSCommon.WriteLog("Debug::LanguageCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::End ");
            }
            catch (Exception E)
            {
                throw;
            }
        }
    }
}
