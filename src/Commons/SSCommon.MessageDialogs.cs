/// <summary>
///        Supportソフト共通操作クラス
/// </summary>
/// <remarks>
///        Supportソフトの共通操作を管理します
/// </remarks>
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using SupportTool.ConfigFiles;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using SupportTool.Forms;
using System.IO;
using System.Linq;
using System.Threading;

namespace SupportTool.Commons {
    public static partial class SSCommon
    {
#region "メソッド"
        /// <summary>
        /// エラー用メッセージダイアログを表示します
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static void MessageError(string msg)
        {
            // Form.ActiveForm is read once, before any dialog handling, so the message box is
            // owned by whichever form was active when the error arose; it is null when no form of
            // the application has focus, which selects the ownerless Show overload below.
            Form frmWinForm = Form.ActiveForm;
            MessageBoxButtons btn = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Error;
            try
            {
                // The message is logged before any dialog work, so it reaches the log even if the
                // dialog handling that follows throws.
                WriteLog(msg);

                // A progress dialog built by one of the Create... methods and still registered in
                // g_MsgForm is handed to ThreadDialogEnd, together with g_MsgFormThread, before
                // the box appears.
                if (g_MsgForm != null)
                {
                    // InvokeRequired is true when the calling thread did not create g_MsgForm; the
                    // call is then marshalled through the active form with Invoke, which blocks
                    // until ThreadDialogEnd returns. With no active form, this step is skipped.
                    if (g_MsgForm.InvokeRequired)
                    {
                        if (frmWinForm != null)
                        {
                            frmWinForm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), g_MsgFormThread);
                        }
                    }
                    else
                    {
                        // On the creating thread ThreadDialogEnd is called directly through
                        // CheckMsgDisp, which logs and rethrows any failure into the catch below.
                        CheckMsgDisp();
                    }
                }
                if (frmWinForm != null)
                {
                    // Passing the active form as owner keeps the box modal to that form and in
                    // front of it.
                    MessageBox.Show(frmWinForm, msg, SSConstLanguage.LanguageData.CmnMessageCaption, btn, icon);
                }
                else
                {
                    MessageBox.Show(msg, SSConstLanguage.LanguageData.CmnMessageCaption, btn, icon);
                }
            }
            catch (System.IO.IOException) {}
            catch (Exception ex)
            {
                // Failures other than IOException are only logged with class and method name, so a
                // failing error display never raises a second exception to the caller.
                WriteLog("Exception::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
        }

        /// <summary>
        /// エラー例外用メッセージダイアログを表示します
        /// </summary>
        /// <param name="strClassName">クラス名</param>
        /// <param name="strMethodName">メソッド名</param>
        /// <param name="ex">例外</param>
        public static void MessageError(string strClassName, string strMethodName, Exception ex)
        {
            try
            {
                // The full exception text, including its stack trace, goes to the log under the
                // caller-supplied class and method names; the user sees only ex.Message.
                WriteLog("Exception::" + strClassName + "::" + strMethodName + "::" + ex);
                // The single-argument overload logs ex.Message a second time and handles any open
                // progress dialog before showing the box.
                MessageError(ex.Message);
            }
            catch (System.IO.IOException) { }
            catch
            {
                // Only IOException is swallowed here; anything else propagates to the caller
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// リトライ有り用メッセージダイアログを表示します
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static DialogResult MessageRetry(string msg)
        {
            // DialogResult.None is what the caller receives if showing the box fails before the
            // user chooses.
            DialogResult dialogResult = DialogResult.None;
            Form frmWinForm = Form.ActiveForm;
            // RetryCancel lets the caller repeat an operation on DialogResult.Retry and stop on
            // DialogResult.Cancel.
            MessageBoxButtons btn = MessageBoxButtons.RetryCancel;
            MessageBoxIcon icon = MessageBoxIcon.Error;
            try
            {
                // The same handling of an open progress dialog as in MessageError, so the two
                // never appear together.
                if (g_MsgForm != null)
                {
                    if (g_MsgForm.InvokeRequired)
                    {
                        if (frmWinForm != null)
                        {
                            frmWinForm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), g_MsgFormThread);
                        }
                    }
                    else
                    {
                        CheckMsgDisp();
                    }
                }
                if (frmWinForm != null)
                {
                    // The result is kept so it can be logged below and returned to the caller.
                    dialogResult = MessageBox.Show(frmWinForm, msg, SSConstLanguage.LanguageData.CmnMessageCaption, btn, icon);
                }
                else
                {
                    dialogResult = MessageBox.Show(msg, SSConstLanguage.LanguageData.CmnMessageCaption, btn, icon);
                }

                // Carriage returns and line feeds are removed so the message and the chosen button
                // fit on one log line; for example "Disk full\r\nRetry?" is logged as
                // "Message::Disk fullRetry?::result::Retry".
                msg = msg.Replace("\r", string.Empty);
                msg = msg.Replace("\n", string.Empty);
                // Unlike MessageError, logging happens after the box closes, so the user's choice
                // is recorded with the message.
                WriteLog("Message::" + msg + "::result::" + dialogResult);
            }
            catch (System.IO.IOException) { return dialogResult; }
            catch (Exception ex)
            {
                // After logging, whatever result was already obtained (None if the box never
                // returned) is still returned.
                WriteLog("Exception::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            return dialogResult;
        }

        /// <summary>
        /// 警告用メッセージダイアログを表示します
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static void MessageWarning(string msg)
        {
            // The active form is captured before the progress dialog is ended, so it still names
            // the form that was active on entry.
            Form frmWinForm = Form.ActiveForm; 
            MessageBoxButtons btn = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Warning;
            try
            {
                //Combo選択内容ログ追記対応------------------------------------------------------S
                WriteLog("MessageWarning::" + msg);
                //Combo選択内容ログ追記対応------------------------------------------------------E

                if (g_MsgForm != null)
                {
                    // Same cross-thread handling of an open progress dialog as in the other
                    // message methods.
                    if (g_MsgForm.InvokeRequired)
                    {
                        if (frmWinForm !=null)
                        {
                            frmWinForm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), g_MsgFormThread);
                        }
                    }
                    else
                    {
                        CheckMsgDisp();
                    }
                }
                // This 100 ms pause runs on the calling thread; when that is the UI thread, no
                // window messages are processed during it.
                System.Threading.Thread.Sleep(100);
                if (frmWinForm != null)
                {
                    // MessageBoxDefaultButton.Button1 makes OK the default, so Enter dismisses the
                    // warning.
                    MessageBox.Show(frmWinForm, msg, SSConstLanguage.LanguageData.CmnMessageCaption, btn, icon, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show(msg, SSConstLanguage.LanguageData.CmnMessageCaption, btn, icon, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception)
            {
                // If anything above throws while an active form exists, the warning is shown once
                // more without an owner, and a failure of that attempt propagates; with no active
                // form the original exception is rethrown, unlike MessageError, which swallows it.
                if(frmWinForm!=null) MessageBox.Show(msg, SSConstLanguage.LanguageData.CmnMessageCaption, btn, icon, MessageBoxDefaultButton.Button1);
                else throw;
            }
        }

        /// <summary>
        /// ダイアログ表示中にメッセージダイアログを表示をチェックします
        /// </summary>
        private static void CheckMsgDisp()
        {
            // Used only on the thread that owns g_MsgForm; cross-thread callers go through Invoke
            // instead.
            try
            {
                ThreadDialogEnd(g_MsgFormThread);
            }
            catch (Exception ex)
            {
                // The failure is logged and then rethrown, so the calling method's own catch still
                // sees it.
                WriteLog("Exception::" + nameof(SSCommon) + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }


        /// <summary>
        /// ダイアログ表示を生成します(文字サイズ12用)
        /// </summary>
        /// <param name="frm">親フォーム</param>
        /// <param name="strTitle">メッセージダイアログのタイトル</param>
        /// <param name="strMsg">メッセージダイアログの内容</param>
        /// <returns>メッセージダイアログ</returns>
        public static Form CreateShowDialog(Form frm, string strTitle, string strMsg)
        {
            Form result = null;

            try
            {
                bool err = false;

                if (g_MsgForm != null)
                {
                    // Here the Invoke goes through frm, the parent passed in, rather than the
                    // active form, so frm must be non-null whenever an existing dialog belongs to
                    // another thread.
                    if (g_MsgForm.InvokeRequired)
                    {
                        frm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), g_MsgFormThread);
                    }
                    else
                    {
                        CheckMsgDisp();
                    }
                }
                // A null or empty title or message is only logged; the dialog is still built with
                // whatever text was given.
                if (string.IsNullOrEmpty(strTitle))
                {
                    err = true;
                }
                if (string.IsNullOrEmpty(strMsg))
                {
                    err = true;
                }
                if (err)
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::strTitle:strMsg=["+ strTitle +":"+ strMsg +"] isNull");
                }

                // The dialog is created but not shown; the caller shows it and later closes it.
                result = new DialogDisplay();
                // ControlBox false removes the title-bar buttons, and fResult_FormClosing below
                // refuses any close until g_EndFormFlag is set.
                result.ControlBox = false;
                result.BackColor = System.Drawing.Color.White;
                result.Text = strTitle;
                // 260x100 is only the starting outer size; the steps below enlarge it when the
                // label needs more room.
                result.Size = new Size(260, 100);

                var lblMsg = new Label();
                // The label shows the text with "..." appended, while the timer Tag below keeps
                // strMsg without the suffix.
                lblMsg.Text = strMsg + "...";
                lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblMsg.Font = new Font(g_DefaultFont, 14, FontStyle.Bold);
                lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblMsg.ForeColor = Color.Red;
                // AutoSize makes the label's Width and Height follow the text once it is added,
                // and the sizing steps below rely on those values.
                lblMsg.AutoSize = true;
                // "lbl1" is the name ShowFormChg, ShowFormChgTimer and CountFormChg look up in
                // Controls, so the same name is used in every Create... method.
                lblMsg.Name = "lbl1";
                result.Controls.Add(lblMsg);


                // result.Width minus result.ClientSize.Width is the width of the border; a label
                // wider than the client area widens the form so the client width equals the label
                // width, otherwise the label is centred. Example: Width 260, ClientSize.Width 244,
                // label 120 wide gives Left = (260 - 120 - 16) / 2 = 62.
                if (result.ClientSize.Width < lblMsg.Width)
                {
                    result.Width = lblMsg.Width + (result.Width - result.ClientSize.Width);
                }
                else
                {
                    lblMsg.Left = (result.Width - lblMsg.Width - (result.Width - result.ClientSize.Width)) / 2;
                }
                // The same rule vertically; for example Height 100, ClientSize.Height 61 and a
                // label 22 high give Top = (100 - 22 - 39) / 2 = 19 with integer division.
                if (result.ClientSize.Height < lblMsg.Height)
                {
                    result.Height = lblMsg.Height + (result.Height - result.ClientSize.Height);
                }
                else
                {
                    lblMsg.Top = (result.Height - lblMsg.Height - (result.Height - result.ClientSize.Height)) / 2;
                }

                // Registering the dialog in g_MsgForm makes it the target of the Show... and
                // Count... update methods, and the dialog that later message or Create... calls
                // end through ThreadDialogEnd first.
                g_MsgForm = result;

                // Attaches the handler that cancels closes until g_EndFormFlag is set and stops
                // the text-change timer.
                result.FormClosing += new FormClosingEventHandler(fResult_FormClosing);
                //画面表記チェンジ
                m_iTimerCnt = 0;
                // A System.Windows.Forms.Timer raises Tick through the message loop of the thread
                // that creates it, so Chgtimer_Tick runs on this dialog's thread and can touch its
                // controls.
                g_MsgcchgTimer = new System.Windows.Forms.Timer();
                // The timer Tag carries the base text; ShowFormChg replaces it, ShowFormChgTimer
                // does not.
                g_MsgcchgTimer.Tag = strMsg;
                // iMsgChgWaitTime is in milliseconds; Timer.Interval throws
                // ArgumentOutOfRangeException for values below 1, which the catch below rethrows.
                g_MsgcchgTimer.Interval = MainDataList.SupportData.iMsgChgWaitTime;
                // Enabling before Tick is subscribed does not lose a tick, because ticks are only
                // delivered once this thread processes messages again.
                g_MsgcchgTimer.Enabled = true;//タイマーの発動開始
                g_MsgcchgTimer.Tick += new EventHandler(Chgtimer_Tick);//タイマー処理を記載

            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// メッセージダイアログの表記を変更
        /// </summary>
        /// <param name="strChgMsg">変更用のメッセジー</param>
        public static void ShowFormChg(string strChgMsg)
        {
            try
            {
                // Does nothing when no dialog is registered in g_MsgForm; there is no Invoke, so
                // the call must come from the thread that owns the dialog.
                if (g_MsgForm !=null)
                {
                    // The string indexer of Controls matches by Name and returns null when no
                    // control is called "lbl1".
                    System.Windows.Forms.Control lbl = g_MsgForm.Controls["lbl1"];

                    if (lbl != null)
                    {
                        //元のメッセージをタグに再格納
                        if (g_MsgcchgTimer != null)
                        {
                            // Storing the new text in the timer Tag as well means later ticks
                            // build on it rather than on the text the dialog was created with.
                            g_MsgcchgTimer.Tag = strChgMsg;
                        }
                        //変更用のメッセージを表記
                        lbl.Text = strChgMsg;
                        // Recentres using the label's new width; for example a client width of 244
                        // and a label 150 wide give Left = 47.
                        lbl.Left = (g_MsgForm.ClientSize.Width - lbl.Width) / 2;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// メッセージダイアログの表記を変更(タイマー)
        /// </summary>
        /// <param name="strChgMsg">変更用のメッセジー</param>
        public static void ShowFormChgTimer(string strChgMsg)
        {
            try
            {
                // Same lookup as ShowFormChg, but only the visible text changes; the timer Tag
                // keeps its current base text.
                if (g_MsgForm != null)
                {
                    System.Windows.Forms.Control lbl = g_MsgForm.Controls["lbl1"];

                    if (lbl != null)
                    {
                        //変更用のメッセージを表記
                        lbl.Text = strChgMsg;
                        // Recentres the label after the text change, exactly as ShowFormChg does.
                        lbl.Left = (g_MsgForm.ClientSize.Width - lbl.Width) / 2;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// メッセージダイアログの閉じる
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">閉じるする</param>
        private static void fResult_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //正常終了フラグがfalseの時はキャンセルする
                if (g_EndFormFlag == false)
                {
                    // While g_EndFormFlag is false every close attempt is cancelled, so code that
                    // closes the dialog must set the flag to true first.
                    e.Cancel = true;
                }
                else
                {
                    // The flag is consumed by this close, so the next dialog again refuses closes
                    // until the flag is set anew.
                    g_EndFormFlag = false;
                }
                // Returning from inside try still runs the finally block below.
                return;
            }
            catch
            {
                throw;
            }
            finally
            {
                // The timer is stopped, disposed and cleared on every close attempt, cancelled
                // ones included, so a refused close leaves the dialog open with its text no longer
                // changed by the timer.
                if (g_MsgcchgTimer != null)
                {
                    g_MsgcchgTimer.Stop();
                    g_MsgcchgTimer.Dispose();
                    g_MsgcchgTimer = null;
                }
            }
        }

        /// <summary>
        /// キャンセル用のダイアログ表示を生成します
        /// </summary>
        /// <param name="frm">親フォーム</param>
        /// <param name="strTitle">メッセージダイアログのタイトル</param>
        /// <param name="strMsg">メッセージダイアログの内容：上の文章</param>
        /// <param name="strMsg2">メッセージダイアログの内容：下の文章</param>
        /// <param name="strChgMsg">経過状態を表すメッセージダイアログの内容</param>
        /// <returns>メッセージダイアログ</returns>
        public static Form CreateCancelMsgCntDialog(Form frm, string strTitle, string strMsg, string strMsg2, string strChgMsg)
        {
            Form result = null;

            try
            {
                if (g_MsgForm != null)
                {
                    if (g_MsgForm.InvokeRequired)
                    {
                        // As in CreateShowDialog, the cross-thread case goes through frm, which
                        // must then be non-null.
                        frm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), g_MsgFormThread);
                    }
                    else
                    {
                        CheckMsgDisp();
                    }
                }


                // Unlike CreateShowDialog, this dialog keeps a fixed 300x200 outer size and is not
                // stored in g_MsgForm here.
                result = new DialogDisplay();
                result.ControlBox = false;
                result.BackColor = System.Drawing.Color.White;
                result.Text = strTitle;
                result.Size = new Size(300, 200);

                Label lblMsg = new Label();
                lblMsg.Text = strMsg;
                // AutoSize false with a fixed 300x50 size keeps lbl1 at a constant width, so long
                // text wraps inside it under TopCenter alignment.
                lblMsg.AutoSize = false;
                lblMsg.Size = new System.Drawing.Size(300, 50);
                lblMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                lblMsg.Font = new Font(g_DefaultFont, 14, FontStyle.Bold);
                lblMsg.ForeColor = Color.Red;
                lblMsg.Name = "lbl1";
                result.Controls.Add(lblMsg);

                // The button's "btn1" name is what fResult_WorkFormClosing searches for.
                Button btnClose = new Button();
                btnClose.Text = SSConstLanguage.LanguageData.DlgCommonBtnCancel;
                btnClose.AutoSize = true;
                btnClose.Font = new Font(g_DefaultFont, 9);
                btnClose.Name = "btn1";
                // With UseVisualStyleBackColor true and visual styles enabled, the button uses the
                // visual-style background instead of the Gray BackColor.
                btnClose.BackColor = Color.Gray;
                btnClose.UseVisualStyleBackColor = true;
                result.Controls.Add(btnClose);

                Label lblChg = new Label();
                lblChg.Text = strMsg2;
                lblChg.Font = new Font(g_DefaultFont, 10);
                lblChg.ForeColor = Color.Black;
                lblChg.AutoSize = true;
                // "lbl11" holds the second fixed line; none of the update methods here touch it.
                lblChg.Name = "lbl11";
                result.Controls.Add(lblChg);

                Label lblChg2 = new Label();
                lblChg2.Text = strChgMsg;
                lblChg2.Font = new Font(g_DefaultFont, 10);
                lblChg2.ForeColor = Color.Black;
                lblChg2.AutoSize = true;
                // "lbl2" is the progress text that CountFormChg and CountMsgChg replace.
                lblChg2.Name = "lbl2";
                result.Controls.Add(lblChg2);

                // The layout splits the free client height into quarters, placing lbl1, btn1,
                // lbl11 and lbl2 from top to bottom. Example with a 284x161 client area: lbl1 Left
                // = (284 - 300) / 2 = -8 and Top = (161 - 50) / 4 - 6 = 21.
                lblMsg.Left = (result.ClientSize.Width - lblMsg.Width) / 2;
                lblMsg.Top = (result.ClientSize.Height - lblMsg.Height) / 4 - 6;
                btnClose.Left = (result.ClientSize.Width - btnClose.Width) / 2;
                // Continuing the example with a button 23 high: Top = 161 - ((161 - 23) / 4 * 3) +
                // 12 = 161 - 102 + 12 = 71.
                btnClose.Top = result.ClientSize.Height - ((result.ClientSize.Height - btnClose.Height) / 4 * 3) + 12;
                lblChg.Left = (result.ClientSize.Width - lblChg.Width) / 2;
                // With a label 15 high: Top = 161 - ((161 - 15) / 4 * 2) + 12 = 101; the lbl2 line
                // below gives 161 - 36 = 125.
                lblChg.Top = result.ClientSize.Height - ((result.ClientSize.Height - lblChg.Height) / 4 * 2) + 12;
                lblChg2.Left = (result.ClientSize.Width - lblChg2.Width) / 2;
                lblChg2.Top = result.ClientSize.Height - ((result.ClientSize.Height - lblChg2.Height) / 4);

                // The cancel flag is cleared before the button is wired, so a click on an earlier
                // dialog does not carry over to this one.
                g_isProcessCancel = false;
                btnClose.Click += new EventHandler(btn1_Click);
                // fResult_WorkFormClosing never cancels the close, so this dialog can be closed at
                // any time; no text-change timer is created for it.
                result.FormClosing += new FormClosingEventHandler(fResult_WorkFormClosing);
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// カウント用ダイアログ経過させます
        /// </summary>
        /// <param name="strRate">メッセージダイアログの内容：下の文章</param>
        public static void CountFormChg(string strRate)
        {
            try
            {
                if (g_MsgForm != null)
                {
                    System.Windows.Forms.Control lbl = g_MsgForm.Controls["lbl1"];
                    System.Windows.Forms.Control lbl2 = g_MsgForm.Controls["lbl2"];

                    if (lbl != null)
                    {
                        // With a non-empty progress text, lbl1 moves up to a third of the free
                        // height less 2, leaving room for lbl2; with null or empty text it is
                        // centred. Example: client height 161 and lbl1 50 high give 35 or 55.
                        if (!string.IsNullOrEmpty(strRate))
                        {
                            lbl.Top = ((g_MsgForm.ClientSize.Height - lbl.Height) / 3) - 2;
                        }
                        else
                        {
                            lbl.Top = (g_MsgForm.ClientSize.Height - lbl.Height) / 2;
                        }
                    }
                    if (lbl2 != null)
                    {
                        // lbl2 takes the text even when it is empty and is recentred from its new
                        // width.
                        lbl2.Text = strRate;
                        lbl2.Left = (g_MsgForm.ClientSize.Width - lbl2.Width) / 2;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// カウント用ダイアログメッセージ経過させます
        /// </summary>
        /// <param name="strRate">メッセージダイアログの内容</param>
        public static void CountMsgChg(string strRate)
        {
            try
            {
                if (g_MsgForm != null)
                {
                    // Only the text of lbl2 changes; with no recentring, a longer string grows
                    // rightwards from the label's current Left.
                    Control lbl = g_MsgForm.Controls["lbl2"];

                    if (lbl != null)
                    {
                        lbl.Text = strRate;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// キャンセル用ボタンの付きのカウント用ダイアログの表示の生成します
        /// </summary>
        /// <param name="frm">親フォーム</param>
        /// <param name="strTitle">メッセージダイアログのタイトル</param>
        /// <param name="strMsg">メッセージダイアログの内容：上の文章</param>
        /// <param name="strChgMsg">経過状態を表すメッセージダイアログの内容</param>
        /// <returns>メッセージダイアログ</returns>
        public static Form CreateCancelCountDialog(Form frm, string strTitle, string strMsg, string strChgMsg)
        {
            Form result = null;

            try
            {
                if (g_MsgForm != null)
                {
                    if (g_MsgForm.InvokeRequired)
                    {
                        frm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), g_MsgFormThread);
                    }
                    else
                    {
                        CheckMsgDisp();
                    }
                }


                result = new DialogDisplay();
                result.ControlBox = false;
                result.BackColor = System.Drawing.Color.White;
                result.Text = strTitle;
                // A fixed 300x170 outer size, with no resizing to fit the text.
                result.Size = new Size(300, 170);

                Label lblMsg = new Label();
                // As in CreateShowDialog, "..." is appended on screen while the timer Tag below
                // keeps strMsg without it.
                lblMsg.Text = strMsg + "...";
                lblMsg.AutoSize = false;
                // The fixed 300x42 label wraps long text inside the dialog width.
                lblMsg.Size = new System.Drawing.Size(300, 42);
                lblMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                lblMsg.Font = new Font(g_DefaultFont, 14, FontStyle.Bold);
                lblMsg.ForeColor = Color.Red;
                lblMsg.Name = "lbl1";
                result.Controls.Add(lblMsg);

                Button btnClose = new Button();
                btnClose.Text = SSConstLanguage.LanguageData.DlgCommonBtnCancel;
                btnClose.AutoSize = true;
                btnClose.Font = new Font(g_DefaultFont, 9);
                btnClose.Name = "btn1";
                btnClose.BackColor = Color.Gray;
                btnClose.UseVisualStyleBackColor = true;
                result.Controls.Add(btnClose);

                Label lblChg = new Label();
                lblChg.Text = strChgMsg;
                lblChg.Font = new Font(g_DefaultFont, 10);
                lblChg.ForeColor = Color.Black;
                lblChg.AutoSize = true;
                lblChg.Name = "lbl2";
                result.Controls.Add(lblChg);

                // lbl1 sits at a third of the free height less 6; with a client height of 131 and
                // a label 42 high, Top = (131 - 42) / 3 - 6 = 23.
                lblMsg.Left = (result.ClientSize.Width - lblMsg.Width) / 2;
                lblMsg.Top = (result.ClientSize.Height - lblMsg.Height) / 3 - 6;
                btnClose.Left = (result.ClientSize.Width - btnClose.Width) / 2;
                // The button goes to two thirds of the free height: (131 - 23) / 3 * 2 = 72 for a
                // button 23 high.
                btnClose.Top = (result.ClientSize.Height - btnClose.Height) / 3 * 2;
                lblChg.Left = (result.ClientSize.Width - lblChg.Width) / 2;
                // lbl2 goes below the button by half of the button's Top minus its own height;
                // with a label 15 high, Top = 72 + (72 - 15) / 2 = 100.
                lblChg.Top = btnClose.Top + ((btnClose.Top - lblChg.Height) / 2);

                // Clears the flag that btn1_Click sets, so each new dialog starts uncancelled.
                g_isProcessCancel = false;
                btnClose.Click += new EventHandler(btn1_Click);
                // Closing this dialog is never refused, and the closing handler stops the timer
                // created below.
                result.FormClosing += new FormClosingEventHandler(fResult_WorkFormClosing);
                //画面表記チェンジ
                m_iTimerCnt = 0;
                // Same timer setup as CreateShowDialog, including the Interval rule and the base
                // text kept in Tag.
                g_MsgcchgTimer = new System.Windows.Forms.Timer();
                g_MsgcchgTimer.Tag = strMsg;
                g_MsgcchgTimer.Interval = MainDataList.SupportData.iMsgChgWaitTime;
                g_MsgcchgTimer.Enabled = true;//タイマーの発動開始
                g_MsgcchgTimer.Tick += new EventHandler(Chgtimer_Tick);//タイマー処理を記載

            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// キャンセル用ボタンのないカウント用ダイアログを生成します
        /// </summary>
        /// <param name="frm">親フォーム</param>
        /// <param name="strTitle">メッセージダイアログのタイトル</param>
        /// <param name="strMsg">メッセージダイアログの内容：上の文章</param>
        /// <param name="strChgMsg">経過状態を表すメッセージダイアログの内容</param>
        /// <returns>メッセージダイアログ</returns>
        public static Form CreateCountDialog(Form frm, string strTitle, string strMsg, string strChgMsg)
        {
            Form result = null;

            try
            {
                if (g_MsgForm != null)
                {
                    if (g_MsgForm.InvokeRequired)
                    {
                        frm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), g_MsgFormThread);
                    }
                    else
                    {
                        CheckMsgDisp();
                    }
                }


                result = new DialogDisplay();
                result.ControlBox = false;
                result.BackColor = System.Drawing.Color.White;
                result.Text = strTitle;
                // No cancel button and no timer; lbl1 has a fixed 280x50 size.
                result.Size = new Size(300, 120);

                Label lblMsg = new Label();
                lblMsg.Text = strMsg;
                lblMsg.AutoSize = false;
                lblMsg.Size = new System.Drawing.Size(280, 50);
                lblMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                lblMsg.Font = new Font(g_DefaultFont, 14, FontStyle.Bold);
                lblMsg.ForeColor = Color.Red;
                lblMsg.Name = "lbl1";
                result.Controls.Add(lblMsg);

                Label lblChg = new Label();
                lblChg.Text = strChgMsg;
                lblChg.Font = new Font(g_DefaultFont, 10);
                lblChg.ForeColor = Color.Black;
                lblChg.AutoSize = true;
                lblChg.Name = "lbl2";
                result.Controls.Add(lblChg);

                lblMsg.Left = (result.ClientSize.Width - lblMsg.Width) / 2;
                // Example with a client height of 81 and lbl2 15 high: with progress text, lbl1
                // Top = (81 - 50) / 3 = 10, Bottom = 60, so lbl2 Top = 60 + (81 - 60 - 15) / 2 =
                // 63.
                if (!string.IsNullOrEmpty(strChgMsg))
                {
                    lblMsg.Top = (result.ClientSize.Height - lblMsg.Height) / 3;
                    lblChg.Top = lblMsg.Bottom + ((result.ClientSize.Height - lblMsg.Bottom - lblChg.Height)/2);
                }
                else
                {
                    // Without progress text lbl1 is 10 below centre at 25, Bottom = 75, and lbl2
                    // Top = 75 + (-9 / 2) - 10 = 61, since integer division truncates -4.5 to -4.
                    lblMsg.Top = (result.ClientSize.Height - lblMsg.Height) / 2 + 10;
                    lblChg.Top = lblMsg.Bottom + ((result.ClientSize.Height - lblMsg.Bottom - lblChg.Height) / 2) - 10;
                }
                lblChg.Left = (result.ClientSize.Width - lblChg.Width) / 2;
                // Uses the handler that refuses closes until g_EndFormFlag is set, unlike the two
                // dialogs that have a cancel button.
                result.FormClosing += new FormClosingEventHandler(fResult_FormClosing);

            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// イベントのキャンセルになるボタン処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパレメーター</param>
        public static void btn1_Click(object sender, EventArgs e)
        {
            // The click only sets g_isProcessCancel and disables the button against repeated
            // clicks; it does not close the dialog, and a sender that is not a Button raises
            // InvalidCastException, which is rethrown.
            try
            {
                //ボタンクリック時はプロセスのキャンセルのフラグを有効にする
                g_isProcessCancel = true;
                ((Button)sender).Enabled = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 作業中に不正のフォームを閉じるへの対応
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">閉じるの状態のイベントパレメーター</param>
        public static void fResult_WorkFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // This handler never sets e.Cancel, so every close goes ahead; it only disables
                // btn1 when the close comes without g_EndFormFlag and before any cancel click.
                if (g_EndFormFlag == false)
                {
                    if (g_isProcessCancel == false)
                    {
                        // Only the form's direct child controls are searched, matching on Name.
                        foreach (Control item in ((Form)sender).Controls)
                        {
                            if (item.Name.Equals("btn1"))
                            {
                                item.Enabled = false;
                            }
                        }
                    }
                }
                else
                {
                    // Consumes g_EndFormFlag exactly as fResult_FormClosing does.
                    g_EndFormFlag = false;
                }
                return;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Every close of a cancel dialog stops and disposes whichever timer is currently
                // held in g_MsgcchgTimer.
                if (g_MsgcchgTimer != null)
                {
                    g_MsgcchgTimer.Stop();
                    g_MsgcchgTimer.Dispose();
                    g_MsgcchgTimer = null;
                }
            }
        }

        /// <summary>
        /// From SupportSoft情報 設定有り (全更新時)
        /// </summary>
        /// <remarks>
        ///親端末のDB作成、子端末のDB作成時に呼び出している<br/>
        /// SSCommon.SetfromsupportsoftAllFlag TDataList<br/>
        /// </remarks>
        ///<param name="TDataList">端末情報</param>
        public static void SetFromSupportSoftAllFlag(ref TerminalDataList TDataList)
        {
            // The nine *_SET_FROM_SUPPORTSOFT keys below are each written as "1" in turn; if one
            // write throws, the keys before it stay written and the rest are skipped.
            try
            {
                //From SupportSoft情報 (全設定を設定)
                TDataListWrite(ref TDataList, "NE_SET_FROM_SUPPORTSOFT", "1");
                TDataListWrite(ref TDataList, "SI_SET_FROM_SUPPORTSOFT", "1");
                TDataListWrite(ref TDataList, "CU_SET_FROM_SUPPORTSOFT", "1");
                TDataListWrite(ref TDataList, "CA_SET_FROM_SUPPORTSOFT", "1");
                TDataListWrite(ref TDataList, "PA_SET_FROM_SUPPORTSOFT", "1");
                TDataListWrite(ref TDataList, "FU_SET_FROM_SUPPORTSOFT", "1");
                TDataListWrite(ref TDataList, "TS_SET_FROM_SUPPORTSOFT", "1");
                TDataListWrite(ref TDataList, "DS_SET_FROM_SUPPORTSOFT", "1");
                TDataListWrite(ref TDataList, "ME_SET_FROM_SUPPORTSOFT", "1");
            }
            catch (Exception)
            {
                // Rethrown unchanged so the caller sees where the write failed.
                throw;
            }
        }

        /// <summary>
        /// From SupportSoft情報 設定有り (BI・全更新時)
        /// </summary>
        /// <remarks>
        ///親端末のDB作成、子端末のDB作成時に呼び出している<br/>
        /// SSCommon.SetfromsupportsoftAllFlag TBDataList<br/>
        /// </remarks>
        ///<param name="TBDataList">端末情報</param>
        //>>>v11.0 追加
        public static void SetFromSupportSoftBIFlag(ref TerminalBaseDataList TBDataList)
        {
            // Only the BI key is set here, on the TerminalBaseDataList rather than the
            // TerminalDataList.
            try
            {
                //From SupportSoft情報 (設定を設定 BI：通信設定)
                TBDataListWrite(ref TBDataList, "BI_SET_FROM_SUPPORTSOFT", "1");

            }
            catch (Exception)
            {
                throw;
            }
        }
        //<<<v11.0 追加

        /// <summary>
        /// 解錠設定書き込み用ファイルへ追記する
        /// </summary>
        /// <param name="strSysPath">子端末のDBフォルダのパス</param>
        /// <param name="strUnlockKey">Unlcokキー情報</param>
        /// <param name="TBDataList">端末情報</param>
        public static void UnlockSetEditWrite(string strSysPath, string strUnlockKey, TerminalBaseDataList TBDataList)
        {
            try
            {
                // The record is the node number, "2" and the key joined by "&&&"; for example node
                // "12" with key "abcd" gives "12&&&2&&&abcd".
                string strWriteData = string.Empty;

                //子端末の端末情報を取得
                strWriteData = TBDataListRead(TBDataList, "BI_NODE_NO");

                // The fixed "2" field sits between the node number and the key.
                strWriteData += "&&&";
                strWriteData += "2";
                strWriteData += "&&&" + strUnlockKey;

                // The record is passed to Logger.Instance.log together with
                // Setting\AutoUnlockSet.work under strSysPath, joined with backslashes.
                Logger.Instance.log(strSysPath + "\\Setting\\AutoUnlockSet.work", strWriteData);
                strWriteData = string.Empty;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 内線通話設定データを編集する
        /// </summary>
        /// <param name="SqlConn">SQLConnection</param>
        /// <param name="strTermNo">親端末の端末ID</param>
        /// <param name="TBDataList">端末情報</param>
        /// <param name="aryInsertSQL">SQL文を格納する配列</param>
        /// <param name="dicsUnlockKeys">Unlcokキーの格納DIC</param>
        public static void InterphoneDataEdit(System.Data.SQLite.SQLiteConnection SqlConn, string strTermNo, TerminalBaseDataList TBDataList, ref List<string> aryInsertSQL, Dictionary<string, string> dicsUnlockKeys)
        {
            try
            {
                string strDevType = string.Empty;
                string strSlaveFileName = string.Empty;
                string strWirteData = string.Empty;
                int iMaxSlave = 0;
                bool isIXMode = false;

                //親機の機種種類を取得
                strDevType = TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                //内線通話機でなければ返却
                if (!Device.IsInterphone(MainDataList.DeviceTypes[strDevType].KeyName))
                {
                    // A parent whose device type is not an interphone gets no rows, and
                    // aryInsertSQL is left as it was.
                    return;
                }

                ///////////////////////////////
                // IXモード有りリリースならば
                if (ChkReleaseType(TBDataList) == "IX")
                {
                    //IXモード
                    isIXMode = true;
                    // An IX release caps the slaves at 500 and needs no ring-tone patterns.
                    iMaxSlave = 500;
                }
                ///////////////////////////////
                // IPリリースならば
                else
                {
                    //音色         普通   普通   普通   ドア ドア ドア
                    strWirteData = "1&&&&&&";
                    // The door pattern sets 2 in the last three tone slots; strSlaveFileName below
                    // sets 0 there and serves IX-SOFT and IX-SPMIC slaves.
                    strWirteData += "1&&&&&&";
                    strWirteData += "1&&&&&&";
                    strWirteData += "2&&&&&&";
                    strWirteData += "2&&&&&&";
                    strWirteData += "2&&&";

                    //音色         普通   普通   普通   鈴1↑ 鈴1↓ 鈴1G
                    strSlaveFileName = "1&&&&&&";
                    strSlaveFileName += "1&&&&&&";
                    strSlaveFileName += "1&&&&&&";
                    strSlaveFileName += "0&&&&&&";
                    strSlaveFileName += "0&&&&&&";
                    strSlaveFileName += "0&&&";

                    //親子機の拡張モード
                    if (IsExtendMode(TBDataList))
                    {
                        //拡張モード
                        iMaxSlave = 9999;
                    }
                    ///////////////////////////////
                    //基本モード
                    else
                    {
                        // Basic mode keeps the 500 cap; extended mode above raises it to 9999.
                        iMaxSlave = 500;
                    }
                }

                string strTableName = string.Empty;
                string strSlaveDevType = string.Empty;
                string strWork = string.Empty;
                // Rows for the parent are built on strTabPath, and each slave's own DBGetTable
                // value is put in the data part of its rows.
                string strTabPath = DBGetTable(SqlConn, strTermNo);
                string strTabSlavePath = string.Empty;
                // The keys are copied to an array before the loop, so the loop walks a fixed list;
                // when more terminals exist than iMaxSlave, the terminals included are the first
                // ones in this key order.
                string[] ALLKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                // Counts slaves that received rows; its final value chooses the closing rows after
                // the loop.
                int iSettingSlaveCnt = 0;
                // Set in IP mode once any slave other than IXW-MA gets a ring-tone row.
                bool isSound = false;
                // Set once any slave other than IX-SPMIC and IXW-MA gets an unlock row. Example in
                // IP mode with IXW-MA, IX-SPMIC and a door slave: count 3, both flags true, so no
                // closing rows are added.
                bool isIPOK = false;
                TerminalBaseDataList stTBDataList = null;

                // IX and IP modes write their address books to different tables, and every
                // address-book row below uses the name chosen here.
                if (isIXMode)
                {
                    // IXモードのアドレス帳
                    strTableName = "SI_ADDRESS_BOOK";
                }
                else
                {
                    // IPモードのアドレス帳
                    strTableName = "SI_ADDRESS_BOOK_VER3";
                }

                //子端末の内線設定
                for (int intKeys = 0; intKeys < ALLKeys.Length; intKeys++)
                {
                    //基本設定を除かなければ
                    if (strTermNo != ALLKeys[intKeys])
                    {
                        //最大台数を超えていなければ
                        if (iSettingSlaveCnt < iMaxSlave)
                        {
                            //子端末情報を取得
                            stTBDataList = MainDataList.TerminalBaseList[ALLKeys[intKeys]];

                            // The slave's device type name decides which rows it gets; missing
                            // entries in TerminalData or DeviceTypes throw and are rethrown.
                            strSlaveDevType = MainDataList.DeviceTypes[stTBDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                            //子端末のDBフォルダのパスを取得
                            strTabSlavePath = DBGetTable(SqlConn, ALLKeys[intKeys]);

                            //IXモード
                            if (isIXMode)
                            {
                                //子端末が対応
                                if ("IXW-MA" != strSlaveDevType)
                                {
                                    // In IX mode an IXW-MA slave gets no rows and is not counted;
                                    // every other slave gets an address-book row and two call-tone
                                    // rows.
                                    aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, strTabSlavePath + "&&&"));

                                    //Ver1
                                    aryInsertSQL.Add(CreateFileFormatLine(strTabPath, "CA_CALL_TONE", strTabSlavePath + "&&&" + g_SoundNameJPN["1"]));
                                    //Ver2
                                    aryInsertSQL.Add(CreateFileFormatLine(strTabPath, "CA_CALL_TONE_VER2", strTabSlavePath + "&&&1"));

                                    //マイク付き内線通話機以外
                                    if ("IX-SPMIC" != strSlaveDevType)
                                    {
                                        //IP-SOFT
                                        if ("IX-SOFT" == strSlaveDevType)
                                        {
                                            // IX-SOFT gets an unlock row with an empty key.
                                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, "FU_IP_UNLOCK_SET", strTabSlavePath + "&&&2&&&"));
                                        }
                                        //ドア
                                        else
                                        {
                                            //Ver1
                                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, "FU_CONTACT_CALL_SOUND", strTabSlavePath + "&&&" + g_SoundNameJPN["2"]));

                                            //Ver2
                                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, "FU_CONTACT_CALL_SOUND_VER2", strTabSlavePath + "&&&2"));

                                            //解錠番号を取得
                                            strWork = dicsUnlockKeys[ALLKeys[intKeys]];
                                            //解錠番号を4文字で切り出す
                                            strWork = StringCut(4, strWork);

                                            // Door slaves need an entry in dicsUnlockKeys;
                                            // Dictionary's indexer throws KeyNotFoundException for
                                            // a missing key.
                                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, "FU_IP_UNLOCK_SET", strTabSlavePath + "&&&2&&&" + strWork));
                                        }

                                        //解錠設定あり
                                        isIPOK = true;
                                    }

                                    // Only IX-mode slaves that received rows count toward the cap.
                                    iSettingSlaveCnt++;
                                }
                            }
                            //IPモード
                            else
                            {
                                //SQL文を追加
                                aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, strTabSlavePath + "&&&&&&"));

                                //IP-MA系
                                if ("IXW-MA" == strSlaveDevType)
                                {
                                    // In IP mode an IXW-MA slave gets only its address-book row,
                                    // counts toward the cap and sets neither flag.
                                    iSettingSlaveCnt++;

                                    //ループ継続
                                    continue;
                                }
                                else
                                {
                                    //ここまで来たら機能パターンファイルあり
                                    isSound = true;

                                    //IPマイク
                                    if ("IX-SPMIC" == strSlaveDevType)
                                    {
                                        // IX-SPMIC gets the plain tone pattern but no unlock row,
                                        // so it sets isSound without isIPOK.
                                        aryInsertSQL.Add(CreateFileFormatLine(strTabPath, "CA_RING_TONE_KIND", strTabSlavePath + "&&&" + strSlaveFileName));
                                    }
                                    else
                                    {
                                        //IP-SOFT
                                        if ("IX-SOFT" == strSlaveDevType)
                                        {
                                            // IX-SOFT gets the plain tone pattern and an unlock
                                            // row with an empty key.
                                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, "CA_RING_TONE_KIND", strTabSlavePath + "&&&" + strSlaveFileName));

                                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, "FU_IP_UNLOCK_SET", strTabSlavePath + "&&&2&&&"));
                                        }
                                        //ドア
                                        else
                                        {
                                            // Door slaves get the door tone pattern.
                                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, "CA_RING_TONE_KIND", strTabSlavePath + "&&&" + strWirteData));

                                            //解錠番号を取得
                                            strWork = dicsUnlockKeys[ALLKeys[intKeys]];
                                            // Unlike IX mode, the unlock key from dicsUnlockKeys
                                            // is written without being cut to four characters.
                                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, "FU_IP_UNLOCK_SET", strTabSlavePath + "&&&2&&&" + strWork));
                                        }

                                        //解錠設定あり
                                        isIPOK = true;
                                    }

                                    // Counted once per slave, after all of its rows are added.
                                    iSettingSlaveCnt++;
                                }
                            }
                        }
                    }
                }

                //内線通話機設定するならば
                if (0 < iSettingSlaveCnt)
                {
                    //IXモード
                    if (isIXMode)
                    {
                        //解錠設定なしならば
                        if (!isIPOK)
                        {
                            // IX mode with slaves but no unlock row, which happens when every
                            // counted slave is IX-SPMIC, adds three rows whose data part names
                            // these columns.
                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "FU_CONTACT_CALL_SOUND"));
                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "FU_CONTACT_CALL_SOUND_VER2"));
                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "FU_IP_UNLOCK_SET"));
                        }
                    }
                    //IPモード
                    else
                    {
                        //音声なしならば
                        if (!isSound)
                        {
                            // IP mode where no slave got a tone row, which happens when every
                            // counted slave is IXW-MA, adds rows naming both the tone and unlock
                            // columns.
                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "CA_RING_TONE_KIND"));
                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "FU_IP_UNLOCK_SET"));
                        }
                        //音声有りで、IP設定なし
                        else if (!isIPOK)
                        {
                            // Tone rows exist but no unlock row, which happens when IX-SPMIC is
                            // the only other type counted, so only the unlock column is named.
                            aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "FU_IP_UNLOCK_SET"));
                        }
                    }
                }
                else
                {
                    //ここに来るということは、親機で呼び出し設定は空が確定。
                    aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, string.Empty));

                    //IXモードならば
                    if (isIXMode)
                    {
                        // Reached when no slave was counted, for example no other terminals or, in
                        // IX mode, only IXW-MA ones; IX mode names all four tone columns.
                        aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "CA_CALL_TONE"));
                        aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "CA_CALL_TONE_VER2"));
                        aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "FU_CONTACT_CALL_SOUND"));
                        aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "FU_CONTACT_CALL_SOUND_VER2"));
                    }
                    //IPモード
                    else
                    {
                        aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "CA_RING_TONE_KIND"));
                    }

                    // Both modes end the no-slave case with a row naming the unlock column.
                    aryInsertSQL.Add(CreateFileFormatLine(strTabPath, strTableName, "FU_IP_UNLOCK_SET"));
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

    }
}
