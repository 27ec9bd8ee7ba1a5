/*
 * Lets the user choose which SIF trigger columns the settings list shows. InitializeList lists
 * each group-01 trigger key with its caption and preselects the ones already visible. Decide then
 * copies the chosen state from each group-01 key onto the same trigger column in every group from
 * 01 to 16.
 */
using System.Collections.Generic;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// トリガー選択ダイアログ
    /// </summary>
    /// <remarks>
    /// SIF設定一覧(ListSIFSetting)に列として出すトリガーを選ぶ。一覧は列の表示を
    /// MainDataList.HeaderStyles[キー].Visible で判定するため、決定時に全グループのトリガー列へ反映する。
    /// </remarks>
    public partial class TriggerSelect : ListSelectDialog
    {
        /// <summary>SIF通信先グループ数(キー末尾 _01～_16)</summary>
        private const int SIF_GROUP_COUNT = 16;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="blnList">一覧画面からの呼出し(呼出し元は一覧画面だけ)</param>
        public TriggerSelect(bool blnList)
        {
            // Several triggers can be shown at once, so the list accepts more than one selection.
            this.MultiSelect = true;
        }

        /// <summary>
        /// 一覧の作成(グループ01のキーで表示状態を読む)
        /// </summary>
        protected override void InitializeList()
        {
            SetTexts(LanguageData.CmnMainCaption + LanguageData.DlgTitleTriggerSelect, LanguageData.SelTriggerLblDisplayTitle,
                LanguageData.SelTriggerLblText_1, LanguageData.SelTriggerLblList);
            AddColumn(string.Empty, 400);

            List<string> visible = new List<string>();
            foreach (string strKey in SSConst.arySIFTriggerKeyName)
            {
                // The trigger key is the row's first value, and Decide tests the chosen keys
                // against the same array entries.
                AddRow(strKey, MainDataList.HeaderCaptions[strKey].Code5);
                // Only the group-01 column's visibility sets the initial check. Other groups are
                // not read here and may differ until Decide aligns them.
                if (MainDataList.HeaderStyles[strKey].Visible)
                {
                    visible.Add(strKey);
                }
            }
            Preselect(visible);
        }

        /// <summary>
        /// 選択を全グループのトリガー列の表示に反映します。
        /// </summary>
        protected override bool Decide(List<string> keys)
        {
            // Formats group 1 to two digits, matching the _01 ending of the keys in
            // arySIFTriggerKeyName.
            string strGroup01 = SSCommon.ZeroFillFormat(1, 2);
            foreach (string strKey in SSConst.arySIFTriggerKeyName)
            {
                for (int i = 1; i <= SIF_GROUP_COUNT; i++)
                {
                    // For i = 7 the group-1 text in the key becomes group 7's, which gives the _07
                    // column key. i = 1 leaves the key unchanged.
                    string strGroupKey = strKey.Replace(strGroup01, SSCommon.ZeroFillFormat(i, 2));
                    // A group with no such column in HeaderStyles is skipped, not added.
                    if (MainDataList.HeaderStyles.ContainsKey(strGroupKey))
                    {
                        // Every group takes the selection made for its group-01 key, so a trigger
                        // is shown in all groups or in none.
                        MainDataList.HeaderStyles[strGroupKey].Visible = keys.Contains(strKey);
                    }
                }
            }
            return true;
        }
    }
}
