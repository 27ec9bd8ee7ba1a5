/*
 * A ComboBox that sets SSCommon.g_EditFlag when the user picks a value different from the one
 * stored for the current terminal under KeyName. The constructor subscribes the edit check to
 * SelectedIndexChanged. The check looks the key up first in the terminal's base data and then in
 * the shared TerminalList. It compares against SelectedValue when items were bound through
 * SetItems, and against Text otherwise. ComboBoxDraw holds the binding and owner-draw steps used
 * by this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    /// <summary>
    ///  ComboBoxのコントロール（編集の記録あり）
    /// </summary>
    public class BaseComboBox : ComboBox
    {
        #region ■ パブリックプロパティ

        /// <summary>キー名称</summary>
        [Category("データ")]
        [Description("項目のキー名称")]
        public string KeyName
        {
            get { return this.m_KeyName; }
            set { this.m_KeyName = value; }
        }

        #endregion

        #region ■ メンバ変数

        /// <summary>キー名称</summary>
        private string m_KeyName = string.Empty;

        #endregion

        #region ■ パブリックメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseComboBox()
        {
            // Hooked here, so every instance checks for edits without the host form wiring
            // anything; an empty KeyName makes the handler return at once.
            this.SelectedIndexChanged += new EventHandler(this.BaseComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// 項目の設定（キー：設定値、値：表示文字列）
        /// </summary>
        /// <param name="items">項目</param>
        public void SetItems(Dictionary<string, string> items)
        {
            // The dictionary becomes a list of key/value pairs, so SelectedValue yields the key
            // and the shown text is the value; for example {"0":"Off"} shows Off and gives "0".
            ComboBoxDraw.SetItems(this, items);
        }

        /// <summary>
        /// 表示文字列。空文字で選択を解除する（Mono の DropDownList は空文字では選択を残す）
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (this.DropDownStyle == ComboBoxStyle.DropDownList && string.IsNullOrEmpty(value))
                {
                    // Clearing SelectedIndex before base.Text can raise SelectedIndexChanged, so
                    // the edit check sees the cleared selection.
                    this.SelectedIndex = -1;
                }
                base.Text = value;
            }
        }

        /// <summary>
        /// 項目のクリア（SetItemsで設定した項目も含む）
        /// </summary>
        public void ClearItems()
        {
            // DataSource must be nulled before Items.Clear, since WinForms does not allow changing
            // Items while a DataSource is set.
            this.DataSource = null;
            this.Items.Clear();
        }

        #endregion

        #region ■ プライベートメソッド

        /// <summary>
        /// SelectedIndexChangedイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void BaseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Errors are reported through MessageError and not rethrown, so a failed lookup never
            // breaks the selection change itself.
            try
            {
                // 画面の値更新中、キー未設定、有効な端末No無しの場合は処理を行わない（BaseTextBox の TextChanged と同じ）
                if (!SSCommon.g_ControlUpdateValue ||
                    string.IsNullOrEmpty(this.m_KeyName) ||
                    !MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber))
                {
                    return;
                }

                TerminalBaseDataList TermBaseDataSupport = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                TerminalDataList TermDataSupport = MainDataList.TerminalList;
                string tstrValue;
                // The terminal's own base data takes precedence over the shared TerminalList when
                // both hold the key.
                if (TermBaseDataSupport.TerminalData.ContainsKey(this.m_KeyName))
                {
                    tstrValue = SSCommon.TBDataListRead(TermBaseDataSupport, this.m_KeyName);
                }
                else if (TermDataSupport != null && TermDataSupport.TerminalData.ContainsKey(this.m_KeyName))
                {
                    tstrValue = SSCommon.TDataListRead(TermDataSupport, this.m_KeyName);
                }
                else
                {
                    // A key found in neither source means the control is not tracked, so nothing
                    // is flagged.
                    return;
                }

                // SetItemsで設定した場合は設定値(SelectedValue)、それ以外は表示文字列で比較
                string tstrNow = (null != this.DataSource) ? SSCommon.TryParseString(this.SelectedValue) : this.Text;

                // 編集している場合、編集したことを記録
                if (tstrValue != tstrNow)
                {
                    // This handler only ever sets the flag to true; choosing the stored value
                    // again does not reset it here.
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                // エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 項目の描画（DrawMode が OwnerDraw の場合）
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Text is drawn before base raises DrawItem, so any DrawItem subscriber paints on top
            // of this rendering.
            ComboBoxDraw.DrawItem(this, e);
            base.OnDrawItem(e);
        }

        #endregion
    }

    /// <summary>
    /// BaseComboBox・BaseComboBoxNoEdit共通の処理
    /// </summary>
    internal static class ComboBoxDraw
    {
        /// <summary>
        /// 項目をキー(ValueMember)と表示文字列(DisplayMember)で設定する
        /// </summary>
        public static void SetItems(ComboBox combo, Dictionary<string, string> items)
        {
            // These member names must match the Key and Value properties of the KeyValuePair items
            // that ToList produces.
            combo.DisplayMember = "Value";
            combo.ValueMember = "Key";
            combo.DataSource = items.ToList();
        }

        /// <summary>
        /// 項目の文字列を描画する
        /// </summary>
        public static void DrawItem(ComboBox combo, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when drawing the edit area with nothing selected; then only the
            // background and focus rectangle are drawn.
            if (e.Index >= 0 && e.Index < combo.Items.Count)
            {
                Color color = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? SystemColors.HighlightText : combo.ForeColor;
                // A disabled combo draws every item in GrayText, even the selected one.
                if (!combo.Enabled)
                {
                    color = SystemColors.GrayText;
                }
                // NoPrefix shows an ampersand in the item text literally instead of as a mnemonic
                // underline.
                TextRenderer.DrawText(e.Graphics, combo.GetItemText(combo.Items[e.Index]), e.Font, e.Bounds, color,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
        }
    }
}
