using System;
using System.Collections.Generic;

namespace SupportTool.ConfigFiles
{
    /// <summary>
    /// 端末ベースデータリストクラス
    /// </summary>
    public class TerminalBaseDataList
    {
        /// <summary>
        /// 端末ベースデータディクショナリ
        /// </summary>
        public Dictionary<string, string> TerminalData = new Dictionary<string, string>();
        /// <summary>
        /// 送出設定リスト
        /// </summary>
        public List<string> SettingList = new List<string>();
        /// <summary>
        /// すべての送出設定リスト
        /// </summary>
        public List<string> AllSettingList = new List<string>();

        /// <summary>
        /// リリース種別（SSCommon.ChkReleaseType の戻り値と同じ名前）
        /// </summary>
        public enum enumReleaseType { IX, NewIX }

        /// <summary>
        /// 初期化
        /// </summary>
        public void AllClear()
        {
            try
            {
                // TerminalData, SettingList and AllSettingList are all emptied.
                TerminalData.Clear();
                SettingList.Clear();
                AllSettingList.Clear();
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
