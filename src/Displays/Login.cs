/*
 * Runs the startup login dialog. The constructor fills shared SSCommon bitmap fields that later
 * screens read, applies language texts and fonts, sets input limits from MainDataList.SupportData,
 * and attaches the handlers. Clicking login checks the typed ID and the Base64-encoded password
 * against the stored administrator values. On success it hides this form, shows a waiting message,
 * then sizes, places and opens the Parent screen modally, and closes itself when that screen
 * returns or an error occurs. The resize handlers record the size when a drag starts and, when it
 * ends, stretch the title frame, title label and text boxes so each keeps the right-edge gap
 * measured at construction.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

using SupportTool.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;

namespace SupportTool.Displays
{
    /// <summary>　
    ///  ログイン
    ///  　起動時に表示し他画面に遷移する画面。
    /// </summary>
    public partial class Login : SizableDialogDisplay
    {
        #region 変数

        /// <summary>
        /// Hold the typed ID and the encoded password that IsCanLogin compares with the stored
        /// values. Both are refreshed on every login attempt.
        /// </summary>
        private string m_txtId = string.Empty;
        private string m_txtPass = string.Empty;

        /// <summary>
        /// Form size recorded in Login_ResizeBegin. Login_ResizeEnd compares the current size with
        /// it and does no relayout when a drag ends without a size change.
        /// </summary>
        private int m_Height;
        private int m_Width;
        /// <summary>
        /// Gap between the form's right edge and txtId's right edge, measured once in the
        /// constructor. Every control stretched in Login_ResizeEnd keeps this same gap.
        /// </summary>
        private int m_RightSpace;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public Login()
        {
            // Any failure here, such as a missing image file, is reported and then rethrown, so
            // the caller never receives a half-built Login.
            try
            {
                SSCommon.WriteLog("Debug::Login::" + MethodBase.GetCurrentMethod().Name + "::START ");

                // Copy用アイコン読み込み;
                using (Icon work_Icon = new Icon(Application.StartupPath + "\\Images\\Copy.ico", 16, 16))
                {
                    // ToBitmap creates a separate bitmap, so the icon can be disposed at the end
                    // of the using block while the bitmap stays in the shared field.
                    SSCommon.g_ImgCopy = work_Icon.ToBitmap();
                }

                // Paste用アイコン読み込み;
                using (Icon work_Icon = new Icon(Application.StartupPath + "\\Images\\Paste.ico", 16, 16))
                {
                    SSCommon.g_ImgPaste = work_Icon.ToBitmap();
                }

                // The designer controls must exist before InitializeFontAndLabelText replaces
                // their fonts and texts, so these two calls cannot be swapped.
                InitializeComponent();
                InitializeFontAndLabelText();

                //PasswordCharプロパティ("*"パスワードマスク用)を制御
                this.txtPass.PasswordChar = '*';

                this.MaximizeBox = false;
                this.MinimizeBox = false;

                // 多言語対応　Start ------>
                this.Text = SSConstLanguage.LanguageData.CmnMessageCaption + SSConstLanguage.LanguageData.DlgTitleLogin;
                // 多言語対応　End  <------
                this.BackColor = Color.LightYellow;

                this.StartPosition = FormStartPosition.CenterScreen;
                //メインアイコン
                this.Icon = new Icon(Application.StartupPath + "\\Images\\PcDesktopConfigure.ico", 16, 16);

                // The limits come from the loaded settings, so MainDataList.SupportData must
                // already be filled before this form is constructed.
                txtId.MaxLength = MainDataList.SupportData.iSysadminIdMaxlength;
                txtPass.MaxLength = MainDataList.SupportData.iSysadminPassMaxlength;

                txtId.InputMask = "^[0-9A-Za-z]+$";
                txtPass.InputMask = "^[0-9A-Za-z]+$";

                // Equal minimum and maximum heights fix the height. Only the width can change,
                // from the starting width up to twice that, for example 330 to 660.
                this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);
                this.MaximumSize = new System.Drawing.Size(this.Width * 2, this.Height);

                // Uses the outer form width, which includes the borders. For example, a width of
                // 330 gives 330 - 99 - 198 = 33, and that gap is kept on every later resize.
                m_RightSpace = this.Width - txtId.Location.X - txtId.Width;

                // The handlers are attached here, not in the designer file. Without these lines
                // the buttons and key filter would do nothing.
                this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
                this.btnExit.Click += new EventHandler(this.btnExit_Click);
                // Both boxes share one per-character filter that accepts only ASCII digits and
                // letters.
                this.txtId.KeyPress += new KeyPressEventHandler(this.txtLettersAndNumber_KeyPress);
                this.txtPass.KeyPress += new KeyPressEventHandler(this.txtLettersAndNumber_KeyPress);
                //パスワードテキストの入力した文字非表示の処理を追加
                this.txtPass.Enter += new EventHandler(txtPass.PasswordText_Enter);
                this.txtPass.Leave += new EventHandler(txtPass.PasswordText_Leave);
                //Resizeの開始/終了のイベントを追加
                this.ResizeBegin += new EventHandler(this.Login_ResizeBegin);
                // ResizeBegin and ResizeEnd fire once per user drag, not for each intermediate
                // size, so controls are resized only when the drag finishes.
                this.ResizeEnd += new EventHandler(this.Login_ResizeEnd);

                // ラジオボタンON画像読み込み　Start ------>
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\RadioButton_on.ico", 16, 16))
                {
                    SSCommon.g_ImgOn = work_Icon.ToBitmap();
                }
                // ラジオボタンON画像読み込み　End <------
                
                // ラジオボタンOFF画像読み込み　Start ------>
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\RadioButton_off.ico", 16, 16))
                {
                    SSCommon.g_ImgOff = work_Icon.ToBitmap();
                }
                // ラジオボタンOFF画像読み込み　End <------

                // ラジオボタンのON/OFFの状態をタグから判定できるようにする　Start ------>
                SSCommon.g_ImgOn.Tag = "ON";
                // The tags let other screens tell which radio image a control shows by reading
                // Tag, without comparing the images themselves.
                SSCommon.g_ImgOff.Tag = "OFF";
                // ラジオボタンのON/OFFの状態をタグから判定できるようにする　End <------

                // IPコンフィグ対象選択ボタン用画像
                SSCommon.g_ImgTermSelectButton = System.Drawing.Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageTermSelectButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                // グループコール対象選択ボタン用画像
                SSCommon.g_ImgGroupSelectButton = System.Drawing.Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageGroupSelectButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                // 削除ボタン用画像
                SSCommon.g_ImgDeleteButton = System.Drawing.Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageDeleteButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                // 参照ボタン用画像
                SSCommon.g_ImgReferButton = System.Drawing.Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageReferButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                // カメラ対象選択ボタン用画像
                SSCommon.g_ImgCamSelectButton = System.Drawing.Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageCamSelectButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                // 決定ボタン用画像
                SSCommon.g_ImgEnterButton = System.Drawing.Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageEnterButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                // メール送信テストボタン画像
                SSCommon.g_ImgMailSendTestButton = System.Drawing.Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageMailSendTestButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));

                // センターシステム設定機能：システム新規登録作成画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\ServerAdd.ico", 16, 16))
                {
                    // The remaining loads follow one pattern: a 16x16 icon from the Images folder
                    // under the startup path becomes a bitmap in its own SSCommon field. If any
                    // file is missing, the catch below stops construction.
                    SSCommon.g_ImgNewSys = work_Icon.ToBitmap();
                }
                // センターシステム設定機能：システム選択ボタン用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\ServerCheck.ico", 16, 16))
                {
                    SSCommon.g_ImgSysSelect = work_Icon.ToBitmap();
                }
                // センターシステム設定機能：システム削除用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\SystemDelete.ico", 16, 16))
                {
                    SSCommon.g_ImgSysDelete = work_Icon.ToBitmap();
                }
                // センターシステム設定機能：センターシステム設定を登録用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\Save.ico", 16, 16))
                {
                    SSCommon.g_ImgSave = work_Icon.ToBitmap();
                }
                // センターシステム設定機能：システム設定ファイルダウンロード用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\DownloadFile.ico", 16, 16))
                {
                    SSCommon.g_ImgDownload = work_Icon.ToBitmap();
                }
                // センターシステム設定機能：システム設定ファイルアップロード用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\UploadFile.ico", 16, 16))
                {
                    SSCommon.g_ImgUpload = work_Icon.ToBitmap();
                }
                // センターシステム設定機能：ユーザー名/パスワード設定用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\Certificate.ico", 16, 16))
                {
                    SSCommon.g_ImgCertificate = work_Icon.ToBitmap();
                }
                // センターシステム設定機能：ファイル/フォルダパスを読込用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\FolderNew.ico", 16, 16))
                {
                    SSCommon.g_ImgFileRead = work_Icon.ToBitmap();
                }
                // 保守ツール：システムファイル出力用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\BackupFolder.ico", 16, 16))
                {
                    SSCommon.g_ImgSystemOutput = work_Icon.ToBitmap();
                }
                // 保守ツール：ファイル出力用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\SupervisionTool.ico", 16, 16))
                {
                    SSCommon.g_ImgFileOutput = work_Icon.ToBitmap();
                }
                // 保守ツール：リスト個別設定用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\New Edit.ico", 16, 16))
                {
                    SSCommon.g_ImgListSet = work_Icon.ToBitmap();
                }
                // 保守ツール：端末個別設定用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\TelephoneEdit.ico", 16, 16))
                {
                    SSCommon.g_ImgTermSet = work_Icon.ToBitmap();
                }
                // 保守ツール：アドレス共通設定用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\LinedwritingPadAdd.ico", 16, 16))
                {
                    SSCommon.g_ImgAddress = work_Icon.ToBitmap();
                }
                // 保守ツール：IP端末編集用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\IPTermAdd.ico", 16, 16))
                {
                    SSCommon.g_ImgIPTerm = work_Icon.ToBitmap();
                }
                // 保守ツール：カメラアドレス編集用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\PerformanceLogsAdd.ico", 16, 16))
                {
                    SSCommon.g_ImgNWAddress = work_Icon.ToBitmap();
                }
                // 保守ツール：カメライベント設定用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\EventManagement.ico", 16, 16))
                {
                    SSCommon.g_ImgNWCamEvent = work_Icon.ToBitmap();
                }
                // 保守ツール：グループ編集用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\SitemapAdd.ico", 16, 16))
                {
                    SSCommon.g_ImgGroup = work_Icon.ToBitmap();
                }
                // 保守ツール：グループコール設定用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\TelephoneReceiverAdd.ico", 16, 16))
                {
                    SSCommon.g_ImgCallGroup = work_Icon.ToBitmap();
                }
                // 保守ツール：地域登録用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\Home Edit.ico", 16, 16))
                {
                    SSCommon.g_ImgLocReg = work_Icon.ToBitmap();
                }
                // コネクトツール：日時設定用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\Watch.ico", 16, 16))
                {
                    SSCommon.g_ImgDateTime = work_Icon.ToBitmap();
                }
                // 保守ツール：アプリケーション設定用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\Settings Edit.ico", 16, 16))
                {
                    SSCommon.g_ImgAppSet = work_Icon.ToBitmap();
                }
                // 端末状態情報画面：リスト名/端末ID入力時の検索ボタン用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\Search.ico", 16, 16))
                {
                    SSCommon.g_ImgTermSearch = work_Icon.ToBitmap();
                }
                // 端末属性設定画面：関連付け用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\ClientToServer.ico", 16, 16))
                {
                    SSCommon.g_ImgAssociation = work_Icon.ToBitmap();
                }
                // 端末属性設定画面：端末変更用画像読み込み---->
                using (Icon work_Icon = new Icon(Application.StartupPath + @"\Images\PcDesktopError.ico", 16, 16))
                {
                    SSCommon.g_ImgTermChange = work_Icon.ToBitmap();
                }
                // リストア用アイコン読み込み Start ----->
                using (Icon work_Icon = new Icon(Application.StartupPath + "\\Images\\Engineering.ico", 16, 16))
                {
                    SSCommon.g_ImgRestore = work_Icon.ToBitmap();
                }
                // リストア用アイコン読み込み End <-----
                // 全体設定アイコン読み込み Start ----->
                using (Icon work_Icon = new Icon(Application.StartupPath + "\\Images\\NodeRefresh.ico", 16, 16))
                {
                    SSCommon.g_ImgSystemConfig = work_Icon.ToBitmap();
                }
                // 全体設定アイコン読み込み End <-----
                // FWVerUp用アイコン読み込み Start ----->
                using (Icon work_Icon = new Icon(Application.StartupPath + "\\Images\\Query.ico", 16, 16))
                {
                    SSCommon.g_ImgFWVerUp = work_Icon.ToBitmap();
                }
                // FWVerUp用アイコン読み込み End <-----
                // バージョン情報用アイコン読み込み Start ----->
                using (Icon work_Icon = new Icon(Application.StartupPath + "\\Images\\Information.ico", 16, 16))
                {
                    SSCommon.g_ImgVersion = work_Icon.ToBitmap();
                }
                // バージョン情報用アイコン読み込み End <-----

                SSCommon.SetControlText(this.Controls, this.Name);
                // Written only when every image loaded and every setting above was applied.
                SSCommon.WriteLog("Debug::Login::" + MethodBase.GetCurrentMethod().Name + "::END   ");
            }
            catch (Exception ex)
            {
                // The error is reported first and then rethrown, so the code creating Login sees
                // the failure.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        //入力した文字が半角英数文字を確認する
        private void txtLettersAndNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handles KeyPress for both the ID and password boxes.
            try
            {
                // Each key press is tested alone, so the + in the pattern only ever matches a
                // single character.
                string ch = e.KeyChar.ToString();
                string mm = "^[0-9A-Za-z]+$";

                //入力された文字が半角英数字かどうか
                if (e.KeyChar != (char)8)
                {
                    // Character 8, backspace, skips the test so deleting still works. Any other
                    // character that is not an ASCII digit or letter, such as a space or a
                    // full-width letter, is dropped by setting Handled.
                    if (!Regex.IsMatch(ch, mm))
                    {
                        //入力された文字が半角英数字以外の場合は、イベントをキャンセルする
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only reported. Handled keeps whatever value it had when the exception
                // occurred.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ログイン画面のフォントを初期化、テキスト初期化処理
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // Replaces the designer fonts and texts with the configured font family and language
            // strings.
            try
            {
                // Keeps the designer's sizes (12 point bold for the title, 9 point elsewhere) but
                // takes the family from SSCommon.g_DefaultFont.
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 12F, FontStyle.Bold);
                this.lblId.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblPassword.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnExit.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.btnLogin.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtId.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtPass.Font = new Font(SSCommon.g_DefaultFont, 9F);

                // These texts override the designer's fixed texts with the active language data.
                this.lblTitle.Text = SSConstLanguage.LanguageData.LoginLblDisplayTitle;
                this.lblId.Text = SSConstLanguage.LanguageData.LoginLblId;
                this.lblPassword.Text = SSConstLanguage.LanguageData.LoginLblPassword;
                this.btnExit.Text = SSConstLanguage.LanguageData.DlgCommonBtnEnd;
                this.btnLogin.Text = SSConstLanguage.LanguageData.DlgCommonBtnLogin;
            }
            catch (Exception ex)
            {
                // This error is not rethrown. Any control not yet reached keeps its designer font
                // and text, and construction continues.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// サイズ変更開始時のイベント
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント発生時に送信するイベントデータ</param>
        private void Login_ResizeBegin(object sender, EventArgs e)
        {
            // Runs once when a user drag starts.
            try
            {
                // Layout stays suspended for the whole drag. The matching ResumeLayout is in the
                // finally block of Login_ResizeEnd.
                this.SuspendLayout();
                this.m_Height = this.Height;
                this.m_Width = this.Width;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// サイズ変更終了時のイベント
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント発生時に送信するイベントデータ</param>
        private void Login_ResizeEnd(object sender, EventArgs e)
        {
            try
            {
                //サイズが変更された場合
                if ((this.m_Width != this.Width) || (this.m_Height != this.Height))
                {
                    // Uses the screen that holds most of the form, so the clamp below follows the
                    // monitor the form was dragged onto.
                    Screen aScreen = Screen.FromControl(this);
                    // Stops the form from extending past that screen's right edge. For example,
                    // with a screen at Left 0 and Width 1920, a form at X 1700 can be at most 1920
                    // - (1700 - 0) = 220 wide, so a width of 400 is reduced.
                    if (this.Width > aScreen.Bounds.Width - (this.Location.X - aScreen.Bounds.Left))
                    {
                        this.Width = aScreen.Bounds.Width - (this.Location.X - aScreen.Bounds.Left);
                    }
                    // Stretches the frame so its right edge sits m_RightSpace from the form's
                    // right edge. The height does not change.
                    this.rctTitle.Size = new Size(this.Width - this.rctTitle.Location.X - this.m_RightSpace, this.rctTitle.Size.Height);
                    // The label is one pixel narrower than the frame formula gives.
                    this.lblTitle.Size = new Size(this.Width - this.lblTitle.Location.X - this.m_RightSpace - 1, this.lblTitle.Size.Height);
                    this.txtId.Size = new Size(this.Width - this.txtId.Location.X - this.m_RightSpace, this.txtId.Size.Height);
                    this.txtPass.Size = new Size(this.Width - this.txtPass.Location.X - this.m_RightSpace, this.txtPass.Size.Height);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Always runs, even after an error, so the layout suspended in Login_ResizeBegin
                // is resumed. The shape is refreshed and the form invalidated so the resized frame
                // is redrawn.
                this.ResumeLayout();
                this.rctTitle.Refresh();
                this.Invalidate();
                this.PerformLayout();
            }
        }

        /// <summary>
        /// ログインボタン押下のイベント
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント発生時に送信するイベントデータ</param>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Set from IsCanLogin, so it is true once login succeeds. Both catch blocks also set
            // it to true, and the finally block then closes this form.
            Parent aParentDisplay = null;
            bool bErrOccured = false;
            try
            {
                // Start of the login handler.
                SSCommon.WriteLog("Debug::Login::" + MethodBase.GetCurrentMethod().Name + "::START ");

                //フォルダパスが存在しているかチェック
                if (!Directory.Exists(SSCommon.g_LoadSystemDirectry))
                {
                    // A saved folder that no longer exists is cleared, so later code gets an empty
                    // path instead of a missing folder.
                    SSCommon.g_LoadSystemDirectry = string.Empty;
                }

                // IsCanLogin returns true when login may go on. When it returns false it has
                // already shown its warning, and the return leaves this form open for another try.
                bErrOccured = this.IsCanLogin();

                //ログイン情報チェックに不備がある
                if (!bErrOccured)
                {
                    return;
                }

                SSCommon.WriteLog("Response::Login::" + MethodBase.GetCurrentMethod().Name + "::START");

                //待たされ状態メッセージ表示
                SSCommon.CreateMessageThread(new object[] { this, MessageCommon.MsgExec, MessageCommon.MsgExecSelectSystemLoad });
                // Hidden, not closed, because this handler must still run its finally block after
                // the main screen closes.
                this.Visible = false;

                // Disposed in the finally block, whether or not it was shown.
                aParentDisplay = new Parent();

                Size aMaindispSize = new Size();
                // Window size comes from the settings.
                aMaindispSize.Width = MainDataList.SupportData.iMainDispWidth;
                aMaindispSize.Height = MainDataList.SupportData.iMainDispHeight;
                aParentDisplay.Size = aMaindispSize;

                //メインディスプレイのXY座標を補正する
                int iX = 0;
                int iY = 0;
                // Gets the saved top-left corner if a screen contains it, and (0,0) otherwise.
                ScreenCheck(ref iX, ref iY);

                Point aMaindispTopLeft = new Point();
                aMaindispTopLeft.X = iX;
                aMaindispTopLeft.Y = iY;
                aParentDisplay.Location = aMaindispTopLeft;
                // Manual start makes the form use Location instead of placing itself.
                aParentDisplay.StartPosition = FormStartPosition.Manual;

                //メインディスプレイ最大化チェック
                if (MainDataList.SupportData.bMainDispFull)
                {
                    // The size and location set above still apply when the maximized window is
                    // restored.
                    aParentDisplay.WindowState = FormWindowState.Maximized;
                }

                // Closes the waiting message on its own thread before the modal main screen blocks
                // this handler.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);

                SSCommon.WriteLog("Response::Login::" + MethodBase.GetCurrentMethod().Name + "::END");
                // Blocks until the main screen closes. bErrOccured is still true at that point, so
                // the finally block then closes Login as well.
                aParentDisplay.ShowDialog();
            }
            //容量オーバーが発生したとき
            catch (IOException ex)
            {
                // Any IOException is shown to the user as the capacity message. The details go
                // only to the log.
                SSCommon.MessageError(MessageCommon.MsgErrCapacity);
                SSCommon.WriteLog("IOException::Login::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                bErrOccured = true;
            }
            catch (Exception ex)
            {
                // Any other failure, including one rethrown by IsCanLogin, is reported here, and
                // this form is closed.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                bErrOccured = true;
            }
            finally
            {
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                if ((aParentDisplay != null))
                {
                    aParentDisplay.Dispose();
                    aParentDisplay = null;
                }

                SSCommon.WriteLog("Debug::Login::" + MethodBase.GetCurrentMethod().Name + "::END   ");
                // True after the main screen returns or after either catch, and false only when
                // the credential check failed.
                if (bErrOccured)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// 終了ボタン押下のイベント
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント発生時に送信するイベントデータ</param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ログイン情報のチェック処理
        /// </summary>
        /// <returns>true：ログイン可 false：ログイン不可</returns>
        private bool IsCanLogin()
        {
            // Stays false unless every check passes.
            bool bResult = false;

            try
            {
                //入力された値をそれぞれ変数に格納する
                this.m_txtId = this.txtId.Text;

                //パスワードは設定情報にBase64エンコードされた文字列で保持されているため、
                //入力されたパスワードをBase64エンコードしてから比較する。
                this.m_txtPass = SSCommon.Base64Encode(this.txtPass.Text);

                //IDが未入力の場合
                if (string.IsNullOrEmpty(this.m_txtId))
                {
                    // Shows a warning, moves focus to the empty box and returns false without
                    // comparing anything.
                    SSCommon.MessageWarning(MessageCommon.MsgWarLoginIDNotInput);
                    this.txtId.Focus();
                    return bResult;
                }

                //パスワードが未入力の場合
                if (string.IsNullOrEmpty(this.m_txtPass))
                {
                    // Tests the encoded value stored above, not the raw text box.
                    SSCommon.MessageWarning(MessageCommon.MsgWarLoginPWNotInput);
                    this.txtPass.Focus();
                    return bResult;
                }

                //IDやパスワードが設定情報ファイルのIDやパスワードと一致していない場合
                if (!m_txtId.Equals(MainDataList.SupportData.AdminId) || !this.m_txtPass.Equals(MainDataList.SupportData.AdminPass))
                {
                    // The same message covers a wrong ID and a wrong password. Equals compares
                    // ordinally and is case-sensitive, so "Admin" does not match "admin".
                    SSCommon.MessageWarning(MessageCommon.MsgWarLoginIDorPW);
                    this.txtId.Focus();
                    return bResult;
                }

                bResult = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Rethrown so that btnLogin_Click's general catch reports the error and closes the
                // form.
                throw;
            }

            // Reached only after all three checks pass.
            return bResult;
        }

        /// <summary>
        /// 配置するメインディスプレイの座標を確認して変えれる場合は変更する
        /// </summary>
        /// <param name="iX">左上X座標</param>
        /// <param name="iY">左上Y座標</param>
        private void ScreenCheck(ref int iX, ref int iY)
        {
            // The values passed in are replaced. The caller always gets either the saved corner or
            // (0,0).
            try
            {
                //メインディスプレイ左上座標値取得
                iX = MainDataList.SupportData.iMainDispX;
                // Starts from the saved top-left corner of the main screen.
                iY = MainDataList.SupportData.iMainDispY;

                //ディスプレイの左上X座標
                int ScrBoundsX = 0;
                //ディスプレイの左上Y座標
                int ScrBoundsY = 0;
                //ディスプレイの幅
                int ScrBoundsWidth = 0;
                //ディスプレイの高さ
                int ScrBoundsHeight = 0;

                // Stays true until some screen contains the saved corner.
                bool bFragFirst = true;

                //全てのディスプレイから、メインディスプレイの左上座標を含むディスプレイがあるかどうかを確認する
                foreach (Screen aScreen in Screen.AllScreens)
                {
                    // Each screen is tested in turn, and the loop stops at the first match.
                    ScrBoundsX = aScreen.Bounds.X;
                    ScrBoundsY = aScreen.Bounds.Y;
                    ScrBoundsWidth = aScreen.Bounds.Width;
                    ScrBoundsHeight = aScreen.Bounds.Height;

                    // The test is half-open: X must lie in [X, X+Width) and Y in [Y, Y+Height).
                    // For example, screens at (0,0,1920,1080) and (1920,0,1280,1024) with a saved
                    // corner of (2000,100) match the second screen. A corner of (3300,100) matches
                    // neither.
                    if (iX >= ScrBoundsX)
                    {
                        //ディスプレイの左上X座標＋ディスプレイの幅がメインディスプレイの左上X座標より大きい場合
                        if ((ScrBoundsX + ScrBoundsWidth) > iX)
                        {
                            if (iY >= ScrBoundsY)
                            {
                                //ディスプレイの左上Y座標＋ディスプレイの高さがメインディスプレイ左上Y座標より大きい場合
                                if ((ScrBoundsY + ScrBoundsHeight) > iY)
                                {
                                    bFragFirst = false;
                                    break;
                                }
                            }
                        }
                    }
                }

                //メインディスプレイ配置できるディスプレイがない場合
                if (bFragFirst)
                {
                    // No screen contains the saved corner, so the window falls back to the origin
                    // of the virtual desktop.
                    iX = 0;
                    iY = 0;
                }
            }
            catch (Exception)
            {
                // Passed on unchanged to btnLogin_Click, whose catch reports the error and closes
                // the form.
                throw;
            }
        }

        #endregion
    }
}
