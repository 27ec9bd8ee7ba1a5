/*
 * Exports the current system configuration into a folder the user picks, on two worker threads run
 * one after the other. Each worker is shown with a modal progress dialog held in g_MsgForm. The
 * first stage writes and copies each terminal's setting data inside one database transaction. The
 * second stage copies the common data, the temp data and the system database file. The global
 * g_isProcessCancel flag carries failure from the workers back to the click handler, which then
 * deletes the partial output. In wizard mode, closing the form records CloseMode.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using SupportTool.Forms;
using SupportTool.Sql;
using static SupportTool.Commons.SSCommon;

namespace SupportTool.Dialogs
{
	public class SystemConfigOutputDialog : DialogDisplay
	{
		/// <summary>
		/// ClosedMode reports Kill unless the wizard-only FormClosing handler has set OK.
		/// </summary>
		public enum CloseMode
		{
			OK,
			Return,
			Kill
		}

		private Parent m_MainForm;

		/// <summary>
		/// Holds the worker that is running now; each worker hands it to ThreadDialogEnd when it
		/// finishes.
		/// </summary>
		private Thread m_Thread;

		private bool m_Wizard;

		private bool m_bolNew;

		private CloseMode m_CloseMode = CloseMode.Kill;

		private IContainer components;

		private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;

		private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;

		private Label lblTitle;

		private Label lblExplain1;

		private Button btnFinish;

		private Button btnFileOutput;

		private Label lblExplain2;

		private Label lblExplain3;

		public CloseMode ClosedMode => m_CloseMode;

		/// <summary>
		/// InitializeComponent must run before InitializeFontAndLabelText, because the latter sets
		/// fonts and text on the controls it creates. FormClosing is hooked only in wizard mode, so
		/// outside the wizard ClosedMode always stays Kill.
		/// </summary>
		public SystemConfigOutputDialog(Parent mainForm, bool blnWizard, bool bolNew)
		{
			try
			{
				SSCommon.WriteLog("Debug::SystemConfigOutputDialog::" + MethodBase.GetCurrentMethod().Name + "::START:");
				m_Wizard = blnWizard;
				m_bolNew = bolNew;
				InitializeComponent();
				InitializeFontAndLabelText();
				// The caption has three forms: wizard plus new shows the step-4 title; wizard
				// without new shows the wizard title followed by the display title; otherwise it
				// shows the display title alone.
				if (m_Wizard)
				{
					if (bolNew)
					{
						base.Text = SSConstLanguage.LanguageData.CmnMainCaption + " - [" + SSConstLanguage.LanguageData.DlgTitleWizardStep4 + "]";
					}
					else
					{
						base.Text = SSConstLanguage.LanguageData.CmnMainCaption + " - [" + SSConstLanguage.LanguageData.DlgTitleWizard + " " + SSConstLanguage.LanguageData.SystemConfigOutputLblDisplayTitle + "]";
					}
				}
				else
				{
					base.Text = SSConstLanguage.LanguageData.CmnMainCaption + " - [" + SSConstLanguage.LanguageData.SystemConfigOutputLblDisplayTitle + "]";
				}
				btnFinish.Click += btnFinish_Click;
				btnFileOutput.Click += btnFileOutput_Click;
				if (m_Wizard)
				{
					base.FormClosing += SystemConfigOutputDialog_FormClosing;
				}
				m_MainForm = mainForm;
				SetControlText(base.Controls, base.Name);
				SSCommon.WriteLog("Debug::SystemConfigOutputDialog::" + MethodBase.GetCurrentMethod().Name + "::END  :");
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				// Rethrown after the message, so the caller sees that construction failed.
				throw;
			}
		}

		/// <summary>
		/// Fonts are rebuilt from g_DefaultFont at the designer's sizes. Errors are shown but
		/// swallowed here, unlike in the constructor.
		/// </summary>
		private void InitializeFontAndLabelText()
		{
			try
			{
				lblTitle.Font = new Font(g_DefaultFont, 14.25f, FontStyle.Bold);
				lblExplain1.Font = new Font(g_DefaultFont, 11.25f);
				lblExplain2.Font = new Font(g_DefaultFont, 11.25f);
				lblExplain3.Font = new Font(g_DefaultFont, 11.25f);
				btnFileOutput.Font = new Font(g_DefaultFont, 9f);
				btnFinish.Font = new Font(g_DefaultFont, 9f);
				lblTitle.Text = SSConstLanguage.LanguageData.SystemConfigOutputLblDisplayTitle;
				if (m_Wizard)
				{
					lblExplain1.Text = SSConstLanguage.LanguageData.SytemConfigOutputExplain1Wizard;
				}
				else
				{
					lblExplain1.Text = SSConstLanguage.LanguageData.SytemConfigOutputExplain1;
				}
				// The result labels start empty, so the designer's completion text is hidden until
				// an output succeeds.
				lblExplain2.Text = string.Empty;
				lblExplain3.Text = string.Empty;
				btnFileOutput.Text = SSConstLanguage.LanguageData.SytemConfigOutputBtnOutput;
				btnFinish.Text = SSConstLanguage.LanguageData.DlgCommonBtnFinish;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void btnFileOutput_Click(object sender, EventArgs e)
		{
			SSCommon.WriteLog("Response::SystemConfigOutputDialog::" + MethodBase.GetCurrentMethod().Name + "::START");
			SQLiteConnection sQLiteConnection = null;
			string outputPath = string.Empty;
			try
			{
				using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
				{
					folderBrowserDialog.Description = SSConstLanguage.LanguageData.SystemConfigOutputSelectMsg;
					folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
					// Cancelling the picker returns before outputPath is set. The finally block
					// still resets g_isProcessCancel, and it deletes nothing because the path is
					// empty.
					if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK)
					{
						return;
					}
					SSCommon.WriteLog("Response::SystemConfigOutputDialog::" + MethodBase.GetCurrentMethod().Name + "::OK");
					outputPath = folderBrowserDialog.SelectedPath;
				}
				// Clears any result left on screen by an earlier run.
				lblExplain2.Text = string.Empty;
				lblExplain3.Text = string.Empty;
				// The program's own SystemData folder is refused as a target. This is an exact
				// string comparison of the chosen path with the folder as this platform spells it.
				if (outputPath == (g_ProgramDataPath + "\\SystemData").Replace('\\', Path.DirectorySeparatorChar))
				{
					SSCommon.MessageWarning(MessageCommon.MsgErrUpdate);
					return;
				}
				// Output goes into a subfolder named after the system; for example, choosing
				// C:\Out with SystemName "A" gives C:\Out\A. This is the folder that is deleted on
				// failure.
				outputPath = outputPath + "\\" + MainDataList.SystemData.SystemName;
				FileInfo fileInfo = new FileInfo(g_ProgramDataPath + "\\SystemData\\NewIXSystem" + MainDataList.SystemData.SystemName + ".db");
				// 4294967296 bytes is 2^32 (4 GiB). SystemFileChecking is consulted only when the
				// database file is at least that large. A missing database file makes Length
				// throw, which reaches the general catch.
				if (fileInfo.Length >= 4294967296L && !SSCommon.SystemFileChecking(outputPath))
				{
					SSCommon.MessageWarning(MessageCommon.MsgErrFileSystemCheckOutput);
					return;
				}
				SSCommon.NormalCreateFolder(outputPath);
				// The connection is opened here, before the first worker starts, and is passed to
				// CopyTermData for its transaction.
				sQLiteConnection = SQLCommon.OpenDataBese(true);
				string title = MessageCommon.MsgExec;
				string msg = MessageCommon.MsgSaving;
				g_MsgForm = SSCommon.CreateCancelCountDialog(this, title, msg, string.Empty);
				object[] args = new object[2] { sQLiteConnection, outputPath };
				m_Thread = new Thread(CopyTermData);
				m_Thread.Start(args);
				// ShowDialog blocks the UI thread while the worker runs. The worker's finally
				// block invokes ThreadDialogEnd on this thread.
				g_MsgForm.ShowDialog();
				// A worker sets g_isProcessCancel when it fails, so the second stage never starts
				// after a failed first stage.
				if (g_isProcessCancel)
				{
					return;
				}
				msg = MessageCommon.MsgComCopy;
				g_MsgForm = SSCommon.CreateCountDialog(this, title, msg, string.Empty);
				args = new object[1] { outputPath };
				m_Thread = new Thread(CopyDBData);
				m_Thread.Start(args);
				g_MsgForm.ShowDialog();
				if (g_isProcessCancel)
				{
					return;
				}
				// The success texts appear only after both stages finish without the flag being
				// set.
				lblExplain2.Text = SSConstLanguage.LanguageData.SytemConfigOutputExplain2;
				if (m_Wizard)
				{
					lblExplain3.Text = SSConstLanguage.LanguageData.SytemConfigOutputExplain3Wizard;
				}
				else
				{
					lblExplain3.Text = SSConstLanguage.LanguageData.SytemConfigOutputExplain3;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				// On cancel or failure, the whole system subfolder, including any partial copies,
				// is removed. The flag is then cleared so the next click starts clean.
				if (g_isProcessCancel)
				{
					lblExplain2.Text = MessageCommon.MsgComCompCancel;
					if (!string.IsNullOrEmpty(outputPath))
					{
						SSCommon.DeleteDirectory(outputPath);
					}
				}
				if (SQLConst.g_SqlConn != null)
				{
					SQLCommon.CloseDataBese(ref sQLiteConnection);
				}
				g_isProcessCancel = false;
				SSCommon.WriteLog("Response::SystemConfigOutputDialog::" + MethodBase.GetCurrentMethod().Name + "::END");
			}
		}

		private void btnFinish_Click(object sender, EventArgs e)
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

		private void SystemConfigOutputDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				m_CloseMode = CloseMode.OK;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Runs on a worker thread. It walks every key of TerminalBaseList in order, and for each
		/// one it writes the setting file, copies that terminal's Setting folder, and places its
		/// load file. Commit runs only after the loop; an early return on cancel skips it, and
		/// finally disposes the open transaction.
		/// </summary>
		private void CopyTermData(object args)
		{
			try
			{
				object[] aryArgs = (object[])args;
				SQLiteConnection con = (SQLiteConnection)aryArgs[0];
				string outputPath = (string)aryArgs[1];
				string[] aryNodeNo = MainDataList.TerminalBaseList.Keys.ToArray();
				string progress = string.Empty;
				string progressMsg = string.Empty;
				string totalCount = ZeroFillFormat(MainDataList.TerminalBaseList.Count, 4);
				SQLConst.g_Sqltrans = SQLCommon.BeginTransaction(con);
				NormalCreateFolder(outputPath + "\\Setting");
				for (int i = 0; i < aryNodeNo.Length; i++)
				{
					if (g_isProcessCancel)
					{
						return;
					}
					// The progress text pairs the 1-based index with the total, both formatted by
					// ZeroFillFormat to width 4, and replaces [ReplaceString] in the message.
					progress = ZeroFillFormat(i + 1, 4) + "/" + totalCount;
					progressMsg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", progress);
					// BeginInvoke marshals the label update to the UI thread without making the
					// loop wait for it.
					this.BeginInvoke((CountDialogDelegate)CountFormChg, progressMsg);
					TerminalBaseDataList terminalBaseDataList = MainDataList.TerminalBaseList[aryNodeNo[i]];
					string key = TBDataListRead(terminalBaseDataList, "BI_DEVICE_TYPE");
					WriteSettingFile(con, aryNodeNo[i], true);
					string loadDirectory = TBDataListRead(terminalBaseDataList, "LoadDirectory");
					// Only devices that Device.IsNewIXInterphone accepts get the two extra lines
					// logged to their load file and a schedule transfer written through the shared
					// connection.
					if (Device.IsNewIXInterphone(MainDataList.DeviceTypes[key].KeyName))
					{
						string newStr = ConvertNewlineCode(MainDataList.SystemData.ConstCampany);
						Logger.Instance.log(loadDirectory, "SE_SET_FROM_SUPPORTSOFT=\"1\"");
						Logger.Instance.log(loadDirectory, "SE_BUILD_COMPANY_INFO=\"" + newStr + "\"");
						SSCommon.WriteScheduleDataTransfer(con, aryNodeNo[i]);
					}
					CopyFolder(g_LoadSystemDirectry + "\\Setting\\" + aryNodeNo[i], outputPath + "\\Setting\\" + aryNodeNo[i]);
					// When the load file exists, it is placed under outputPath\Setting with its
					// own file name, using OverwriteMoveFile.
					if (File.Exists(loadDirectory))
					{
						MethodCommon.OverwriteMoveFile(loadDirectory, outputPath + "\\Setting\\" + Path.GetFileName(loadDirectory));
					}
				}
				SQLCommon.Commit();
			}
			catch (IOException ex)
			{
				SSCommon.WriteLog("IOException::SystemConfigOutputDialog::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(MessageCommon.MsgErrCapacity);
				g_isProcessCancel = true;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				SSCommon.MessageError(MessageCommon.MsgErrUpdate);
				g_isProcessCancel = true;
			}
			finally
			{
				if (SQLConst.g_Sqltrans != null)
				{
					SQLCommon.TransDispose();
				}
				// Invoke runs synchronously, so ThreadDialogEnd has already run on the UI thread
				// before this worker returns.
				this.Invoke((ThreadDialogEndDelegate)ThreadDialogEnd, m_Thread);
			}
		}

		/// <summary>
		/// Runs on a worker thread after CopyTermData has succeeded. It copies the CommonData and
		/// temp folders, then the database file, whose path is built the same way as in the size
		/// check.
		/// </summary>
		private void CopyDBData(object args)
		{
			try
			{
				string basePath = (string)((object[])args)[0];
				CopyFolder(g_LoadSystemDirectry + "\\CommonData", basePath + "\\CommonData");
				CopyFolder(g_LoadSystemDirectry + "\\temp", basePath + "\\temp");
				// The source and target names differ only in folder, so the copy keeps the
				// NewIXSystem<SystemName>.db file name.
				string strPrevPath = g_ProgramDataPath + "\\SystemData\\NewIXSystem" + MainDataList.SystemData.SystemName + ".db";
				string strNextPath = basePath + "\\NewIXSystem" + MainDataList.SystemData.SystemName + ".db";
				MethodCommon.OverwriteCopyFile(strPrevPath, strNextPath);
			}
			catch (IOException ex)
			{
				SSCommon.WriteLog("IOException::SystemConfigOutputDialog::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(MessageCommon.MsgErrUpdate);
				g_isProcessCancel = true;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				SSCommon.MessageError(MessageCommon.MsgErrUpdate);
				g_isProcessCancel = true;
			}
			finally
			{
				this.Invoke((ThreadDialogEndDelegate)ThreadDialogEnd, m_Thread);
			}
		}

		/// <summary>
		/// Disposes the designer components before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the fonts and texts set here are replaced at runtime by
		/// InitializeFontAndLabelText and SetControlText.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportTool.Dialogs.SystemConfigOutputDialog));
			this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblExplain1 = new System.Windows.Forms.Label();
			this.btnFinish = new System.Windows.Forms.Button();
			this.btnFileOutput = new System.Windows.Forms.Button();
			this.lblExplain2 = new System.Windows.Forms.Label();
			this.lblExplain3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rctTitle
			// 
			this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
			this.rctTitle.BorderWidth = 2;
			this.rctTitle.Location = new System.Drawing.Point(21, 13);
			this.rctTitle.Name = "rctTitle";
			this.rctTitle.Size = new System.Drawing.Size(860, 45);
			// 
			// shapeContainer1
			// 
			this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
			this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.shapeContainer1.Name = "shapeContainer1";
			this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.rctTitle });
			this.shapeContainer1.Size = new System.Drawing.Size(900, 562);
			this.shapeContainer1.TabIndex = 0;
			this.shapeContainer1.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(22, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(841, 43);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "システム構成出力";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblExplain1
			// 
			this.lblExplain1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblExplain1.Location = new System.Drawing.Point(32, 71);
			this.lblExplain1.Name = "lblExplain1";
			this.lblExplain1.Size = new System.Drawing.Size(712, 115);
			this.lblExplain1.TabIndex = 1;
			this.lblExplain1.Text = "システムの設定は完了しました。\r\n設定が完了しましたので、下記、「ファイル出力」ボタンを押下し、設定ファイルのバックアップを実施してください。";
			// 
			// btnFinish
			// 
			this.btnFinish.BackColor = System.Drawing.Color.Transparent;
			this.btnFinish.Location = new System.Drawing.Point(792, 510);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(90, 40);
			this.btnFinish.TabIndex = 5;
			this.btnFinish.Text = "完了";
			this.btnFinish.UseVisualStyleBackColor = false;
			// 
			// btnFileOutput
			// 
			this.btnFileOutput.BackColor = System.Drawing.Color.Transparent;
			this.btnFileOutput.Location = new System.Drawing.Point(35, 189);
			this.btnFileOutput.Name = "btnFileOutput";
			this.btnFileOutput.Size = new System.Drawing.Size(110, 40);
			this.btnFileOutput.TabIndex = 2;
			this.btnFileOutput.Text = "ファイル出力";
			this.btnFileOutput.UseVisualStyleBackColor = false;
			// 
			// lblExplain2
			// 
			this.lblExplain2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblExplain2.Location = new System.Drawing.Point(32, 248);
			this.lblExplain2.Name = "lblExplain2";
			this.lblExplain2.Size = new System.Drawing.Size(712, 53);
			this.lblExplain2.TabIndex = 3;
			this.lblExplain2.Text = "システム構成ファイルを出力しました。";
			// 
			// lblExplain3
			// 
			this.lblExplain3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblExplain3.Location = new System.Drawing.Point(32, 349);
			this.lblExplain3.Name = "lblExplain3";
			this.lblExplain3.Size = new System.Drawing.Size(712, 184);
			this.lblExplain3.TabIndex = 4;
			this.lblExplain3.Text = "設定を行ったバックアップ設定データを保管してください。\r\n保管されていないと、保守、アフターサービス時に設定内容を復元できない場合があります。\r\nなお、WEB設定を行うとSupportSoftへの反映はされませんので、ご注意ください。\r\n「完了ボタン」を押下して、ウィザードを完了させてください。";
			// 
			// SystemConfigOutputDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(900, 562);
			this.Controls.Add(this.lblExplain3);
			this.Controls.Add(this.lblExplain2);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.btnFileOutput);
			this.Controls.Add(this.lblExplain1);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.shapeContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SystemConfigOutputDialog";
			this.Text = "SystemConfigOutputDialog";
			this.ResumeLayout(false);
		}
	}
}
