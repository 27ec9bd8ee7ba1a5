/*
 * Event handlers for a dialog that creates a new system: they filter keystrokes in the name and
 * numeric boxes, strip leading zeros when a numeric box loses focus, and switch the OK button
 * between Next and Finish. EndForm runs the completion: unless the global cancel flag is set, it
 * opens the database, loads the new system folder into the main form and records m_CloseMode, then
 * closes the dialog. The close runs NewSystemCreate_FormClosing, which reads m_CloseMode to decide
 * whether the user must confirm.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data.SQLite;
using System.Reflection;

using SupportTool.Commons;
using SupportTool.Sql;
using SupportTool.Forms;
using SupportTool.Displays;
using SupportTool.Controls;


namespace SupportTool.Dialogs
{
	public partial class NewSystemCreate : DialogDisplay
	{
		/// <summary>キャンセル時処理</summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>入力時処理</summary>
		private void txtSysName_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// A KeyPress carries one character, so it is tested alone; marking it handled
				// stops it reaching the box.
				string strKey = e.KeyChar.ToString();
				// These characters are blocked because the name is appended to a directory path in
				// EndForm.
				string strPtn = @"[/\\:;*?""<>|]";
				if (Regex.IsMatch(strKey, strPtn))
				{
					e.Handled = true;
					return;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>数値入力時処理</summary>
		private void txtUInt_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				string strKey = e.KeyChar.ToString();
				// On a one-character string this pattern matches only a single digit 0 to 9.
				string strPtn = @"^[0-9]+$";
				// Backspace is let through so typed digits can still be deleted.
				if (e.KeyChar != 0x08) // Backspaceキー
				{
					if (!Regex.IsMatch(strKey, strPtn))
					{
						e.Handled = true;
						return;
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>数値入力時処理(0除去)</summary>
		private void txtUInt_LostFocus(object sender, EventArgs e)
		{
			try
			{
				TextBox lbl = sender as TextBox;
				if (lbl == null)
				{
					return;
				}
				string strData = lbl.Text;
				// A lone "0" is kept, since the length must be at least 2.
				if (2 <= strData.Length && '0' == strData[0])
				{
					// The text goes through an integer parse and back, so "007" should come back
					// as "7".
					lbl.Text = SSCommon.TryParseString(SSCommon.TryParseInt32(strData));
					return;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>拡張情報使用時処理</summary>
		private void chkExtend_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Limits each of these boxes to four characters.
				txtIxda.MaxLength = 4;
				txtIxba.MaxLength = 4;
				txtIxmv.MaxLength = 4;
				txtIxmv7.MaxLength = 4;
				txtIxrs.MaxLength = 4;
				txtIxwma.MaxLength = 4;
				txtIxspmic.MaxLength = 4;
				txtIxdv.MaxLength = 4;
				txtIxss.MaxLength = 4;
				txtIxea.MaxLength = 4;
				txtIxdvm.MaxLength = 4;
				txtIxfa.MaxLength = 4;
				txtIxss2g.MaxLength = 4;
				txtIxsoft.MaxLength = 4;
				txtIxdbt.MaxLength = 4;
				txtIxbbt.MaxLength = 4;
				txtIxmv7t.MaxLength = 4;
				txtIxrst.MaxLength = 4;
				txtIxdvt.MaxLength = 4;
				txtIxss2gt.MaxLength = 4;
				txtIxeat.MaxLength = 4;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>ガイドを使用するを指定した場合</summary>
		private void rbWizardUse_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (rbWizardUse.Checked)
				{
					btnOk.Text = SSConstLanguage.LanguageData.DlgCommonBtnNext;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>ガイドを使用しないを指定した場合</summary>
		private void rbWizardNotUse_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (rbWizardNotUse.Checked)
				{
					btnOk.Text = SSConstLanguage.LanguageData.DlgCommonBtnFinish;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>ロック解除に成功した場合</summary>
		private void rbUnlockYes_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (rbWizardUse.Checked)
				{
					btnOk.Text = SSConstLanguage.LanguageData.DlgCommonBtnNext;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>ロック解除に失敗した場合</summary>
		private void rbUnlockNo_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (rbWizardNotUse.Checked)
				{
					btnOk.Text = SSConstLanguage.LanguageData.DlgCommonBtnFinish;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>完了処理</summary>
		private void EndForm(bool blnExe)
		{
			SQLiteConnection conn = null;
			try
			{
				// When the global cancel flag is set, no system is created and m_CloseMode is left
				// unchanged.
				if (!SSCommon.g_isProcessCancel)
				{
					if (blnExe)
					{
						// 新規システムを作成します。
						string strSystemPath = @"" + SSCommon.g_ProgramDataPath + "\\SystemData\\" + txtSysName.Text;
						conn = SQLCommon.OpenDataBese(true);

						SSCommon.g_LoadSystemDirectry = strSystemPath;
						SSCommon.IsLoadTerminalFileList(strSystemPath + "\\CommonData\\SettingFileList.txt");
						// ディスプレイ毎システム情報の初期化
						SSCommon.InitializeDispParam();
						// g_Opening is set only around InitializeList.
						SSCommon.g_Opening = true;
						m_MainForm.InitializeList(conn, strSystemPath, true);
						SSCommon.g_Opening = false;

						// Setting OK here makes the Close in finally show the confirmation in
						// FormClosing.
						m_CloseMode = CloseMode.OK;
					}
					else
					{
						m_CloseMode = CloseMode.Kill;
					}
				}
				if (m_Thread != null)
				{
					// Marking the worker as background keeps it from holding the process open once
					// the reference is dropped.
					m_Thread.IsBackground = true;
					m_Thread = null;
				}
			}
			catch (System.Threading.ThreadStateException ex)
			{
				m_Thread = null;
				SSCommon.WriteLog("ThreadStateException::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::NoThrow::" + ex);
				// スレッドの状態が無効によるスローは握りつぶす
				// 処理中止による強制終了の場合のみ発生
			}
			catch (OutOfMemoryException ex)
			{
				// This is logged and shown as a busy warning before it is thrown again to the
				// caller.
				SSCommon.WriteLog("OutOfMemoryException::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				// メモリ不足によるスローは呼元に投げる
				SSCommon.MessageWarning(MessageCommon.MsgWarSystemIsBusy);
				throw;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				// The connection is closed here only when the run was not cancelled.
				if (!SSCommon.g_isProcessCancel)
				{
					//データベースを閉じる
					SQLCommon.CloseDataBese(ref conn);
				}
				if (SSCommon.g_MsgForm != null)
				{
					// The progress message form is hidden and then closed, with a 100 ms pause
					// after each step; it is checked for null a second time before closing.
					SSCommon.g_MsgForm.Hide();
					System.Threading.Thread.Sleep(100);
					if (SSCommon.g_MsgForm != null)
					{
						SSCommon.g_MsgForm.Close();
						System.Threading.Thread.Sleep(100);
					}
				}
				// 処理中止以外（完了/失敗）の場合のみ終了
				if (!SSCommon.g_isProcessCancel)
				{
					// This Close goes through NewSystemCreate_FormClosing.
					Close();
				}
			}
		}

		/// <summary>フォーム終了処理</summary>
		private void NewSystemCreate_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// In None or Complete mode the dialog closes without asking.
				if ((m_CloseMode == CloseMode.None) || (m_CloseMode == CloseMode.Complete))
				{
					return;
				}

				DialogResult result = SSCommon.MessageConfirm(MessageCommon.MsgConfNewSysFinCle.Replace("[ReplaceString]", SSConstLanguage.LanguageData.NewCreateLblDisplayTitle));

				// OK, and any result other than Cancel, let the close go ahead.
				if (result == DialogResult.OK)
				{
				}
				else if (result == DialogResult.Cancel)
				{
					// Cancel keeps the dialog open.
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
	}
}
