/*
 * Lists terminals for the user to pick, filtered by the mode, and keeps the chosen numbers for the
 * caller. InitializeList, an override of ListSelectDialog, builds the columns and rows and then
 * preselects the current choice. Because of that, SelectDevice, SelectDevices or DicSelectDevices
 * has to be set before it runs. Decide, also an override, receives the chosen keys, checks them
 * against the mode and the selection limits, and stores them in the single-select or multi-select
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 端末選択ダイアログ
    /// </summary>
    /// <remarks>
    /// システムの端末(MainDataList.TerminalBaseList)を端末番号順に一覧し、選んだ端末番号を返す。
    /// SelectDevice を渡せば単一選択、SelectDevices / DicSelectDevices を渡せば複数選択。
    /// 表示する端末はモードの種別ビットで絞り、種別ビットがなければ全機種。
    /// </remarks>
    public partial class TerminalSelect : ListSelectDialog
    {
        #region メンバー変数

        /// <summary>動作モード</summary>
        private TerminalSelectMode m_Mode;
        /// <summary>一覧上部のメッセージ</summary>
        private string m_Message;
        /// <summary>選択端末(単一選択)</summary>
        private string m_SelectDevice = string.Empty;
        /// <summary>選択端末(複数選択)</summary>
        private List<string> m_SelectDevices = new List<string>();
        /// <summary>選択端末と付随値(複数選択)</summary>
        private Dictionary<string, string> m_DicSelectDevices;

        #endregion

        #region プロパティ

        /// <summary>
        /// 選択端末番号(単一選択)。未選択は空文字。
        /// </summary>
        public string SelectDevice
        {
            get { return m_SelectDevice; }
            // The value passes through TryParseString before it is stored.
            set { m_SelectDevice = SSCommon.TryParseString(value); }
        }

        /// <summary>
        /// 選択端末番号(複数選択)。決定後は、前の選択の残りを元の順に、新たな選択を一覧の順に並べた新しいリスト。
        /// </summary>
        public List<string> SelectDevices
        {
            get { return m_SelectDevices; }
            set
            {
                // The caller's list is copied, so later edits to either list do not affect the
                // other.
                m_SelectDevices = new List<string>(value);
                this.MultiSelect = true;
            }
        }

        /// <summary>
        /// 選択端末番号をキーとする辞書(複数選択)。決定後、残したキーは元の値を保ち、新たなキーの値は空文字。
        /// </summary>
        public Dictionary<string, string> DicSelectDevices
        {
            get { return m_DicSelectDevices; }
            set
            {
                // The caller's dictionary is only read; Decide replaces this field with a new
                // dictionary, so the caller must read the property again to see the result.
                m_DicSelectDevices = value;
                m_SelectDevices = value.Keys.ToList();
                this.MultiSelect = true;
            }
        }

        /// <summary>
        /// 選択できる端末数(設定先の数)。0 は制限なし。
        /// </summary>
        public int NumSelectDevices { get; set; }

        /// <summary>
        /// 選択できる最大端末数。0 は制限なし。設定されていれば NumSelectDevices より優先。
        /// </summary>
        public int SelectMaxTerm { get; set; }

        #endregion

        #region 初期化

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="SqlConn">呼出し元の接続(一覧はメモリ上の端末情報から作るため使わない)</param>
        /// <param name="mode">動作モード</param>
        /// <param name="strMessage">一覧上部に出すメッセージ(選択上限の案内など)</param>
        /// <param name="blnMultiSelect">複数選択にする</param>
        public TerminalSelect(SQLiteConnection SqlConn, TerminalSelectMode mode = TerminalSelectMode.ALL,
            string strMessage = "", bool blnMultiSelect = false)
        {
            m_Mode = mode;
            m_Message = strMessage;
            // Setting SelectDevices or DicSelectDevices afterwards turns multi-select on whatever
            // was passed here.
            this.MultiSelect = blnMultiSelect;
        }

        /// <summary>
        /// 一覧の作成
        /// </summary>
        protected override void InitializeList()
        {
            string strTitle = this.MultiSelect ? LanguageData.SelTermLblDisplayTitleMulti : LanguageData.SelTermLblDisplayTitle;
            SetTexts(LanguageData.CmnMainCaption + " - [" + strTitle + "]", strTitle, m_Message, LanguageData.DlgCommonLblTermList);
            AddColumn(LanguageData.DlgCommonLblTermNo, 90);
            AddColumn(MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5, 160);
            AddColumn(MainDataList.HeaderCaptions["BI_LOCATION"].Code5, 140);
            AddColumn(MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5, 110);

            // 種別ビットのない(または種別を名前だけで持つ)モードは全機種
            TerminalSelectMode kinds = m_Mode & TerminalSelectMode.ALL;
            // OptionRelay adds the OPTIONRELAY kind bit to any kind bits already in the mode.
            if (Has(TerminalSelectMode.OptionRelay))
            {
                kinds |= TerminalSelectMode.OPTIONRELAY;
            }
            // A mode that carries no kind bits lists every type.
            if (0 == kinds)
            {
                kinds = TerminalSelectMode.ALL;
            }
            foreach (string strNo in MainDataList.TerminalBaseList.Keys)
            {
                // ExcludeOwn skips the number equal to g_TerminalNumber.
                if (Has(TerminalSelectMode.ExcludeOwn) && strNo == SSCommon.g_TerminalNumber)
                {
                    continue;
                }
                // A terminal whose kind comes back as 0 never matches, even when kinds is ALL,
                // because 0 & ALL is 0.
                if (0 != (GetKind(strNo) & kinds))
                {
                    AddTerminalRow(strNo);
                }
            }
            // IP terminals are added after the others and are not filtered by kind.
            if (Has(TerminalSelectMode.IP))
            {
                foreach (string strNo in MainDataList.IPTerminalList.Keys)
                {
                    AddTerminalRow(strNo);
                }
            }

            // 一覧の対象外になった選択済み端末も外せるように末尾に出す
            List<string> selected = this.MultiSelect ? m_SelectDevices : new List<string> { m_SelectDevice };
            // In single select the list holds m_SelectDevice, which is empty when nothing was
            // chosen; the IsNullOrEmpty test skips it.
            foreach (string strNo in selected)
            {
                // ContainsRow keeps a number that is already listed from appearing twice.
                if (!string.IsNullOrEmpty(strNo) && !ContainsRow(strNo))
                {
                    AddTerminalRow(strNo);
                }
            }
            Preselect(selected);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// モードにフラグが含まれるか
        /// </summary>
        private bool Has(TerminalSelectMode flag)
        {
            // Every bit of flag must be set in the mode, and a zero flag never matches, so a flag
            // made of two bits needs both.
            return 0 != flag && flag == (m_Mode & flag);
        }

        /// <summary>
        /// 端末の種別ビットを取得します(機種名 IX-DA→DA、IXW-MA→W_MA、IX-SS-2G→SS_2G)。
        /// </summary>
        private static TerminalSelectMode GetKind(string strNo)
        {
            // Called only with keys taken from TerminalBaseList, so this lookup finds an entry.
            string strType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNo], "BI_DEVICE_TYPE");
            // The rewritten name must equal a TerminalSelectMode member name, or TryParse fails.
            string strName = MainDataList.DeviceTypes[strType].KeyName.Replace("IXW-", "W_").Replace("IX-", string.Empty).Replace('-', '_');
            TerminalSelectMode kind;
            // Masking with ALL keeps only kind bits, and a name that does not parse gives 0, so
            // that terminal is never listed by kind.
            return Enum.TryParse(strName, out kind) ? kind & TerminalSelectMode.ALL : (TerminalSelectMode)0;
        }

        /// <summary>
        /// 端末(またはIP端末)の行を追加します。
        /// </summary>
        private void AddTerminalRow(string strNo)
        {
            TerminalBaseDataList data;
            // Base terminals fill all four columns, IP terminals have no type value, and a
            // selected number found in neither list shows only its number.
            if (MainDataList.TerminalBaseList.TryGetValue(strNo, out data))
            {
                AddRow(strNo, strNo, SSCommon.TBDataListRead(data, "BI_DEVICE_NAME"), SSCommon.TBDataListRead(data, "BI_LOCATION"),
                    Device.GetCompatibleTypeName(SSCommon.TBDataListRead(data, "BI_DEVICE_TYPE")));
            }
            else if (MainDataList.IPTerminalList.TryGetValue(strNo, out data))
            {
                AddRow(strNo, strNo, SSCommon.TBDataListRead(data, "SI_IP_TERMINAL_NAME"), SSCommon.TBDataListRead(data, "SI_IP_TERMINAL_LOC"));
            }
            else
            {
                AddRow(strNo, strNo);
            }
        }

        /// <summary>
        /// 決定時の検査と結果の保持
        /// </summary>
        protected override bool Decide(List<string> keys)
        {
            if (!this.MultiSelect)
            {
                // An empty choice is refused in single select unless AllowSelectNone is set.
                if (0 == keys.Count && !Has(TerminalSelectMode.AllowSelectNone))
                {
                    SSCommon.MessageWarning(LanguageData.DlgCmnSelect);
                    return false;
                }
                // Only the first key is kept in single select.
                m_SelectDevice = (0 < keys.Count) ? keys[0] : string.Empty;
                return true;
            }

            // With SelectMaxTerm 0 and NumSelectDevices 4 the limit is 4 and choosing 5 warns;
            // when both are 0 there is no limit.
            int intMax = (0 < this.SelectMaxTerm) ? this.SelectMaxTerm : this.NumSelectDevices;
            if (0 < intMax && intMax < keys.Count)
            {
                SSCommon.MessageWarning(LanguageData.DlgCmnSelectMaxTerm.Replace("[ReplaceString]", SSCommon.TryParseString(intMax)));
                return false;
            }

            // 選択し直さなかった端末は元の順を保つ(決定だけなら呼出し元の比較で変更なしになる)
            List<string> result = m_SelectDevices.Where(keys.Contains).Distinct().ToList();
            // With a previous selection [C, A] and keys [A, B, C], the kept part is [C, A] and B
            // is appended, giving [C, A, B].
            result.AddRange(keys.Where(key => !result.Contains(key)));
            if (null != m_DicSelectDevices)
            {
                // The new dictionary follows the order of result, and kept keys carry their old
                // values.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                foreach (string key in result)
                {
                    string strValue;
                    dic.Add(key, m_DicSelectDevices.TryGetValue(key, out strValue) ? strValue : string.Empty);
                }
                m_DicSelectDevices = dic;
            }
            m_SelectDevices = result;
            return true;
        }

        #endregion
    }
}
