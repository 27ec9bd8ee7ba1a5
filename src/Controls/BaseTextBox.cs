/*
 * A WinForms TextBox that takes its length limit and its keystroke, paste and leading-zero rules
 * from the MainDataList.InputStyle entry for its KeyName. When no entry exists, the InputMask
 * regular expression is used instead. Construction sets KeyName first, which sizes MaxLength, and
 * then wires the handlers and a copy/paste context menu. TextChanged and Validating compare the
 * shown text with the current terminal's stored value and raise the shared SSCommon.g_EditFlag on
 * a difference, but only while SSCommon.g_ControlUpdateValue is true; LostFocus clears that flag
 * around its own rewrite. Paste from keys and from the menu goes through one routine that trims
 * and checks the merged text before applying it.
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
    public class BaseTextBox : TextBox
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
                // The limit is computed once, at assignment, from the InputStyle entry as it
                // stands then. An entry whose MaxLength is -1 or lower gets the same default as an
                // empty or unregistered key.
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
            // Only SelectedPaste reads this, and only when KeyName has no InputStyle entry. Typed
            // characters are never checked against it, because KeyPress exits first for
            // unregistered keys.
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
        public BaseTextBox(string tstrKeyName)
        {
            // KeyName is assigned before the handlers are attached, so MaxLength is already set
            // when they first run. Any exception is reported through SSCommon.MessageError and
            // swallowed, so a failing setup leaves the control created but possibly without
            // handlers or a menu.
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
        public BaseTextBox()
        {
            // m_KeyName stays empty here. TextChanged stops at its empty-key check, and the
            // InputStyle-based handlers do nothing unless an entry is registered under the empty
            // name.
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
            // Each call adds another subscription, so it must run once per instance, as both
            // constructors do. Failures are reported and then rethrown to the constructor's catch.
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
                // Validatingイベント
                //////////////////////////
                this.Validating += new CancelEventHandler(this.TextBoxBase_Validating);

                //////////////////////////
                // TextChangedイベント
                //////////////////////////
                this.TextChanged += new EventHandler(this.BaseTextBox_TextChanged);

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
            // The Click handlers are bound by index, copy at 0 and paste at 1, so adding an item
            // ahead of them would shift the bindings. Calling this again replaces the whole menu
            // with a new one.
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
        /// Validatingイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void TextBoxBase_Validating(object sender, CancelEventArgs e)
        {
            // Runs only while g_ControlUpdateValue is true, so code that clears the flag before
            // writing Text keeps its updates from counting as user edits.
            try
            {
                // 画面の値更新中は処理を行わない
                if (!SSCommon.g_ControlUpdateValue)
                {
                    return;
                }

                // 権限キー未存在の場合、処理を行わない
                if (!MainDataList.InputStyle.ContainsKey(this.m_KeyName))
                {
                    return;
                }

                // 有効な端末No無しの場合、処理を行わない
                if (!MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber))
                {
                    return;
                }

                // データ管理（端末）
                TerminalBaseDataList TermBaseDataSupport = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];

                // データ管理（端末:画面入力）
                TerminalDataList TermDataSupport = MainDataList.TerminalList;

                // The stored value is looked up first in the selected terminal's base data and
                // then in the screen-input list, which may be null. A key found in neither leaves
                // the edit flag untouched.
                string tstrValue = string.Empty;

                // データを取得、それ以外はエラー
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
                    return;
                }

                // 編集している場合、編集したことを記録
                if (tstrValue != this.Text)
                {
                    // Only ever raised here, never lowered, so a single differing comparison keeps
                    // the form marked as edited until other code resets it.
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
        /// TextChangedイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void BaseTextBox_TextChanged(object sender, EventArgs e)
        {
            // Performs the same comparison as Validating, so an edit is recorded as soon as the
            // text differs, not only when focus leaves. Unlike Validating, it gates on an empty
            // key name rather than on an InputStyle entry, so a key with stored data but no
            // InputStyle entry is still tracked here.
            try
            {
                // 画面の値更新中は処理を行わない
                if (!SSCommon.g_ControlUpdateValue)
                {
                    return;
                }

                // キー未存在の場合、処理を行わない
                if (string.IsNullOrEmpty(this.m_KeyName))
                {
                    return;
                }

                // 有効な端末No無しの場合、処理を行わない
                if (!MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber))
                {
                    return;
                }

                // データ管理（端末）
                TerminalBaseDataList TermBaseDataSupport = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];

                // データ管理（端末:画面入力）
                TerminalDataList TermDataSupport = MainDataList.TerminalList;

                string tstrValue = string.Empty;

                // データを取得、それ以外はエラー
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
                    return;
                }

                // 編集している場合、編集したことを記録
                if (tstrValue != this.Text)
                {
                    // Typing the text back to the stored value does not lower the flag.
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
        /// KeyPressイベントの処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void TextBoxBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters each typed character; setting e.Handled keeps it out of the text. Keys
            // without an InputStyle entry are not filtered at all. Pasted text never passes
            // through here and is checked in SelectedPaste instead.
            try
            {
                // キー名称未入力エラー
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
                        return;
                    }

                    /////////////////////////// 特殊処理 ///////////////////////////
                    // SMTPサーバ
                    if ("FU_SMTP_SERVER_NAME" == this.m_KeyName)
                    {
                        // IPv4であれば:は入力不可
                        if ("IPv4" == MainDataList.SystemData.Transmission)
                        {
                            if (':' == e.KeyChar)
                            {
                                e.Handled = true;
                                return;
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
            // KeyData must equal the combination exactly, so Ctrl+Shift+C or Ctrl+Alt+X do not
            // match and are left to the base TextBox.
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
                    // Returns before Handled is set, so on a read-only box the key is left to the
                    // base TextBox.
                    if (this.ReadOnly) { return; }
                    e.Handled = true;
                    this.SelectedCopy();
                    // The selection is removed by rewriting Text without running the input rules.
                    // That rewrite raises TextChanged and so can set g_EditFlag. Example: "abcdef"
                    // with start 1 and length 3 ("bcd") becomes "aef".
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
            // Normalises fields typed as UInt when focus leaves, so leading zeros typed in are not
            // kept.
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
                    // Example: "007" is parsed and written back as "7". A single "0", or any text
                    // not starting with '0', is left alone.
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
                // '\0' turns masking off, so the text shows in plain characters while focused.
                // Neither this nor PasswordText_Leave is subscribed in this class; a caller must
                // attach them to Enter and Leave.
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
                // Masks every character with '*' again once focus leaves.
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
            // An empty selection returns early, leaving the clipboard as it was rather than
            // clearing it.
            try
            {
                // 選択テキスト無し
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
            // Shared by Ctrl+V, Shift+Insert and the context menu, so every paste path applies the
            // same trimming and format check.
            try
            {
                // ReadOnlyの場合、貼り付けはしない
                if (this.ReadOnly)
                {
                    return;
                }

                IDataObject dt = Clipboard.GetDataObject();
                string tstrData = string.Empty;

                // クリップボードにデータが存在する場合
                if (dt.GetDataPresent(DataFormats.Text))
                {
                    // テキストデータの取得
                    tstrData = (string)dt.GetData(DataFormats.UnicodeText);

                    // 末尾の改行削除
                    tstrData = SSCommon.RemoveEndLineFeed(tstrData);

                    // 選択範囲を貼り付けるテキストで置き換える
                    int tintStart = this.SelectionStart;
                    // The selection is replaced in a local copy so the result can be trimmed and
                    // checked before the box changes. Example: "abcdef" with start 2 and length 2
                    // ("cd") and clipboard "XY" gives "abXYef".
                    string tstrText = this.Text;
                    tstrText = tstrText.Remove(tintStart, this.SelectionLength);
                    tstrText = tstrText.Insert(tintStart, tstrData);

                    // 入力欄適正リストのキー名称が存在する場合
                    string tstrKeyName = this.KeyName;
                    // Takes the configured InputStyle MaxLength; a value of -1 skips trimming.
                    int tintMaxLength;

                    if (MainDataList.InputStyle.ContainsKey(tstrKeyName))
                    {
                        // 入力欄適正リストを取得
                        tintMaxLength = MainDataList.InputStyle[tstrKeyName].MaxLength;

                        // For the node number and the eight speed-dial monitor keys, the limit
                        // becomes 5 when SSCommon.IsExistExtendMode() returns false, overriding
                        // the configured MaxLength. With extended mode, the configured limit
                        // stays.
                        switch (tstrKeyName)
                        {
                            case "BI_NODE_NO":
                            case "DS_SPEEDDIAL_BTN_1_MON_TNO":
                            case "DS_SPEEDDIAL_BTN_2_MON_TNO":
                            case "DS_SPEEDDIAL_BTN_3_MON_TNO":
                            case "DS_SPEEDDIAL_BTN_4_MON_TNO":
                            case "DS_SPEEDDIAL_BTN_5_MON_TNO":
                            case "DS_SPEEDDIAL_BTN_6_MON_TNO":
                            case "DS_SPEEDDIAL_BTN_7_MON_TNO":
                            case "DS_SPEEDDIAL_BTN_8_MON_TNO":
                                // 拡張モードが無い場合、5桁まで
                                if (!SSCommon.IsExistExtendMode())
                                {
                                    tintMaxLength = 5;
                                }
                                break;
                            default:
                                break;
                        }

                        // Characters are dropped from the end of the whole merged string, one per
                        // pass, until ErrChkCommon.ByteCount fits the limit. Overflow is therefore
                        // truncated rather than rejected, and text after the cursor can be lost
                        // before pasted text. If ByteCount counts one per character and the limit
                        // is 4, "abXYef" loses "f" and then "e", leaving "abXY".
                        while (tintMaxLength > -1 && this.m_ErrChk.ByteCount(tstrText) > tintMaxLength)
                        {
                            tstrText = tstrText.Remove(tstrText.Length - 1);
                        }

                        // 範囲外
                        if (!this.m_ErrChk.IsStringFormat(tstrKeyName, tstrText, false))
                        {
                            // A failed check selects all the existing text and leaves it
                            // unchanged, signalling rejection without a message.
                            this.SelectAll();
                            return;
                        }
                    }
                    // KeyName未入力で、InputMask入力済の場合、Regularで入力規則通りにしなくてはいけない
                    else if (!string.IsNullOrEmpty(this.m_InputMask))
                    {
                        // 入力規則に一致しない場合、エラー
                        if (!Regex.IsMatch(tstrText, this.m_InputMask))
                        {
                            // Regex.IsMatch succeeds on a match anywhere in the string, so a mask
                            // must be anchored with ^ and $ to constrain the whole text.
                            this.SelectAll();
                            return;
                        }
                    }

                    // Assigning Text raises TextChanged, so a paste can be recorded as an edit.
                    // The caret is then put at the start of the pasted text, not after it.
                    this.Text = tstrText;
                    this.SelectionStart = tintStart;
                }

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
            if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.V ||
                (keyData & Keys.Shift) == Keys.Shift && (keyData & Keys.KeyCode) == Keys.Insert) {
                // && binds tighter than ||, so the test reads as (Ctrl and V) or (Shift and
                // Insert). Other modifier bits are not excluded, so Ctrl+Shift+V also pastes.
                // Returning true keeps the base TextBox from running its own paste, so the text is
                // inserted once, through SelectedPaste.
                this.SelectedPaste();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #endregion
    }
}
