/*
 * Holds three button handlers on the new-system dialog. They restore a system from a backup, load
 * one from a settings file, or build a new system from the entered values. Each handler that
 * finishes sets m_CloseMode to Complete or OK, depending on the wizard radio buttons, so the
 * caller can tell how the dialog ended. Building a new system checks that the template and support
 * files exist, validates the input, and copies the form values into MainDataList.SystemData and
 * the SSCommon globals. It then opens a fresh database inside a transaction and runs
 * IsCreateSystemThread on a worker thread while a modal progress dialog blocks. The handlers share
 * global state: SSCommon.g_MsgForm, SSCommon.g_isProcessCancel and SQLConst.g_Sqltrans.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using SupportTool.Sql;
using System.Data.SQLite;
using System.Threading;
using System.Linq;

namespace SupportTool.Dialogs
{
#region NewSystemCreate
	/// <summary>システム新規作成ダイアログ画面</summary>
	public partial class NewSystemCreate : DialogDisplay
	{
		/// <summary>
		/// Opens SystemRestore modally with the main form and true. Only a DialogResult.OK return
		/// sets m_CloseMode and closes this dialog. Any other result leaves this dialog open and
		/// m_CloseMode as it was. An exception is reported through MessageError with the class and
		/// method name.
		/// </summary>
		private void btnSystemRestore_Click(System.Object sender, System.EventArgs e)
		{
			try {
				using (SystemRestore frmSysRestore = new SystemRestore(m_MainForm, true)) {
					if (frmSysRestore.ShowDialog() == DialogResult.OK) {
						// ウィザード使用判断
						if (this.rbWizardNotUse.Checked) {
							// Without the wizard the flow ends here (Complete); with the wizard,
							// OK tells the caller to carry on.
							m_CloseMode = CloseMode.Complete;
						} else {
							m_CloseMode = CloseMode.OK;
						}
						this.Close();
					}
				}
			} catch (Exception ex) {
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// Passes the wizard choice into SystemConfigInputDialog and branches on its ClosedMode
		/// property rather than on the DialogResult of ShowDialog.
		/// </summary>
		private void btnFileRead_Click(object sender, EventArgs e)
		{
			try {
				using (SystemConfigInputDialog dlg = new SystemConfigInputDialog(m_MainForm, this.rbWizardUse.Checked)) {
					dlg.ShowDialog();
					// Only an OK close from the input dialog closes this dialog. It picks Complete
					// or OK the same way as the restore handler.
					if (dlg.ClosedMode == SystemConfigInputDialog.CloseMode.OK) {
						// ウィザード使用判断
						if (this.rbWizardNotUse.Checked) {
							m_CloseMode = CloseMode.Complete;
						} else {
							m_CloseMode = CloseMode.OK;
						}
						this.Close();
					} else if (dlg.ClosedMode == SystemConfigInputDialog.CloseMode.Return) {
						m_CloseMode = CloseMode.Kill;
					} else if (dlg.ClosedMode == SystemConfigInputDialog.CloseMode.Kill) {
						m_CloseMode = CloseMode.Kill;
					}
				}
			} catch (Exception ex) {
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>ＯＫボタン(新規作成)</summary>
		private void btnOk_Click(System.Object sender, System.EventArgs e)
		{
			// pCon is declared outside the try so the finally block can close it. success turns
			// true only after creation, and any cancel cleanup, has run. It gates the automatic
			// close at the end.
			SQLiteConnection pCon = null;
			bool success = false;
			try {
				// Logs the start together with the unlock and extend choices, for example "START
				// Unlock:Extend=[True:False]".
				SSCommon.WriteLog("Response::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::START Unlock:Extend=[" + rbUnlockYes.Checked.ToString() + ":" + chkExtend.Checked.ToString() + "]");

				#region テンプレートファイルチェック
				// Every template below is looked up under the Template folder beside the
				// executable. On the first missing file the handler shows the same error, logs the
				// full path, calls Application.ExitThread to end this thread's message loop, and
				// returns. The checks that follow are skipped.
				string strDic = (Application.StartupPath + "\\Template");
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_MV)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_MV + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_BA)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_BA + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_DA)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_DA + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_MV7)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error:::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_MV7 + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_SOFT)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error:::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_SOFT + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_RS)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_RS + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_WMA)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_WMA + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_SPMIC)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_SPMIC + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_DV)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_DV + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_SS)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_SS + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_EA)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_EA + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_DVM)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_DVM + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_FA)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_FA + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_SS2G)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_SS2G + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_DBT)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_DBT + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_BBT)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_BBT + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_MV7T)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error:::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_MV7T + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_RST)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_RST + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_DVT)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_DVT + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_SS2GT)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_SS2GT + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				if (!File.Exists(strDic + SSCommon.g_TempSettingFilePath_EAT)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::strDic=[" + strDic + SSCommon.g_TempSettingFilePath_EAT + "] Not TemplateFILE");
					Application.ExitThread();
					return;
				}
				// The XML template is checked by name under the same folder and fails in the same
				// way as the template files above.
				string tempXML = strDic + @"\TemplateSystemSetting.XML";
				if (!File.Exists(tempXML)) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::File=[" + strDic + @"\TemplateSystemSetting.XML] Nothing");
					Application.ExitThread();
					return;
				}
				#endregion

				#region サポートソフトファイルチェック
				// The support settings file is looked up under the program-data Config folder, and
				// a missing file also ends the thread.
				string CNFG_ExeDic = SSCommon.g_ProgramDataPath + "\\Config";
				if (!File.Exists(CNFG_ExeDic + "\\SupportSoftSetting.XML")) {
					SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
					SSCommon.WriteLog("Error::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::File=[" + CNFG_ExeDic + @"\SupportSoftSetting.XML] Nothing");
					Application.ExitThread();
					return;
				}
				#endregion

				#region システムファイルチェック
				// The system file check runs only when extended mode is ticked and SupportData
				// enables it. A failure only warns and returns, so the dialog stays usable, unlike
				// the template failures that exit the thread.
				if (chkExtend.Checked && MainDataList.SupportData.bSystemFileChecking && !SSCommon.SystemFileChecking(CNFG_ExeDic))
				{
					SSCommon.MessageWarning(MessageCommon.MsgErrFileSystemCheck);
					return;
				}
				#endregion

				int intCnt;
				// IsInputChk validates the form and returns through intCnt the total that the
				// progress dialog counts toward. A false result returns before any data, folder or
				// file has been changed.
				if (!IsInputChk(out intCnt)) {
					return;
				}

				#region キャンセルダイアログ
				string stCaption = MessageCommon.MsgNewSystemCreate;
				string stMessage = MessageCommon.MsgExec;
				// The counter text is 0 over intCnt, each passed to ZeroFillFormat with width
				// argument 4. It replaces the [ReplaceString] placeholder in the progress message.
				string stCount = SSCommon.ZeroFillFormat(0, 4) + "/" + SSCommon.ZeroFillFormat(intCnt, 4);
				string stMessage1 = MessageCommon.MsgComDataMake.Replace("[ReplaceString]", stCount);

				// The dialog is only created here and shown after the worker starts. It is held in
				// a global so the finally block can hide and close it on every exit path.
				SSCommon.g_MsgForm = SSCommon.CreateCancelCountDialog(this, stMessage, stCaption, stMessage1);
				#endregion

				#region システムファイル設定
				// The name is trimmed for SystemData, and it is this trimmed name that goes into
				// the database path. The local globals and the folder call further down use the
				// untrimmed text.
				MainDataList.SystemData.SystemName = txtSysName.Text.Trim();
				MainDataList.SystemData.Transmission = cmbTrans.Text;
				// Only the company text goes through ConvertNewlineCode; the other text fields are
				// stored as typed.
				MainDataList.SystemData.ConstCampany = SSCommon.ConvertNewlineCode(txtComp.Text);
				MainDataList.SystemData.CreateCompany = txtData.Text;
				MainDataList.SystemData.CallCompany = txtCall.Text;
				//★【ID管理】
				MainDataList.SystemData.CreateSystemId = txtSystemId.Text.Trim();
				MainDataList.SystemData.CreateSystemPassword = txtSystemPassword.Text.Trim();

				// Stamps the product version, then copies each template version from SupportData
				// into the matching UseTemplateFileVersion field, one for each template family
				// checked above.
				MainDataList.SystemData.KeepDataVersion = Application.ProductVersion;
				MainDataList.SystemData.UseTemplateFileVersion_IX_MV7 = MainDataList.SupportData.TemplateFileVersion_IX_MV7;
				MainDataList.SystemData.UseTemplateFileVersion_IX_MV = MainDataList.SupportData.TemplateFileVersion_IX_MV;
				MainDataList.SystemData.UseTemplateFileVersion_IX_DV = MainDataList.SupportData.TemplateFileVersion_IX_DV;
				MainDataList.SystemData.UseTemplateFileVersion_IX_DVM = MainDataList.SupportData.TemplateFileVersion_IX_DVM;
				MainDataList.SystemData.UseTemplateFileVersion_IX_EA = MainDataList.SupportData.TemplateFileVersion_IX_EA;
				MainDataList.SystemData.UseTemplateFileVersion_IX_DA = MainDataList.SupportData.TemplateFileVersion_IX_DA;
				MainDataList.SystemData.UseTemplateFileVersion_IX_SS = MainDataList.SupportData.TemplateFileVersion_IX_SS;
				MainDataList.SystemData.UseTemplateFileVersion_IX_SS_2G = MainDataList.SupportData.TemplateFileVersion_IX_SS_2G;
				MainDataList.SystemData.UseTemplateFileVersion_IX_FA = MainDataList.SupportData.TemplateFileVersion_IX_FA;
				MainDataList.SystemData.UseTemplateFileVersion_IX_SPMIC = MainDataList.SupportData.TemplateFileVersion_IX_SPMIC;
				MainDataList.SystemData.UseTemplateFileVersion_IX_BA = MainDataList.SupportData.TemplateFileVersion_IX_BA;
				MainDataList.SystemData.UseTemplateFileVersion_IX_RS = MainDataList.SupportData.TemplateFileVersion_IX_RS;
				MainDataList.SystemData.UseTemplateFileVersion_IXW_MA = MainDataList.SupportData.TemplateFileVersion_IXW_MA;
				MainDataList.SystemData.UseTemplateFileVersion_IX_SOFT = MainDataList.SupportData.TemplateFileVersion_IX_SOFT;
				MainDataList.SystemData.UseTemplateFileVersion_IX_DBT = MainDataList.SupportData.TemplateFileVersion_IX_DBT;
				MainDataList.SystemData.UseTemplateFileVersion_IX_BBT = MainDataList.SupportData.TemplateFileVersion_IX_BBT;
				MainDataList.SystemData.UseTemplateFileVersion_IX_MV7T = MainDataList.SupportData.TemplateFileVersion_IX_MV7T;
				MainDataList.SystemData.UseTemplateFileVersion_IX_RST = MainDataList.SupportData.TemplateFileVersion_IX_RST;
				MainDataList.SystemData.UseTemplateFileVersion_IX_DVT = MainDataList.SupportData.TemplateFileVersion_IX_DVT;
				MainDataList.SystemData.UseTemplateFileVersion_IX_SS_2GT = MainDataList.SupportData.TemplateFileVersion_IX_SS_2GT;
				MainDataList.SystemData.UseTemplateFileVersion_IX_EAT = MainDataList.SupportData.TemplateFileVersion_IX_EAT;


				// 変化緩和使用
				if (rbUnlockYes.Checked) {
					// AutoUnlockSet mirrors the unlock radio button: true when Yes is checked,
					// false otherwise.
					MainDataList.SystemData.AutoUnlockSet = true;
				} else {
					MainDataList.SystemData.AutoUnlockSet = false;
				}
				// 拡張機能使用
				MainDataList.SystemData.SystemExtendMode = this.chkExtend.Checked;

				// Each count is parsed with TryParseInt32 and clamped by Math.Max, so a negative
				// parse result becomes 0. For example, a parsed -3 is stored as 0.
				int ix_mv7 = Math.Max((SSCommon.TryParseInt32(txtIxmv7.Text)), 0);
				int ix_mv = Math.Max((SSCommon.TryParseInt32(txtIxmv.Text)), 0);
				int ix_dv = Math.Max((SSCommon.TryParseInt32(txtIxdv.Text)), 0);
				int ix_dvm = Math.Max((SSCommon.TryParseInt32(txtIxdvm.Text)), 0);
				int ix_ea = Math.Max((SSCommon.TryParseInt32(txtIxea.Text)), 0);
				int ix_da = Math.Max((SSCommon.TryParseInt32(txtIxda.Text)), 0);
				int ix_ss = Math.Max((SSCommon.TryParseInt32(txtIxss.Text)), 0);
				int ix_ss2g = Math.Max((SSCommon.TryParseInt32(txtIxss2g.Text)), 0);
				int ix_fa = Math.Max((SSCommon.TryParseInt32(txtIxfa.Text)), 0);
				int ix_spmic = Math.Max((SSCommon.TryParseInt32(txtIxspmic.Text)), 0);
				int ix_ba = Math.Max((SSCommon.TryParseInt32(txtIxba.Text)), 0);
				int ix_rs = Math.Max((SSCommon.TryParseInt32(txtIxrs.Text)), 0);
				int ix_wma = Math.Max((SSCommon.TryParseInt32(txtIxwma.Text)), 0);
				int ix_soft = Math.Max((SSCommon.TryParseInt32(txtIxsoft.Text)), 0);
				int ix_dbt = Math.Max((SSCommon.TryParseInt32(txtIxdbt.Text)), 0);
				int ix_bbt = Math.Max((SSCommon.TryParseInt32(txtIxbbt.Text)), 0);
				int ix_mv7t = Math.Max((SSCommon.TryParseInt32(txtIxmv7t.Text)), 0);
				int ix_rst = Math.Max((SSCommon.TryParseInt32(txtIxrst.Text)), 0);
				int ix_dvt = Math.Max((SSCommon.TryParseInt32(txtIxdvt.Text)), 0);
				int ix_ss_2gt = Math.Max((SSCommon.TryParseInt32(txtIxss2gt.Text)), 0);
				int ix_eat = Math.Max((SSCommon.TryParseInt32(txtIxeat.Text)), 0);
				// ix_allcnt sums the five MV, DA, BA, DBT and BBT counts; ix_allcntnew sums the
				// other sixteen. For example, MV=2 with everything else at 0 gives IxStationExist
				// true and NewIxStationExist false.
				int ix_allcnt = ix_mv + ix_da + ix_ba + ix_dbt + ix_bbt;
				int ix_allcntnew = ix_mv7 + ix_dv + ix_dvm + ix_ea + ix_ss + ix_fa + ix_rs + ix_ss2g + ix_spmic + ix_wma + ix_soft + ix_mv7t + ix_rst + ix_dvt + ix_ss_2gt + ix_eat;

				// IXM-DA / BA / DBT / BBT の存在チェック
				MainDataList.SystemData.IxStationExist = (ix_allcnt > 0);

				// IX-MV7 / MV / DV / DVM / EA / SS / FA / RS / SS-2G / SPMIC / WMA / SOFT / MV7T / RST / DVT / SS-2GT / EAT の存在チェック
				MainDataList.SystemData.NewIxStationExist = (ix_allcntnew > 0);
				#endregion

				#region システムファイル設定（ローカル用）
				// These globals keep the raw box text, not the clamped integers, so a blank or
				// negative entry is stored here as typed.
				SSCommon.g_SystemName = txtSysName.Text;
				SSCommon.g_TransMethod = cmbTrans.Text;
				SSCommon.g_ExtMode = chkExtend.Checked;
				SSCommon.g_MV7_Cnt = txtIxmv7.Text;
				SSCommon.g_MV_Cnt = txtIxmv.Text;
				SSCommon.g_DV_Cnt = txtIxdv.Text;
				SSCommon.g_DVM_Cnt = txtIxdvm.Text;
				SSCommon.g_EA_Cnt = txtIxea.Text;
				SSCommon.g_DA_Cnt = txtIxda.Text;
				SSCommon.g_SSA_Cnt = txtIxss.Text;
				SSCommon.g_SS_2G_Cnt = txtIxss2g.Text;
				SSCommon.g_FA_Cnt = txtIxfa.Text;
				SSCommon.g_SPMIC_Cnt = txtIxspmic.Text;
				SSCommon.g_BA_Cnt = txtIxba.Text;
				SSCommon.g_RS_Cnt = txtIxrs.Text;
				SSCommon.g_MA_Cnt = txtIxwma.Text;
				SSCommon.g_SOFT_Cnt = txtIxsoft.Text;
				SSCommon.g_DBT_Cnt = txtIxdbt.Text;
				SSCommon.g_BBT_Cnt = txtIxbbt.Text;
				SSCommon.g_MV7T_Cnt = txtIxmv7t.Text;
				SSCommon.g_RST_Cnt = txtIxrst.Text;
				SSCommon.g_DVT_Cnt = txtIxdvt.Text;
				SSCommon.g_SS_2GT_Cnt = txtIxss2gt.Text;
				SSCommon.g_EAT_Cnt = txtIxeat.Text;
				#endregion



				#region 作業フォルダ作成
				// Creates the working folder for the system, using the untrimmed name text and
				// false as the second argument.
				MethodCommon.CreateSystemFolder(txtSysName.Text, false);
				#endregion

				#region ＤＢファイル作成
				// The database path is the program-data SystemData folder plus "NewIXSystem", the
				// trimmed name and ".db". For the name Plant that gives
				// ...\SystemData\NewIXSystemPlant.db. Any existing file at that path is deleted
				// before a connection opens.
				string tDBPath = SSCommon.g_ProgramDataPath + "\\SystemData\\NewIXSystem" + MainDataList.SystemData.SystemName + ".db";
				MethodCommon.DeleteFile(tDBPath);
				pCon = SQLCommon.OpenDataBese(false);
				// The transaction is stored in the global SQLConst.g_Sqltrans rather than a local,
				// so code outside this method can reach it through the global.
				SQLConst.g_Sqltrans = SQLCommon.BeginTransaction(pCon);
#endregion

				// Packs the count, the connection and the database path in that order.
				// IsCreateSystemThread receives this array as its single object parameter.
				Object[] objs = new Object[3];
				objs[0] = intCnt;
				objs[1] = pCon;
				objs[2] = tDBPath;
				m_Thread = new Thread(new ParameterizedThreadStart(IsCreateSystemThread));
				m_Thread.Start(objs);
				// ShowDialog blocks this UI thread while the worker runs and returns only once the
				// progress dialog is closed. After that the cancel flag is read.
				SSCommon.g_MsgForm.ShowDialog();
				// キャンセル
				if (SSCommon.g_isProcessCancel) {
					#region キャンセルダイアログ
					// On cancel, a new wait dialog replaces g_MsgForm. DeleteThread gets a
					// two-item array holding only the connection and path, without the count.
					SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgExec, MessageCommon.MsgExecSystemDelete);
					#endregion

					objs = new Object[2];
					objs[0] = pCon;
					objs[1] = tDBPath;
					m_Thread = new Thread(new ParameterizedThreadStart(DeleteThread));
					m_Thread.Start(objs);
					SSCommon.g_MsgForm.ShowDialog();
				}

				// success is set even after a cancel, so the closing logic below also checks
				// g_isProcessCancel.
				success = true;

			} catch (Exception ex) {
				// The error is reported and the method returns. The finally block still runs, but
				// success stays false, so the dialog is not closed automatically.
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				return;

			} finally {
				// The guard tests the global SQLConst.g_SqlConn, not the local pCon. CloseDataBese
				// then receives pCon by reference.
				if (SQLConst.g_SqlConn != null) {
					SQLCommon.CloseDataBese(ref pCon);
				}
				// The dialog is hidden, then g_MsgForm is read again before Close because it is
				// shared global state. A 100 ms sleep follows each step.
				if (SSCommon.g_MsgForm != null) {
					SSCommon.g_MsgForm.Hide();
					Thread.Sleep(100);
					if (SSCommon.g_MsgForm != null) {
						SSCommon.g_MsgForm.Close();
						Thread.Sleep(100);
					}
				}
				// ウィザード使用判断
				if (rbWizardNotUse.Checked) {
					// ダイアログを閉じる
					if (success && !SSCommon.g_isProcessCancel) {
						// パージング500局超える時メッセージ
						if (SSCommon.IsExistExtendMode() && SSCommon.AllPagingTermCnt() > 500) {
							// The warning appears only when extended mode is in use and the total
							// paging terminal count is above 500. A total of 501 warns; exactly
							// 500 does not.
							SSCommon.MessageWarning(MessageCommon.MsgWarAllPageOverTermselect);
						}
						// Only without the wizard, and only after a completed, uncancelled run,
						// does this handler set Complete and close. In wizard mode it leaves the
						// dialog open.
						m_CloseMode = CloseMode.Complete;
						Close();
					}
				}
				// The global cancel flag is cleared after the close check above has read it, so
				// the next run starts with it false.
				SSCommon.g_isProcessCancel = false;
				SSCommon.WriteLog("Response::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::END");
			}
		}



	}
#endregion
}
