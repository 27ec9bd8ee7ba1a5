/*
 * Fills a list dialog with the call groups of the terminal in SSCommon.g_TerminalNumber and
 * returns the chosen group number. InitializeList loads only the SI_CALL_GROUP_INFO table through
 * the stored connection into a fresh TerminalDataList and adds one row per group, keyed by its
 * number. Decide accepts a selection only if it has at least one key and keeps the first. A caller
 * sets SelectGroup before the list is built to preselect that group, and reads it afterwards.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// グループ選択ダイアログ
    /// </summary>
    /// <remarks>
    /// 対象端末(SSCommon.g_TerminalNumber)に登録された呼出グループ(SI_CALL_GROUP_INFO)を一覧し、
    /// 選んだグループ番号を返す。入力チェック(CheckInputGroupData)と同じく対象端末のグループから選ぶ。
    /// </remarks>
    public partial class GroupSelect : ListSelectDialog
    {
        /// <summary>DB接続</summary>
        private SQLiteConnection m_SqlConn;

        /// <summary>
        /// 選択グループ番号
        /// </summary>
        public string SelectGroup { get; set; } = string.Empty;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="SqlConn">DB接続</param>
        public GroupSelect(SQLiteConnection SqlConn)
        {
            // Only stored; the connection is used solely by InitializeList and is not opened or
            // closed here.
            m_SqlConn = SqlConn;
        }

        /// <summary>
        /// 一覧の作成
        /// </summary>
        protected override void InitializeList()
        {
            SetTexts(LanguageData.CmnMainCaption + LanguageData.DlgTitleGroupSelect, LanguageData.SelGorupLblDisplayTitle,
                LanguageData.SelGorupLblText_1, LanguageData.SelGroupLblGroupList);
            // Column widths in pixels; AddRow below passes the row key first, then the values in
            // this column order.
            AddColumn(LanguageData.DlgGridGroupNo, 100);
            AddColumn(LanguageData.DlgGridGroupName, 300);

            TerminalDataList data = null;
            // The list starts null and is created through the ref argument before the read fills
            // it.
            SSCommon.SettingDataInit(ref data);
            SSCommon.IsDBDataMinimumRead(m_SqlConn, SSCommon.g_TerminalNumber, ref data, "SI_CALL_GROUP_INFO");
            foreach (List<string> group in data.CallGroupMain.Values)
            {
                string strNo = SSCommon.GetArrayItem(group, (int)MainDataList.CallGroupCol.No);
                // Groups without a number are skipped, because the number serves as both the row
                // key and the returned value.
                if (!string.IsNullOrEmpty(strNo))
                {
                    AddRow(strNo, strNo, SSCommon.GetArrayItem(group, (int)MainDataList.CallGroupCol.Name));
                }
            }
            // Highlights the group set by the caller before the list was built; with the default
            // empty string no row matches it.
            Preselect(new[] { this.SelectGroup });
        }

        /// <summary>
        /// 決定時の検査と結果の保持
        /// </summary>
        protected override bool Decide(List<string> keys)
        {
            // An empty selection warns and returns false, so nothing is stored.
            if (0 == keys.Count)
            {
                SSCommon.MessageWarning(MessageCommon.MsgWarningSelectGroupNotSelect);
                return false;
            }
            // Only the first key is kept; further selected keys are ignored.
            this.SelectGroup = keys[0];
            return true;
        }
    }
}
