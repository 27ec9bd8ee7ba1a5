/*
 * Base dialog for picking rows from a list. A derived class sets properties and MultiSelect in its
 * constructor. OnLoad then calls InitializeList inside BeginUpdate/EndUpdate to build columns and
 * rows with AddColumn, AddRow and Preselect. On OK, the keys of the checked rows (multi-select) or
 * selected rows (single-select) are collected in list order and passed to Decide. The dialog
 * closes with OK only when Decide returns true. MultiSelect switches both the list checkboxes and
 * the visibility of the bulk buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Forms;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 一覧から選択するダイアログの基底(端末・グループ・カメラ・トリガー選択)
    /// </summary>
    /// <remarks>
    /// 単一選択は行を選び、複数選択は行にチェックを付ける。行のキーは ListViewItem.Name。
    /// 決定時に派生クラスの Decide が選択を検査して結果を保持し、false なら閉じない。
    /// </remarks>
    public partial class ListSelectDialog : SizableDialogDisplay
    {
        #region 初期化

        /// <summary>
        /// 初期化
        /// </summary>
        public ListSelectDialog()
        {
            InitializeComponent();

            this.Font = new Font(SSCommon.g_DefaultFont, 9);
            this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
            this.btnBulkSelect.Text = LanguageData.DlgCommonBtnBulkSelect;
            this.btnBulkRelease.Text = LanguageData.DlgCommonBtnBulkRelease;
            this.btnOK.Text = LanguageData.DlgCommonBtnOK;
            this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;
            // The minimum size is the designer size, so resizing cannot shrink the dialog below
            // its layout.
            this.MinimumSize = this.Size;
            // The default is single-select, with the bulk buttons hidden. The base constructor
            // runs first, so a derived constructor can set MultiSelect again afterwards.
            this.MultiSelect = false;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 複数選択(チェック)か。一括選択・解除ボタンは複数選択のときだけ出す。
        /// </summary>
        protected bool MultiSelect
        {
            // The list's CheckBoxes setting is itself the mode flag, so no separate field can fall
            // out of step.
            get { return this.lvList.CheckBoxes; }
            set
            {
                this.lvList.CheckBoxes = value;
                this.btnBulkSelect.Visible = value;
                this.btnBulkRelease.Visible = value;
            }
        }

        #endregion

        #region 派生クラス用

        /// <summary>
        /// 一覧の列・行を作る(表示直前、呼出し元がプロパティを設定した後に呼ぶ)
        /// </summary>
        protected virtual void InitializeList()
        {
        }

        /// <summary>
        /// 決定時の検査と結果の保持
        /// </summary>
        /// <param name="keys">選択した行のキー(一覧の順)</param>
        /// <returns>閉じてよいとき true</returns>
        protected virtual bool Decide(List<string> keys)
        {
            return true;
        }

        /// <summary>
        /// ウィンドウ名、タイトル、説明、一覧見出しを設定します。
        /// </summary>
        protected void SetTexts(string strCaption, string strTitle, string strText, string strList)
        {
            this.Text = strCaption;
            this.lblTitle.Text = strTitle;
            this.lblText.Text = strText;
            this.lblList.Text = strList;
        }

        /// <summary>
        /// 列を追加します。
        /// </summary>
        protected void AddColumn(string strCaption, int intWidth)
        {
            this.lvList.Columns.Add(strCaption, intWidth);
        }

        /// <summary>
        /// 行を追加します。
        /// </summary>
        /// <param name="strKey">選択結果として返すキー</param>
        /// <param name="cells">各列の表示文字</param>
        protected void AddRow(string strKey, params string[] cells)
        {
            ListViewItem item = new ListViewItem(cells);
            // The key is stored as the item Name, so Items.ContainsKey and Items[key] can find the
            // row. Items[key] returns the first match, so keys should be unique.
            item.Name = strKey;
            this.lvList.Items.Add(item);
        }

        /// <summary>
        /// キーの行があるか
        /// </summary>
        protected bool ContainsRow(string strKey)
        {
            return this.lvList.Items.ContainsKey(strKey);
        }

        /// <summary>
        /// 選択済みの行にチェック(単一選択では選択)を付けます。一覧にないキーは無視します。
        /// </summary>
        protected void Preselect(IEnumerable<string> keys)
        {
            foreach (string key in keys)
            {
                // Empty keys and keys with no row are skipped without error.
                if (string.IsNullOrEmpty(key) || !ContainsRow(key))
                {
                    continue;
                }
                ListViewItem item = this.lvList.Items[key];
                if (this.MultiSelect)
                {
                    item.Checked = true;
                }
                else
                {
                    // The list allows only one selected row, so each later key replaces the
                    // earlier selection. In single-select mode the last listed key wins.
                    item.Selected = true;
                    item.Focused = true;
                }
                item.EnsureVisible();
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 表示時に一覧を作る
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // Rows are added without redraws. EndUpdate runs in finally, so an exception still
                // shows the error and the dialog opens with any rows already added.
                this.lvList.BeginUpdate();
                InitializeList();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                this.lvList.EndUpdate();
            }
        }

        /// <summary>
        /// 決定ボタン押下
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> keys = new List<string>();
                foreach (ListViewItem item in this.lvList.Items)
                {
                    // In single-select mode this gives at most one key. When nothing is picked the
                    // list is empty, and Decide must handle that case.
                    if (this.MultiSelect ? item.Checked : item.Selected)
                    {
                        keys.Add(item.Name);
                    }
                }
                if (Decide(keys))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 単一選択では行のダブルクリックで決定
        /// </summary>
        private void lvList_DoubleClick(object sender, EventArgs e)
        {
            if (!this.MultiSelect)
            {
                // In multi-select mode a double-click does nothing here.
                btnOK_Click(sender, e);
            }
        }

        /// <summary>
        /// 一括選択・一括解除ボタン押下
        /// </summary>
        private void btnBulk_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.lvList.Items)
            {
                // Both bulk buttons share this handler. The sender decides whether every row is
                // checked or unchecked.
                item.Checked = (sender == this.btnBulkSelect);
            }
        }

        #endregion
    }
}
