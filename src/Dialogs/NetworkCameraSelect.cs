/*
 * Lists one terminal's network-camera address book and returns the chosen camera number.
 * InitializeList reads the book through the stored connection and terminal number. It adds one row
 * per entry keyed by item 0 and preselects the current SelectCamera. Decide stores the first
 * chosen key back into SelectCamera.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using SupportTool.Commons;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// ネットワークカメラ選択ダイアログ
    /// </summary>
    /// <remarks>
    /// 端末のネットワークカメラ用アドレス帳を一覧し、選んだカメラの番号(項目0)を返す。
    /// 入力チェック(CheckInputNwCameraData)と同じ値を返すため、番号は登録された文字のまま。
    /// </remarks>
    public partial class NetworkCameraSelect : ListSelectDialog
    {
        /// <summary>DB接続</summary>
        private SQLiteConnection m_SqlConn;
        /// <summary>端末番号</summary>
        private string m_TermNo;

        /// <summary>
        /// 選択カメラ番号
        /// </summary>
        public string SelectCamera { get; set; } = string.Empty;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="SqlConn">DB接続</param>
        /// <param name="strTermNo">アドレス帳を読む端末番号</param>
        public NetworkCameraSelect(SQLiteConnection SqlConn, string strTermNo)
        {
            // Both values are kept only for InitializeList, which reads the address book with
            // them.
            m_SqlConn = SqlConn;
            m_TermNo = strTermNo;
        }

        /// <summary>
        /// 一覧の作成
        /// </summary>
        protected override void InitializeList()
        {
            SetTexts(LanguageData.CmnMainCaption + LanguageData.DlgTitleNWCameraSelect, LanguageData.SelCameraLblDisplayTitle,
                LanguageData.SelCameraLblText_1, LanguageData.DlgCommonLblNwCam);
            AddColumn(LanguageData.DlgGridNwCamNo, 100);
            AddColumn(LanguageData.DlgGridNwCamName, 300);

            Dictionary<int, List<string>> cameras = null;
            SSCommon.DBNwCameraAddressBookDataRead(m_SqlConn, m_TermNo, ref cameras);
            foreach (List<string> camera in cameras.Values)
            {
                // Item 0 is both the row key and the first cell, so the returned value is the
                // number exactly as stored; entries without a number are left out.
                string strNo = SSCommon.GetArrayItem(camera, 0);
                if (!string.IsNullOrEmpty(strNo))
                {
                    AddRow(strNo, strNo, SSCommon.GetArrayItem(camera, 1));
                }
            }
            // A SelectCamera set before showing is marked again, so the earlier choice appears
            // selected.
            Preselect(new[] { this.SelectCamera });
        }

        /// <summary>
        /// 決定時の検査と結果の保持
        /// </summary>
        protected override bool Decide(List<string> keys)
        {
            // With nothing chosen, it warns and returns false, leaving SelectCamera unchanged.
            if (0 == keys.Count)
            {
                SSCommon.MessageWarning(MessageCommon.MsgWarNWCamNotSelect);
                return false;
            }
            // Only the first key is kept.
            this.SelectCamera = keys[0];
            return true;
        }
    }
}
