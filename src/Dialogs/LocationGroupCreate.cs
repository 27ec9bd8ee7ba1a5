/*
 * Builds one call group per chosen installation location. InitializeList reads the call groups of
 * every interphone terminal through the caller's connection to collect the used group numbers and
 * a name-to-number map. It then lists each location with the number of any existing group that has
 * the same name. Decide checks the selection, the supply of free numbers and the rule of one IP
 * terminal per location, and asks for confirmation. It then fills GroupData keyed by group number
 * for the caller to read after OK.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 設置場所グループ(設置場所ごとの呼出グループ)の登録内容
    /// </summary>
    public class LocationGroupData
    {
        /// <summary>設置場所(グループ名)</summary>
        public string strLocation = string.Empty;
        /// <summary>その場所に設置した端末の番号</summary>
        public List<string> listTermNo = new List<string>();
        /// <summary>その場所の IP 端末の番号(グループに入れられる IP 端末は1台)</summary>
        public string strIPTermNo = string.Empty;
    }

    /// <summary>
    /// 設置場所グループ作成ダイアログ
    /// </summary>
    /// <remarks>
    /// 選んだ設置場所ごとに、場所名をグループ名とし、その場所の端末(と1台までの IP 端末)を呼出先とする呼出グループを作る。
    /// 同じ名前のグループがあればその番号を使い、なければ空いている番号(01～、拡張モードは99まで、他は50まで)を小さい順に使う。
    /// </remarks>
    public class LocationGroupCreate : ListSelectDialog
    {
        /// <summary>端末の呼出グループを読む接続</summary>
        private SQLiteConnection m_SqlConn;
        /// <summary>使用中のグループ番号</summary>
        private List<string> m_UsedGroupNo = new List<string>();
        /// <summary>既存グループの名前 → 番号</summary>
        private Dictionary<string, string> m_GroupNoByName = new Dictionary<string, string>();

        /// <summary>
        /// 登録するグループ(グループ番号 → 場所と端末)
        /// </summary>
        public Dictionary<string, LocationGroupData> GroupData { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="SqlConn">接続</param>
        public LocationGroupCreate(SQLiteConnection SqlConn)
        {
            // The caller owns the connection and must keep it open until the dialog has loaded,
            // because only InitializeList uses it.
            m_SqlConn = SqlConn;
            GroupData = new Dictionary<string, LocationGroupData>();
            // Set after the base constructor made the dialog single-select; this turns on
            // checkboxes and the bulk buttons.
            this.MultiSelect = true;
        }

        /// <summary>
        /// 一覧の作成: 設置場所と、同じ名前の既存グループの番号
        /// </summary>
        protected override void InitializeList()
        {
            SetTexts(LanguageData.CmnMainCaption + " - [" + LanguageData.DlgTitleLocationGroup + "]", LanguageData.LocGroupLblDisplayTitle,
                LanguageData.LocGroupLblText_1, LanguageData.DlgCommonLblLocList);
            AddColumn(LanguageData.LocGroupLblGrid_1, 300);
            AddColumn(LanguageData.DlgGridGroupNo, 100);

            foreach (string strTermNo in MainDataList.TerminalBaseList.Keys)
            {
                // Only interphone device types add group numbers and names. Other terminals are
                // skipped.
                if (!Device.IsInterphone(MainDataList.DeviceTypes[SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTermNo], "BI_DEVICE_TYPE")].KeyName))
                {
                    continue;
                }
                TerminalDataList tDataList = null;
                SSCommon.SettingDataInit(ref tDataList);
                // Only the call group setting is read, not the full terminal data.
                SSCommon.IsDBDataMinimumRead(m_SqlConn, strTermNo, ref tDataList, "SI_CALL_GROUP_INFO", false, null);
                foreach (List<string> group in tDataList.CallGroupMain.Values)
                {
                    // The first item of each group is taken as its number and the second as its
                    // name.
                    string strNo = SSCommon.GetArrayItem(group, 0);
                    string strName = SSCommon.GetArrayItem(group, 1);
                    if (!m_UsedGroupNo.Contains(strNo))
                    {
                        m_UsedGroupNo.Add(strNo);
                    }
                    // The first terminal seen with a given name sets that name's number. Empty
                    // names are never mapped.
                    if (!string.IsNullOrEmpty(strName) && !m_GroupNoByName.ContainsKey(strName))
                    {
                        m_GroupNoByName.Add(strName, strNo);
                    }
                }
            }
            // Empty and repeated locations are skipped because each row key must be unique.
            foreach (string strLocation in MainDataList.Locations.Where(loc => !string.IsNullOrEmpty(loc) && !ContainsRow(loc)))
            {
                string strNo;
                // A blank number cell means a free number will be assigned when the row is chosen.
                AddRow(strLocation, strLocation, m_GroupNoByName.TryGetValue(strLocation, out strNo) ? strNo : string.Empty);
            }
        }

        /// <summary>
        /// 決定: 番号を割り当て、確認のうえ登録内容を作ります。
        /// </summary>
        protected override bool Decide(List<string> keys)
        {
            if (0 == keys.Count)
            {
                SSCommon.MessageWarning(MessageCommon.MsgWarLocGroupNotSelectGroup);
                return false;
            }
            int groupCount = SSCommon.IsExistExtendMode() ? 99 : 50;
            // The numbers 1 to groupCount are formatted and any already in use are dropped. For
            // example, if "01" and "03" are used, the free list starts "02", "04".
            List<string> freeNo = Enumerable.Range(1, groupCount).Select(no => SSCommon.ZeroFillFormat(no, 2))
                .Where(no => !m_UsedGroupNo.Contains(no)).ToList();
            // Only locations without a same-named group need a new number. For example, three
            // chosen locations with one existing group and one free number fail, because 2 > 1.
            if (keys.Count(key => !m_GroupNoByName.ContainsKey(key)) > freeNo.Count)
            {
                SSCommon.MessageWarning(MessageCommon.MsgWarLocGroupNoSpace);
                return false;
            }
            // For each chosen location, this collects the IP terminals whose location field equals
            // it.
            Dictionary<string, List<string>> ipTermNo = keys.ToDictionary(key => key, key => MainDataList.IPTerminalList.Keys
                .Where(no => key == SSCommon.TBDataListRead(MainDataList.IPTerminalList[no], "SI_IP_TERMINAL_LOC")).ToList());
            // Any chosen location with two or more IP terminals blocks the whole decision. A
            // location with none is allowed.
            if (ipTermNo.Values.Any(list => 1 < list.Count))
            {
                SSCommon.MessageWarning(MessageCommon.MsgWarLocGroupOverSelect);
                return false;
            }
            using (MessageBoxDialog dialog = new MessageBoxDialog())
            {
                // Any answer other than Yes returns false, so the dialog stays open with the
                // selection kept.
                if (DialogResult.Yes != dialog.Show(MessageCommon.MsgConfMsgBoxLocGroup, MessageCommon.MsgConfMsgBoxLocGroupTitle,
                    SystemIcons.Question, MessageBoxDialogButton.YesNo))
                {
                    return false;
                }
            }

            int freeIndex = 0;
            foreach (string strLocation in keys)
            {
                string strNo;
                if (!m_GroupNoByName.TryGetValue(strLocation, out strNo))
                {
                    // Free numbers are used in list order, smallest first. For example, with A (no
                    // group), B (group 07) and C (no group), and free numbers 02 and 04, the
                    // result is A=02, B=07, C=04.
                    strNo = freeNo[freeIndex++];
                }
                LocationGroupData data = new LocationGroupData();
                data.strLocation = strLocation;
                data.listTermNo = MainDataList.TerminalBaseList.Keys
                    .Where(no => strLocation == SSCommon.TBDataListRead(MainDataList.TerminalBaseList[no], "BI_LOCATION")).ToList();
                // This is empty when the location has no IP terminal.
                data.strIPTermNo = ipTermNo[strLocation].FirstOrDefault() ?? string.Empty;
                GroupData[strNo] = data;
            }
            return true;
        }
    }
}
