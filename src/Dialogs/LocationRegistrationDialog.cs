/*
 * Hosts the location registration screen as a child form inside a modal dialog and saves it when
 * the register button is pressed. The constructor embeds the screen in the panel and records the
 * global edit flag. The register handler opens its own database connection and asks the embedded
 * screen to check and save. It closes with OK only when that succeeds. Closing by any route puts
 * the global edit flag back to the value captured in the constructor. The before/after
 * dictionaries are read straight from the embedded screen, so callers read them after ShowDialog
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Displays;
using SupportTool.Forms;
using SupportTool.Sql;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 設置場所登録ダイアログ
    /// </summary>
    /// <remarks>
    /// 設置場所登録画面(LocationRegistration)をダイアログの中に表示し、登録ボタンでその場で保存する。
    /// </remarks>
    public partial class LocationRegistrationDialog : DialogDisplay
    {
        /// <summary>ダイアログ内の設置場所登録画面</summary>
        private LocationRegistration m_Location = new LocationRegistration();
        /// <summary>保存完了メッセージを出さない(呼出し元のダイアログが続けて編集する)</summary>
        private bool m_FromDialog;
        /// <summary>表示前の変更フラグ</summary>
        private bool m_EditFlag;

        /// <summary>
        /// 保存前の場所(行番号 → 場所)
        /// </summary>
        public Dictionary<int, string> LocationBefore
        {
            get { return m_Location.LocationBefore; }
        }

        /// <summary>
        /// 保存後の場所(行番号 → 場所)
        /// </summary>
        public Dictionary<int, string> LocationAfter
        {
            get { return m_Location.LocationAfter; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="blnFromDialog">ダイアログ(IP端末アドレス帳)から開くとき true。保存完了メッセージを出さない。</param>
        public LocationRegistrationDialog(bool blnFromDialog)
        {
            try
            {
                InitializeComponent();
                m_FromDialog = blnFromDialog;
                // Captured at construction, not when shown, so this is the value OnFormClosed
                // restores even if the flag changed between construction and display.
                m_EditFlag = SSCommon.g_EditFlag;
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.LocLblDisplayTitle + "]";
                this.btnOK.Text = LanguageData.DlgCommonBtnRegister;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;

                // A form must stop being top-level before it can be added to another control's
                // Controls collection; WinForms throws otherwise.
                m_Location.TopLevel = false;
                m_Location.Dock = DockStyle.Fill;
                this.pnlLocation.Controls.Add(m_Location);
                m_Location.Show();
                // ShowDialog's modal loop disables every open Form, this embedded one too: enable it once shown.
                this.Shown += (s, e) => m_Location.Enabled = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // After reporting, the exception is rethrown so the caller never receives a partly
                // built dialog.
                throw;
            }
        }

        /// <summary>
        /// 登録ボタン押下: 検査して保存し、閉じる
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SQLiteConnection SqlConn = null;
            try
            {
                string strMsg = string.Empty;
                SqlConn = SQLCommon.OpenDataBese(true);
                // On false the warning text written into strMsg is shown and the dialog stays open
                // with no DialogResult set; the finally block still closes the connection.
                if (!m_Location.IsSaveLocation(SqlConn, ref strMsg))
                {
                    SSCommon.MessageWarning(strMsg);
                    return;
                }
                if (!m_FromDialog)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompLocation);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // An exception is only reported; the dialog stays open so the user can retry or
                // cancel.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref SqlConn);
            }
        }

        /// <summary>
        /// 閉じるとき、画面内の編集で立った変更フラグを表示前に戻します。
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SSCommon.g_EditFlag = m_EditFlag;
            base.OnFormClosed(e);
        }
    }
}
