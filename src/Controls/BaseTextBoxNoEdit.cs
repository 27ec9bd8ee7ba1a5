/*
 * The same key-driven TextBox as BaseTextBox, but without Validating or TextChanged handlers, so
 * editing it raises no SSCommon.g_EditFlag from this control. KeyName sets MaxLength from
 * MainDataList.InputStyle, and KeyPress filters typed characters through ErrChkCommon. LostFocus
 * strips leading zeros from UInt fields. Ctrl+C/Ctrl+X, Ctrl+V/Shift+Insert and a context menu all
 * route through SelectedCopy and SelectedPaste. Pasting has no five-digit limit for node or
 * speed-dial keys. With no InputStyle entry, one specific InputMask pattern is treated as a set of
 * forbidden characters rather than a required format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    /// <summary>
    ///  TextBoxのコントロール
    /// </summary>
    /// <remarks>Validatingイベントは無効</remarks>
    public class BaseTextBoxNoEdit : TextBox
    {
        #region ■ パブリックプロパティ

        /// <summary>キー名称</summary>
        [Category("データ")]
        [Description("項目のキー名称")]
        public string KeyName
        {
            get { return this.m_KeyName; }
            set
            {
                // The limit is fixed at assignment time. An entry whose MaxLength is -1 or lower
                // gets the same default as an empty or unregistered key.
                string KeyName = value;
                this.m_KeyName = KeyName;

                // キー名称のMaxLengthを設定
                if (!string.IsNullOrEmpty(this.m_KeyName))
                {
                    // キー名称が登録されている場合、文字数を設定
                    if (MainDataList.InputStyle.ContainsKey(this.m_KeyName) &&
                        MainDataList.InputStyle[this.m_KeyName].MaxLength > -1)
                    {
                        this.MaxLength = MainDataList.InputStyle[this.m_KeyName].MaxLength;
                    }
                    // キー名称が登録されていない場合、既定の最大文字数
                    else
                    {
                        this.MaxLength = 32767;
                    }
                }
                else
                {
                    // キー名称無しの場合も、既定の最大文字数
                    this.MaxLength = 32767;
                }
            }
        }

        /// <summary>入力方法</summary>
        /// <remarks>KeyName未入力の場合は、こちらの入力方法を使用</remarks>
        public string InputMask
        {
            // Read only by SelectedPaste, and only when KeyName has no InputStyle entry.
            get { return this.m_InputMask; }
            set { this.m_InputMask = value; }
        }

        #endregion

        #region ■ メンバ変数

        /// <summary>キー名称</summary>
        private string m_KeyName = string.Empty;

        /// <summary>入力方法</summary>
        /// <remarks>KeyName未入力の場合は、こちらの入力方法を使用</remarks>
        private string m_InputMask = string.Empty;

        /// <summary>エラーチェッククラス</summary>
        private ErrChkCommon m_ErrChk = new ErrChkCommon();

        #endregion

        #region ■ パブリックメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tstrKeyName">キー名称</param>
        public BaseTextBoxNoEdit(string tstrKeyName)
        {
            // Exceptions are reported and swallowed, so the control is still created even if
            // handler or menu setup fails.
            try
            {
                this.KeyName = tstrKeyName;

                this.InitializeEvent();
                this.InitializeContextMenu();
            }
            catch (Exception ex)
            {
                // エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseTextBoxNoEdit()
            : base()
        {
            // KeyName stays empty, so the InputStyle-based handlers have nothing to apply unless
            // KeyName is assigned later.
            try
            {
                this.InitializeEvent();
                this.InitializeContextMenu();
            }
            catch (Exception ex)
            {
                // エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// イベントの初期化
        /// </summary>
        private void InitializeEvent()
        {
            // Only key and focus handlers are attached. With no Validating or TextChanged
            // subscription, nothing here compares the text with stored terminal data. Each call
            // adds another subscription, so it must run once per instance.
            try
            {
                //////////////////////////
                // KeyPressイベント
                //////////////////////////
                this.KeyPress += new KeyPressEventHandler(this.TextBoxBase_KeyPress);

                //////////////////////////
                // KeyDownイベント
                //////////////////////////
                this.KeyDown += new KeyEventHandler(this.TextBoxBase_KeyDown);

                //////////////////////////
                // LostFocusイベント
                //////////////////////////
                this.LostFocus += new EventHandler(this.BaseTextBox_LostFocus);

            }
            catch (Exception ex)
            {
                // エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 右クリックメニュー
        /// </summary>
        public void InitializeContextMenu()
        {
            // Copy and paste are bound by index 0 and 1, so the order of the two Add calls fixes
            // which item does what.
            try
            {
                // 項目を作成
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                menu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                // ClickEventハンドラを追加
                menu.Items[0].Click += (e, k) => this.SelectedCopy();
                menu.Items[1].Click += (e, k) => this.SelectedPaste();

                this.ContextMenuStrip = menu;
            }
            catch (Exception ex)
            {
                // エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion

        #region ■ プライベートメソッド

        /// <summary>
        /// KeyPressイベントの処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void TextBoxBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Unlike BaseTextBox, this is a single else-if chain. A character rejected by
            // IsPreesKeyFormat is suppressed, and only an accepted one reaches the SMTP colon
            // rule.
            try
            {
                // キー名称未入力の場合、終了
                if (!MainDataList.InputStyle.ContainsKey(this.m_KeyName))
                {
                    return;
                }

                // バックスペースでなければ
                if (e.KeyChar != 8)
                {
                    // エラーチェック
                    if (!this.m_ErrChk.IsPreesKeyFormat(this.m_KeyName, e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    // IPv4であれば:は入力不可
                    else if ("FU_SMTP_SERVER_NAME" == this.m_KeyName)
                    {
                        if ("IPv4" == MainDataList.SystemData.Transmission)
                        {
                            if (':' == e.KeyChar)
                            {
                                e.Handled = true;
                            }
                        }
                        // IPv4以外かつIXであれば:は入力不可
                        else if (MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber))
                        {
                            if ("IX" == SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber]))
                            {
                                if (':' == e.KeyChar)
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// KeyDownイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void TextBoxBase_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData is compared exactly, so extra modifiers such as Shift make the combination
            // fall through to default handling.
            try
            {
                // Ctrl+Cで選択文字をコピー
                if (e.KeyData == (Keys.C | Keys.Control))
                {
                    e.Handled = true;
                    this.SelectedCopy();
                }
                // Ctrl+Xで切り取り
                else if (e.KeyData == (Keys.X | Keys.Control))
                {
                    if (this.ReadOnly) { return; }
                    e.Handled = true;
                    this.SelectedCopy();
                    // The cut text is removed by rewriting Text without running the input rules.
                    // This control has no TextChanged handler, so the change is not recorded as an
                    // edit.
                    this.Text = this.Text.Remove(this.SelectionStart, this.SelectionLength);
                }
            }
            catch (Exception ex)
            {
                // エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #region ■ BaseTextBox_LostFocus

        /// <summary>
        /// BaseTextBox_LostFocus
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void BaseTextBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // キーが無い場合は進まないように
                if (!MainDataList.InputStyle.ContainsKey(this.m_KeyName))
                {
                    return;
                }

                // 入力欄適正リストを取得
                InputStyleList InputStyle = MainDataList.InputStyle[this.m_KeyName];

                // データ型がUInt型の場合、00 → 0 に変換する処理を入れる
                if ("UInt" == InputStyle.DataType)
                {
                    string tstrValue = this.Text;
                    // Example: "0042" becomes "42"; "0" and values without a leading zero are
                    // untouched.
                    if (2 <= tstrValue.Length && '0' == tstrValue[0])
                    {
                        // 値の反映を無効にする
                        bool tbolControlUpdateValueSupport = SSCommon.g_ControlUpdateValue;

                        // 画面の値更新無効
                        SSCommon.g_ControlUpdateValue = false;

                        tstrValue = SSCommon.TryParseString(SSCommon.TryParseInt32(tstrValue));
                        this.Text = tstrValue;

                        // 値の反映の状態に戻す
                        SSCommon.g_ControlUpdateValue = tbolControlUpdateValueSupport;
                    }
                }



            }
            catch (Exception ex)
            {
                // エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region ■ PasswordText_Enter

        /// <summary>
        /// PasswordText_Enter
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        public void PasswordText_Enter(object sender, EventArgs e)
        {
            try
            {
                // Attach this from outside to Enter, and PasswordText_Leave to Leave. '\0' shows
                // the text unmasked while focused.
                this.PasswordChar = '\0';
            }
            catch (Exception ex)
            {
                // エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region ■ PasswordText_Leave

        /// <summary>
        /// PasswordText_Leave
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        public void PasswordText_Leave(object sender, EventArgs e)
        {
            try
            {
                // Re-masks the text with '*' when focus leaves.
                this.PasswordChar = '*';
            }
            catch (Exception ex)
            {
                // エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region ■ テキストコピー処理

        /// <summary>
        /// テキストをコピーする
        /// </summary>
        private void SelectedCopy()
        {
            // An empty selection leaves the clipboard as it was.
            try
            {
                // 選択テキストが空文字の場合、終了
                if (string.IsNullOrEmpty(this.SelectedText))
                {
                    return;
                }

                // 選択文字をコピー
                Clipboard.SetDataObject(this.SelectedText);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region ■ テキスト貼付処理

        /// <summary>
        /// テキスト貼付処理
        /// </summary>
        private void SelectedPaste()
        {
            try
            {
                // ReadOnlyの場合、貼り付けはしない
                if (this.ReadOnly)
                {
                    return;
                }
                // Clipboard content without text ends the paste early, with no change to the box.
                IDataObject dt = Clipboard.GetDataObject();
                string tstrData = string.Empty;

                // クリップボードにデータが存在しない場合、終了
                if (!dt.GetDataPresent(DataFormats.Text))
                {
                    return;
                }

                // テキストデータの取得
                tstrData = (string)dt.GetData(DataFormats.UnicodeText);

                // 末尾の改行削除
                tstrData = SSCommon.RemoveEndLineFeed(tstrData);

                // 選択範囲を貼り付けるテキストで置き換える
                int tintStart = this.SelectionStart;
                // Built in a local copy so trimming and validation happen before the box changes.
                // Example: "12345" with start 5, length 0 and clipboard "67" gives "1234567".
                string tstrText = this.Text;
                tstrText = tstrText.Remove(tintStart, this.SelectionLength);
                tstrText = tstrText.Insert(tintStart, tstrData);

                // 入力欄適正リストのキー名称が存在する場合
                string tstrKeyName = this.KeyName;

                if (MainDataList.InputStyle.ContainsKey(tstrKeyName))
                {
                    // 入力欄適正リストを取得
                    int tintMaxLength = MainDataList.InputStyle[tstrKeyName].MaxLength;

                    // Trims from the end, one character per pass, until ErrChkCommon.ByteCount is
                    // within MaxLength; -1 skips the loop. No five-digit override applies to node
                    // or speed-dial keys here, unlike BaseTextBox.
                    while (tintMaxLength > -1 && this.m_ErrChk.ByteCount(tstrText) > tintMaxLength)
                    {
                        tstrText = tstrText.Remove(tstrText.Length - 1);
                    }

                    if (!this.m_ErrChk.IsStringFormat(tstrKeyName, tstrText, false))
                    {
                        // Rejected text selects all and keeps the previous value.
                        this.SelectAll();
                        return;
                    }
                }
                // キー名称未入力で、InputMask入力済の場合
                else if (!string.IsNullOrEmpty(this.m_InputMask))
                {
                    // ここだけ特殊処理
                    // ユーザ情報 user.htm-input name="UR_DIAL_N" maxlength="32" onkeypress="return UR_DIAL_N_key();"
                    // ユーザ情報 user.htm-inputになっており、remillcd.cgi?lc=FFで登録する。
                    // JavaScriptチェックが[/\\\\:;*?\"<>|]/となっており、その対策としてこちらを使用
                    if ("[/\\\\:;*?\"<>|]" == this.m_InputMask)
                    {
                        // For this one mask, the pattern is a character class of forbidden
                        // characters, so any match rejects the paste. For example, pasted text
                        // containing a colon or '?' is refused.
                        if (Regex.IsMatch(tstrText, this.m_InputMask))
                        {
                            this.SelectAll();
                            return;
                        }
                    }
                    // それ以外は、正規表現に一致しない場合にエラー
                    else
                    {
                        // Every other mask only has to match somewhere in the text; without ^ and
                        // $ anchors, a partial match is enough.
                        if (!Regex.IsMatch(tstrText, this.m_InputMask))
                        {
                            this.SelectAll();
                            return;
                        }
                    }
                }

                // The caret returns to where the pasted text begins.
                this.Text = tstrText;
                this.SelectionStart = tintStart;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region ■ コマンドキーの処理

        /// <summary>
        /// コマンドキーの処理メソッド
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="keyData">キーイベントのデータ</param>
        /// <returns>Keyイベントbool</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl + v, Shift + Ins の場合にテキストを貼り付ける
            // UDDコントロールで動作しなかったのと、テキストボックスで処理した方がきれいなので
            if ((keyData & Keys.Control) == Keys.Control &&
                (keyData & Keys.KeyCode) == Keys.V ||
                (keyData & Keys.Shift) == Keys.Shift &&
                (keyData & Keys.KeyCode) == Keys.Insert)
            {
                // Precedence groups the test as (Ctrl and V) or (Shift and Insert), and other
                // modifiers are not excluded. Returning true keeps the base TextBox from pasting a
                // second time.
                this.SelectedPaste();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #endregion
    }
}
