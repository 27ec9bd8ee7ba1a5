/*
 * Dialog that edits two groups of settings: the support software's administrator ID, password and
 * broadcast network interface, and the loaded system's name, transmission mode and three company
 * or contact texts. The constructor builds the controls, fills the interface and transmission
 * lists, then copies current values from MainDataList into the controls. Pressing OK runs
 * IsInputCheck, which returns the first problem as a message. Only on an empty result does it call
 * SaveSystemSetting and then SaveSupportSoftSetting, which write the values back into MainDataList
 * and out through SSCommon. ClosedMode reports OK only when both saves succeeded or an exception
 * forced the dialog shut.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Transmissions;
using System.Linq;
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;

namespace SupportTool.Dialogs
{
	/// <summary>
	/// Callers can read ClosedMode after the dialog closes to tell a saved close from a cancelled
	/// one.
	/// </summary>
	public class SupportSoftSetting : Forms.DialogDisplay
    {
        /// <summary>
        /// Order matters: controls must exist before fonts and texts are applied, and
        /// _termSearchNicDic must be filled before LoadSupportSoftSetting checks the stored
        /// interface name against it. The Load methods rethrow their errors into the catch here,
        /// which reports them and leaves the dialog built with whatever was filled so far.
        /// </summary>
        public SupportSoftSetting()
        {
			try
			{

				this.InitializeComponent();

				this.InitializeFontAndLabelText();

				this.Text = SSConstLanguage.LanguageData.CmnMainCaption + SSConstLanguage.LanguageData.DlgTitleSupportSoftSetting;

				// Max文字数設定
				this.txtAdminId.MaxLength = MainDataList.SupportData.iSysadminIdMaxlength;
				this.txtAdminPass.MaxLength = MainDataList.SupportData.iSysadminPassMaxlength;
				this.txtSysName.MaxLength = MainDataList.SupportData.iSysnameMaxlength;
				this.txtComp.MaxLength = MainDataList.SupportData.iSyscompMaxlength;
				this.txtData.MaxLength = MainDataList.SupportData.iSysdataMaxlength;
				this.txtCall.MaxLength = MainDataList.SupportData.iSyscallMaxlength;

				// イベントの登録
				this.btnCancel.Click += new EventHandler(btnCancel_Click);
				this.btnExe.Click += new EventHandler(this.btnExe_Click);

				// Both credential boxes share one filter that lets only ASCII letters, digits and
				// backspace through as typed keys.
				this.txtAdminId.KeyPress += new KeyPressEventHandler(txtLettersAndNumber_KeyPress);
				this.txtAdminPass.KeyPress += new KeyPressEventHandler(txtLettersAndNumber_KeyPress);
				// The system name gets its own filter because it later becomes part of a folder
				// and database file name.
				this.txtSysName.KeyPress += new KeyPressEventHandler(txtSysName_KeyPress);

				// The password box's own Enter and Leave handlers are wired here; the masking
				// character itself is set in InitializeFontAndLabelText.
				this.txtAdminPass.Enter += new EventHandler(this.txtAdminPass.PasswordText_Enter);
				this.txtAdminPass.Leave += new EventHandler(this.txtAdminPass.PasswordText_Leave);

				// The transmission list comes from ComboBoxItems.IPAddressVersion, and
				// DropDownList style stops free typing in the box.
				this.cmbTrans.Items.AddRange(ComboBoxItems.IPAddressVersion.Values.ToArray());
                this.cmbTrans.DropDownStyle = ComboBoxStyle.DropDownList;

				// Maps each interface Id to its display Name; ToDictionary throws if two
				// interfaces share an Id, and the surrounding catch would report it.
				var nicDic = NetworkInterfaceUtil.EthernetNetworkInterfaces.ToDictionary(x => x.Id, x => x.Name);

				// Kept read-only so the later name lookup in LoadSupportSoftSetting sees the same
				// set that was offered in the list.
				this._termSearchNicDic = new ReadOnlyDictionary<string, string>(nicDic);

                // cmbNic gets its own copy of the map, so changes to the list's items cannot alter
                // _termSearchNicDic.
                this.cmbNic.SetItems(new Dictionary<string, string>(_termSearchNicDic));

                this.cmbNic.DropDownStyle = ComboBoxStyle.DropDownList;

                // 初期値設定
	            this.LoadSystemSetting();
	            // Runs after the lists are filled, because loading selects entries in cmbTrans and
	            // cmbNic by text.
	            this.LoadSupportSoftSetting();

	            SSCommon.SetControlText(this.Controls, this.Name);
            }
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Result reported through ClosedMode; only the OK button handler ever changes it away from
		/// Cancel.
		/// </summary>
		public enum CloseMode : int
		{
			OK,
			Cancel,
		}

        public CloseMode ClosedMode { get { return this.m_CloseMode; } }

	    /// <summary>
	    /// Interface Id to Name map for the interfaces returned by
	    /// NetworkInterfaceUtil.EthernetNetworkInterfaces, filled once in the constructor.
	    /// </summary>
	    private readonly ReadOnlyDictionary<string, string> _termSearchNicDic;
	    /// <summary>
	    /// Starts as Cancel, so closing by the Cancel button or the window frame reports Cancel.
	    /// </summary>
	    private CloseMode m_CloseMode = CloseMode.Cancel;

	    /// <summary>
		/// フォント設定
		/// </summary>
		/// <remarks></remarks>
		private void InitializeFontAndLabelText()
		{
			// Replaces the designer fonts and texts with the configured default font and the
			// current language's strings; the title gets 14.25pt bold and everything else 9pt.
			try
			{
				this.lblSetting.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25f, System.Drawing.FontStyle.Bold);
				this.grbSupport.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.lblIdPass.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.lblId.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.txtAdminId.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.lblPassword.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.txtAdminPass.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblNic.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.cmbNic.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.grbSystem.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.lblSysName.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.txtSysName.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.lblTrans.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.cmbTrans.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.lblCompDataCall.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.lblComp.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.txtComp.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.lblData.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.txtData.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.lblCall.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.txtCall.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.btnExe.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.btnCancel.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.lblComment.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
				this.lblComment2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);

				this.lblSetting.Text = SSConstLanguage.LanguageData.SysLblDisplayTitle;
				this.grbSupport.Text = SSConstLanguage.LanguageData.SysLblText_1;
				this.lblIdPass.Text = SSConstLanguage.LanguageData.SysLblText_2;
				this.lblId.Text = SSConstLanguage.LanguageData.SysLblAdminId;
				this.lblPassword.Text = SSConstLanguage.LanguageData.SysLblAdminPass;
                this.lblNic.Text = SSConstLanguage.LanguageData.SysLblBroadcastNic;
				this.grbSystem.Text = SSConstLanguage.LanguageData.SysLblText_3;
				// The language string for the system name label may carry a colon; only the first
				// one is removed, so "Name:" shows as "Name".
				if (SSConstLanguage.LanguageData.SysLblSysName.IndexOf(":") == -1)
				{
					this.lblSysName.Text = SSConstLanguage.LanguageData.SysLblSysName;
				}
				else
				{
					this.lblSysName.Text = SSConstLanguage.LanguageData.SysLblSysName.Remove(SSConstLanguage.LanguageData.SysLblSysName.IndexOf(":"), ":".Length);
				}
				this.lblTrans.Text = SSConstLanguage.LanguageData.SysLblCommunication;
				this.lblCompDataCall.Text = SSConstLanguage.LanguageData.SysLblText_4;
				this.lblComp.Text = SSConstLanguage.LanguageData.SysLblComp;
				this.lblData.Text = SSConstLanguage.LanguageData.SysLblData;
				this.lblCall.Text = SSConstLanguage.LanguageData.SysLblCall;
				this.btnExe.Text = SSConstLanguage.LanguageData.SysBtnOK;
				this.btnCancel.Text = SSConstLanguage.LanguageData.DlgCommonBtnCancel;
				// The comment's [ReplaceString] placeholder is filled with three device type names
				// from MainDataList.DeviceTypes, joined by commas.
				this.lblComment.Text = SSConstLanguage.LanguageData.SysLblComment.Replace("[ReplaceString]", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-MV7")].TypeName + "," + MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-MV7T")].TypeName + "," + MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-SOFT")].TypeName);

				// label1, label4, label5, label9, label10 and label11 are the red required-field
				// marks; their text also comes from the language data.
				this.label1.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;
				this.label4.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;
				this.label5.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;
				this.label9.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;
				this.label10.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;
				this.label11.Text = SSConstLanguage.LanguageData.DtlCommonLblReqMark;
				this.lblComment2.Text = SSConstLanguage.LanguageData.DtlValidation_01;

				// Positions are computed only after the fonts and texts above are set, so the
				// AutoSize label widths used here already reflect the final text.
				int iLeft = 3;
				int iTop = 0;
				int iWidth = 0;
				int iWidth2 = 0;

				iLeft = lblId.Location.X;
				iTop = lblId.Location.Y;
				iWidth = lblId.Size.Width;
				iWidth2 = lblSysName.Size.Width;
				// Each mark sits at its label's right edge pulled back 3 pixels, at the same top;
				// with the designer's lblId at X 22 and width 52, the mark lands at X 71.
				label1.Location = new System.Drawing.Point(iLeft + iWidth - 3, iTop);

				iLeft = lblPassword.Location.X;
				iTop = lblPassword.Location.Y;
				iWidth = lblPassword.Size.Width;
				label5.Location = new System.Drawing.Point(iLeft + iWidth - 3, iTop);

				iLeft = lblSysName.Location.X;
				iTop = lblSysName.Location.Y;
				iWidth = lblSysName.Size.Width;
				label4.Location = new System.Drawing.Point(iLeft + iWidth - 3, iTop);

				iLeft = lblComp.Location.X;
				iTop = lblComp.Location.Y;
				iWidth = lblComp.Size.Width;
				label9.Location = new System.Drawing.Point(iLeft + iWidth - 3, iTop);

				iLeft = lblData.Location.X;
				iTop = lblData.Location.Y;
				iWidth = lblData.Size.Width;
				label10.Location = new System.Drawing.Point(iLeft + iWidth - 3, iTop);

				iLeft = lblCall.Location.X;
				iTop = lblCall.Location.Y;
				iWidth = lblCall.Size.Width;
				label11.Location = new System.Drawing.Point(iLeft + iWidth - 3, iTop);

				// The required-items note is right-aligned to the title label: with lblSetting at
				// X 14 and width 832 its right edge is 846, so a note 89 wide starts at X 757 and
				// keeps its own Y.
				iLeft = lblSetting.Location.X;
				iTop = lblComment2.Location.Y;
				iWidth = lblSetting.Size.Width;
				iWidth2 = lblComment2.Size.Width;
				lblComment2.Location = new System.Drawing.Point(iLeft + iWidth - iWidth2, iTop);

				// Masks the password as typed; LoadSupportSoftSetting later puts the decoded plain
				// text into this box.
				this.txtAdminPass.PasswordChar = '*';
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// 「OK」がクリックされたときのイベント
		/// </summary>
		private void btnExe_Click(object sender, EventArgs e)
		{
			// Saving happens only when IsInputCheck returns null or empty. SaveSystemSetting runs
			// first, and through the short-circuit && SaveSupportSoftSetting runs only if it
			// returned true. If either returns false, the dialog stays open with m_CloseMode still
			// Cancel.
			try
			{
				SSCommon.WriteLog("Response::SupportSoftSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");

				string outMsg = this.IsInputCheck();

				if (string.IsNullOrEmpty(outMsg))
				{
					if (SaveSystemSetting() && SaveSupportSoftSetting())
					{
						m_CloseMode = CloseMode.OK;
					}
				}
				else
				{
					SSCommon.MessageWarning(outMsg);
				}
			}
			catch (Exception ex)
			{
				// IsInputCheck and both save methods show their own error and rethrow, so a
				// failure there also reaches this handler, which closes the dialog.
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
				// 強制終了する場合
				m_CloseMode = CloseMode.OK;
			}
			finally
			{
				// Closing is done in finally so it also happens after the exception path has set
				// OK; a warning or a false save result leaves the form open for correction.
				SSCommon.WriteLog("Response::SupportSoftSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");

				if (m_CloseMode == CloseMode.OK)
				{
					Close();//終了
				}
			}
		}

		/// <summary>
		/// 「キャンセル」がクリックされたときのイベント
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// No state changes here; ClosedMode stays Cancel, as it does for any close that
				// does not go through a successful btnExe_Click.
				this.Close();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// 管理者IDと管理者パスワードのみ使用可能
		/// </summary>
		private void txtLettersAndNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Character code 8 is backspace, let through so text can still be deleted; any
				// other key whose single character is not an ASCII letter or digit is swallowed by
				// setting Handled. Text that arrives without a KeyPress, such as from the load
				// methods, is checked again in IsInputCheck.
				string info = e.KeyChar.ToString();
				string deny = @"^[0-9A-Za-z]+$";

				if ((int)e.KeyChar != 8)
				{
					if (!Regex.IsMatch(info, deny))
					{
						e.Handled = true;
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// ｼｽﾃﾑ名に\　/　:　*　?　"　<　>　|は使用できない
		/// </summary>
		private void txtSysName_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				string info = e.KeyChar.ToString();
				// In this verbatim string the doubled backslashes make the character class block /
				// \ : ; * ? " < > and |; every other character, including spaces, is allowed.
				string deny = @"[/\\\\:;*?""<>|]";

				if (Regex.IsMatch(info, deny))
				{
					e.Handled = true;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		private string IsInputCheck()
		{
	        // Returns the first failing rule's message and moves focus to that box. Checks run in
	        // screen order: ID, password, system name, the three company texts, then the
	        // duplicate-name check. Each box is trimmed in place, so the saved values are the
	        // trimmed ones.
	        var errorMsg = string.Empty;

			try
            {
				ErrChkCommon errChkCommon = new ErrChkCommon();

				// g_FraudStrings is the shared set of forbidden characters; any of them in a field
				// rejects it with the generic input-error message naming that field's label.
				char[] treatment = SSCommon.g_FraudStrings;

				// 入力チェック
				// 管理者ID
				this.txtAdminId.Text = this.txtAdminId.Text.Trim();
	            if (string.IsNullOrEmpty(this.txtAdminId.Text))
	            {
					this.txtAdminId.Focus();
					return MessageCommon.MsgWarAppSettingNoInputID;
				}
				else
				{
					if (this.txtAdminId.Text.IndexOfAny(treatment) > -1)
					{
						this.txtAdminId.Focus();
						return MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", this.lblId.Text);
					}
					else
					{
						// Repeats the keystroke filter's rule over the whole text, catching values
						// that reached the box without a KeyPress.
						if (!Regex.IsMatch(this.txtAdminId.Text, @"^[0-9A-Za-z]+$"))
						{
							this.txtAdminId.Focus();
							return MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", this.lblId.Text);
						}
					}
				}

				// 管理者パスワード
				this.txtAdminPass.Text = this.txtAdminPass.Text.Trim();
				if (string.IsNullOrEmpty(this.txtAdminPass.Text.Trim()))
				{
					this.txtAdminPass.Focus();
					return MessageCommon.MsgWarAppSettingNoInputPW;
				}
				else
				{
					if (this.txtAdminPass.Text.IndexOfAny(treatment) > -1)
					{
						this.txtAdminPass.Focus();
						return MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", this.lblPassword.Text);
					}
					else
					{
						if (!Regex.IsMatch(this.txtAdminPass.Text, @"^[0-9A-Za-z]+$"))
						{
							this.txtAdminPass.Focus();
							return MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", this.lblPassword.Text);
						}
					}
				}

				// ｼｽﾃﾑ名
				this.txtSysName.Text = this.txtSysName.Text.Trim();
				if (string.IsNullOrEmpty(this.txtSysName.Text))
				{
					this.txtSysName.Focus();
					return MessageCommon.MsgWarAppSettingNoInputSysName;
				}

                // IsUnjustString returns a ready message, or null or empty when the text passes,
                // and that message is passed on unchanged.
                errorMsg = errChkCommon.IsUnjustString(this.txtSysName.Text);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    this.txtSysName.Focus();
                    return errorMsg;
                }

				// Length is checked through ErrChkCommon.IsRestriction against the same limit used
				// as the box's MaxLength; a failure also selects the text for retyping.
				if (!errChkCommon.IsRestriction(this.txtSysName.Text, MainDataList.SupportData.iSysnameMaxlength))
				{
					this.txtSysName.Focus();
					this.txtSysName.SelectAll();
					return MessageCommon.MsgWarAppSettingLenOverSysName;
				}
				else
				{
					if (this.txtSysName.Text.IndexOfAny(treatment) > -1)
					{
						this.txtSysName.Focus();
						return MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", this.lblSysName.Text);
					}

					// A leading or trailing dot is refused because this name is used as a folder
					// name and inside the database file name when saving.
					if (this.txtSysName.Text.StartsWith(".") || this.txtSysName.Text.EndsWith("."))
					{
						this.txtSysName.Focus();
						this.txtSysName.SelectAll();
						return MessageCommon.MsgErrNewSysNameNoGood;
					}
				}

				// 施工会社情報
				this.txtComp.Text = this.txtComp.Text.Trim();
				if (string.IsNullOrEmpty(this.txtComp.Text))
				{
					this.txtComp.Focus();
					return MessageCommon.MsgWarNwCamRegNoInput.Replace("[ReplaceString]", SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.SysLblComp + SSConstLanguage.LanguageData.CmnBracketsClose);
				}

                errorMsg = errChkCommon.IsUnjustString(this.txtComp.Text);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    this.txtComp.Focus();
                    return errorMsg;
                }

				// StringSplitOptions.None keeps empty lines, so blank lines count; with a limit of
				// 3, text holding three line breaks splits into 4 parts and is rejected.
				string[] strLines = this.txtComp.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
				if (strLines.Length > MainDataList.SupportData.iSyscompNewLineMax)
				{
					this.txtComp.Focus();
					return MessageCommon.MsgComWarNewlineMax.Replace("[strReplace2]", SSCommon.TryParseString(MainDataList.SupportData.iSyscompNewLineMax)).Replace("[strReplace1]", SSConstLanguage.LanguageData.SysLblComp);
				}

				// Every line must then separately pass the per-line column limit.
				for (int iCnt = 0; iCnt < strLines.Length; iCnt++)
				{
					if (!errChkCommon.IsRestriction(strLines[iCnt], MainDataList.SupportData.iSyscompColumnMaxLen))
					{
						this.txtComp.Focus();
						return MessageCommon.MsgWarAppSettingLenOverComp;
					}
				}

				// 設定ﾃﾞｰﾀ作成会社情報
				this.txtData.Text = this.txtData.Text.Trim();
				if (string.IsNullOrEmpty(this.txtData.Text))
				{
					this.txtData.Focus();
					return MessageCommon.MsgWarNwCamRegNoInput.Replace("[ReplaceString]", SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.SysLblData + SSConstLanguage.LanguageData.CmnBracketsClose);
				}

                errorMsg = errChkCommon.IsUnjustString(this.txtData.Text);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    this.txtData.Focus();
                    return errorMsg;
                }

				// Unlike the company text, the data and contact texts are measured as one string
				// rather than line by line.
				if (!errChkCommon.IsRestriction(this.txtData.Text, MainDataList.SupportData.iSysdataMaxlength))
				{
					this.txtData.Focus();
					return MessageCommon.MsgWarAppSettingLenOverData;
				}

				// 問い合わせ先情報
				this.txtCall.Text = this.txtCall.Text.Trim();
				if (string.IsNullOrEmpty(this.txtCall.Text))
				{
					this.txtCall.Focus();
					return MessageCommon.MsgWarNwCamRegNoInput.Replace("[ReplaceString]", SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.SysLblCall + SSConstLanguage.LanguageData.CmnBracketsClose);
				}

                errorMsg = errChkCommon.IsUnjustString(this.txtCall.Text);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    this.txtCall.Focus();
                    return errorMsg;
                }

				if (!errChkCommon.IsRestriction(this.txtCall.Text, MainDataList.SupportData.iSyscallMaxlength))
				{
					this.txtCall.Focus();
					return MessageCommon.MsgWarAppSettingLenOverCall;
				}

				// システム名称が変更されている場合は以下のチェックを実施
				if (!MainDataList.SystemData.SystemName.Equals(this.txtSysName.Text))
				{
					string strPath = SSCommon.g_ProgramDataPath + @"\SystemData";
					string strTmp = string.Empty;

					if (Directory.Exists(strPath))
					{
						// Any folder directly under SystemData whose name matches, ignoring case,
						// is a clash.
						foreach (string strDir in Directory.GetDirectories(strPath))
						{
							// The folder name is taken after the last separator: under Mono the listed path ends in "/" + name.
							strTmp = Path.GetFileName(strDir);

							if (strTmp.Equals(this.txtSysName.Text, StringComparison.OrdinalIgnoreCase))
							{
								// 同名のシステム名称が登録されている場合はエラー
								// Case is ignored, as the file system does: the name maps to the same folder and database file.
								this.txtSysName.Focus();
								return MessageCommon.MsgErrNewSysOverlap;
							}
						}
					}
				}
            }
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // The message is shown here and the exception is rethrown to btnExe_Click.
                throw;
			}

			// Every failing check returns early, so reaching here means all passed; errorMsg then
			// holds the last IsUnjustString result, which was null or empty, and the caller treats
			// both as success.
			return errorMsg;
		}

		/// <summary>
		/// ｼｽﾃﾑ情報の読み込み
		/// </summary>
		private void LoadSystemSetting()
		{
			try
			{
				// Values are trimmed on load; the company text goes through UnmarshallNewlineCode,
				// the counterpart of the ConvertNewlineCode call SaveSystemSetting uses when it
				// stores the text.
				this.txtSysName.Text = MainDataList.SystemData.SystemName.Trim();
				// cmbTrans uses DropDownList style, so setting Text selects the matching item from
				// the list.
				this.cmbTrans.Text = MainDataList.SystemData.Transmission;
				this.txtComp.Text = SSCommon.UnmarshallNewlineCode(MainDataList.SystemData.ConstCampany.Trim());
				this.txtData.Text = MainDataList.SystemData.CreateCompany.Trim();
				this.txtCall.Text = MainDataList.SystemData.CallCompany.Trim();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
			}
		}

		/// <summary>
		/// 支援ｿﾌﾄ情報の読み込み
		/// </summary>
		/// <remarks></remarks>
		private void LoadSupportSoftSetting()
		{
			try
			{
				this.txtAdminId.Text = MainDataList.SupportData.AdminId.Trim();
				// The stored password is Base64 text; SaveSupportSoftSetting encodes it again with
				// Base64Encode.
				this.txtAdminPass.Text = SSCommon.Base64Decode(MainDataList.SupportData.AdminPass);
				this.txtAdminPass.Text = this.txtAdminPass.Text.Trim();
                
                string strTarget = MainDataList.SupportData.BroadcastNicName;

			    // The stored interface is reselected only if an interface of that name is present
			    // now; interfaces are matched by name, not by Id.
			    if (!string.IsNullOrEmpty(strTarget) 
                    && this._termSearchNicDic.Values.Contains(strTarget))
				{
                    this.cmbNic.Text = MainDataList.SupportData.BroadcastNicName;
				}
				else
				{
				    if (!string.IsNullOrEmpty(strTarget))
				    {
				        SSCommon.WriteLog("Info::SupportSoftSetting::NIC Clear. Because [" + strTarget + "] NOT EXIST.");
                    }

                    // A stored name that no longer exists is logged and the list is left with no
                    // selection; an empty stored name just clears the selection without a log
                    // line.
                    this.cmbNic.SelectedIndex = -1;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
			}
		}

		/// <summary>
		/// ｼｽﾃﾑ情報の書き込み
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		private bool SaveSystemSetting()
		{
	        bool systemSetting = false;

			try
			{
				// ｼｽﾃﾑ名を変更したら、ディレクトリ名も変更
				// システム名称がロードしたシステムのものと変更されたら
				if (!MainDataList.SystemData.SystemName.Trim().Equals(this.txtSysName.Text))
				{
					string strOld = SSCommon.g_LoadSystemDirectry;
					// The parent folder is cut at the last separator: under Mono Path.GetDirectoryName does not split at a backslash.
					string strNew = strOld.Substring(0, strOld.LastIndexOfAny(new[] { '\\', '/' }));
					// The new folder is the old folder's parent plus the new name: a loaded folder
					// ...\Data\Old with the new name New becomes ...\Data\New.
					strNew = strNew + @"\" + this.txtSysName.Text;

					// ｼｽﾃﾑ名称に変更があった場合、通信端末情報の読込フォルダに設定されているｼｽﾃﾑ名のパスを変更する
					foreach (TerminalBaseDataList item in MainDataList.TerminalBaseList.Values)
					{
						// Each terminal's LoadDirectory keeps only its last path part and is
						// rebuilt under the new folder's Setting subfolder, so ...\Old\Setting\t1
						// becomes ...\New\Setting\t1.
						string strLoadDirectoryFile = System.IO.Path.GetFileName(item.TerminalData["LoadDirectory"]);
						item.TerminalData["LoadDirectory"] = strNew;
						item.TerminalData["LoadDirectory"] += @"\Setting";
						item.TerminalData["LoadDirectory"] += @"\" + strLoadDirectoryFile;
					}

					// システムデータベースのリネーム
					string newDataBase01 = SSCommon.g_ProgramDataPath + @"\SystemData\NewIXSystem" + MainDataList.SystemData.SystemName + ".db";
					string newDataBase02 = SSCommon.g_ProgramDataPath + @"\SystemData\NewIXSystem" + this.txtSysName.Text.Trim() + ".db";

					MethodCommon.DeleteFile(newDataBase02);
					if (File.Exists(newDataBase01))
					{
						MethodCommon.CopyFile(newDataBase01, newDataBase02);
					}
					
					// Directory.Move throws IOException if the destination exists, and that
					// exception is rethrown to btnExe_Click; the global load path and
					// LastSessionPath are updated only after the move succeeds.
					Directory.Move(strOld, strNew);
					SSCommon.g_LoadSystemDirectry = strNew;
					MainDataList.SupportData.LastSessionPath = strNew;
				}

				// The MainDataList values are updated before writing, whether or not the write
				// below succeeds.
				MainDataList.SystemData.SystemName = this.txtSysName.Text.Trim();
				MainDataList.SystemData.ConstCampany = SSCommon.ConvertNewlineCode(this.txtComp.Text.Trim());
				MainDataList.SystemData.CreateCompany = this.txtData.Text.Trim();
				MainDataList.SystemData.CallCompany = this.txtCall.Text.Trim();
				MainDataList.SystemData.Transmission = this.cmbTrans.Text.Trim();
	            
				// ｼｽﾃﾑの情報を記録
				if (SSCommon.WriteSystemSettingXML(SSCommon.g_LoadSystemDirectry) == System.Windows.Forms.DialogResult.OK)
				{
					SSCommon.IsLoadFileSystemData();
                    systemSetting = true;
				}

			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
			}

			return systemSetting;
		}

		/// <summary>
		/// 支援ｿﾌﾄ情報の書き込み
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		private bool SaveSupportSoftSetting()
		{
	        bool saveSupportSoft = false;

			try
			{
				// Both credentials were validated and trimmed by IsInputCheck before this runs.
				MainDataList.SupportData.AdminId = this.txtAdminId.Text;
				MainDataList.SupportData.AdminPass = SSCommon.Base64Encode(this.txtAdminPass.Text);

			    // An empty selection leaves the previously stored interface name unchanged rather
			    // than clearing it.
			    if (!string.IsNullOrEmpty(this.cmbNic.Text))
			    {
                    MainDataList.SupportData.BroadcastNicName = this.cmbNic.Text;

			    }

				// Returns true only when the settings file write reports OK; the in-memory values
				// stay updated either way.
				if (SSCommon.WriteSupportSoftSettingFile() == System.Windows.Forms.DialogResult.OK)
                {
                    saveSupportSoft = true;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
			}

			return saveSupportSoft;
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Standard designer disposal: releases the components container, then lets the base form
		/// dispose the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout that creates and positions the controls; InitializeFontAndLabelText
		/// overwrites the fonts and texts set here, so the constructor must call this method first.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportSoftSetting));
			this.lblSetting = new System.Windows.Forms.Label();
			this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
			this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnExe = new System.Windows.Forms.Button();
			this.grbSupport = new System.Windows.Forms.GroupBox();
			this.lblNic = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtAdminPass = new SupportTool.Controls.BaseTextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblIdPass = new System.Windows.Forms.Label();
			this.txtAdminId = new SupportTool.Controls.BaseTextBox();
			this.lblId = new System.Windows.Forms.Label();
			this.grbSystem = new System.Windows.Forms.GroupBox();
			this.lblComment = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtCall = new SupportTool.Controls.BaseTextBox();
			this.txtData = new SupportTool.Controls.BaseTextBox();
			this.txtComp = new SupportTool.Controls.BaseTextBox();
			this.lblCall = new System.Windows.Forms.Label();
			this.lblData = new System.Windows.Forms.Label();
			this.lblComp = new System.Windows.Forms.Label();
			this.lblCompDataCall = new System.Windows.Forms.Label();
			this.cmbTrans = new SupportTool.Controls.BaseComboBoxNoEdit();
			this.lblTrans = new System.Windows.Forms.Label();
			this.lblSysName = new System.Windows.Forms.Label();
			this.txtSysName = new SupportTool.Controls.BaseTextBox();
			this.lblComment2 = new System.Windows.Forms.Label();
			this.cmbNic = new SupportTool.Controls.BaseComboBoxNoEdit();
			this.grbSupport.SuspendLayout();
			this.grbSystem.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSetting
			// 
			this.lblSetting.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSetting.Location = new System.Drawing.Point(14, 11);
			this.lblSetting.Name = "lblSetting";
			this.lblSetting.Size = new System.Drawing.Size(832, 43);
			this.lblSetting.TabIndex = 1;
			this.lblSetting.Text = "ｼｽﾃﾑ支援ｿﾌﾄの設定";
			this.lblSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// rctTitle
			// 
			this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
			this.rctTitle.BorderWidth = 2;
			this.rctTitle.Location = new System.Drawing.Point(13, 10);
			this.rctTitle.Name = "Rect2";
			this.rctTitle.Size = new System.Drawing.Size(834, 45);
			// 
			// shcTitle
			// 
			this.shcTitle.Location = new System.Drawing.Point(0, 0);
			this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
			this.shcTitle.Name = "shcTitle";
			this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
			this.shcTitle.Size = new System.Drawing.Size(864, 547);
			this.shcTitle.TabIndex = 0;
			this.shcTitle.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Location = new System.Drawing.Point(731, 498);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 40);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnExe
			// 
			this.btnExe.BackColor = System.Drawing.Color.Transparent;
			this.btnExe.Location = new System.Drawing.Point(625, 498);
			this.btnExe.Name = "btnExe";
			this.btnExe.Size = new System.Drawing.Size(100, 40);
			this.btnExe.TabIndex = 5;
			this.btnExe.Text = "登録";
			this.btnExe.UseVisualStyleBackColor = false;
			// 
			// grbSupport
			// 
			this.grbSupport.Controls.Add(this.cmbNic);
			this.grbSupport.Controls.Add(this.lblNic);
			this.grbSupport.Controls.Add(this.label1);
			this.grbSupport.Controls.Add(this.label5);
			this.grbSupport.Controls.Add(this.txtAdminPass);
			this.grbSupport.Controls.Add(this.lblPassword);
			this.grbSupport.Controls.Add(this.lblIdPass);
			this.grbSupport.Controls.Add(this.txtAdminId);
			this.grbSupport.Controls.Add(this.lblId);
			this.grbSupport.Location = new System.Drawing.Point(13, 73);
			this.grbSupport.Name = "grbSupport";
			this.grbSupport.Size = new System.Drawing.Size(317, 418);
			this.grbSupport.TabIndex = 3;
			this.grbSupport.TabStop = false;
			this.grbSupport.Text = "ｼｽﾃﾑ支援ｿﾌﾄの設定";
			// 
			// lblNic
			// 
			this.lblNic.AutoSize = true;
			this.lblNic.Location = new System.Drawing.Point(22, 358);
			this.lblNic.Name = "lblNic";
			this.lblNic.Size = new System.Drawing.Size(48, 12);
			this.lblNic.TabIndex = 7;
			this.lblNic.Text = "NIC選択";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(80, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(17, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "※";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.Color.Red;
			this.label5.Location = new System.Drawing.Point(109, 81);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(17, 12);
			this.label5.TabIndex = 5;
			this.label5.Text = "※";
			// 
			// txtAdminPass
			// 
			this.txtAdminPass.InputMask = "";
			this.txtAdminPass.KeyName = "";
			this.txtAdminPass.Location = new System.Drawing.Point(148, 99);
			this.txtAdminPass.Name = "txtAdminPass";
			this.txtAdminPass.Size = new System.Drawing.Size(159, 19);
			this.txtAdminPass.TabIndex = 6;
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(22, 81);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(84, 12);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = "管理者ﾊﾟｽﾜｰﾄﾞ";
			// 
			// lblIdPass
			// 
			this.lblIdPass.AutoSize = true;
			this.lblIdPass.Location = new System.Drawing.Point(11, 21);
			this.lblIdPass.Name = "lblIdPass";
			this.lblIdPass.Size = new System.Drawing.Size(91, 12);
			this.lblIdPass.TabIndex = 0;
			this.lblIdPass.Text = "ID、ﾊﾟｽﾜｰﾄﾞ設定";
			// 
			// txtAdminId
			// 
			this.txtAdminId.InputMask = "";
			this.txtAdminId.KeyName = "";
			this.txtAdminId.Location = new System.Drawing.Point(148, 61);
			this.txtAdminId.Name = "txtAdminId";
			this.txtAdminId.Size = new System.Drawing.Size(159, 19);
			this.txtAdminId.TabIndex = 3;
			// 
			// lblId
			// 
			this.lblId.AutoSize = true;
			this.lblId.Location = new System.Drawing.Point(22, 43);
			this.lblId.Name = "lblId";
			this.lblId.Size = new System.Drawing.Size(52, 12);
			this.lblId.TabIndex = 1;
			this.lblId.Text = "管理者ID";
			// 
			// grbSystem
			// 
			this.grbSystem.Controls.Add(this.lblComment);
			this.grbSystem.Controls.Add(this.label4);
			this.grbSystem.Controls.Add(this.label11);
			this.grbSystem.Controls.Add(this.label10);
			this.grbSystem.Controls.Add(this.label9);
			this.grbSystem.Controls.Add(this.txtCall);
			this.grbSystem.Controls.Add(this.txtData);
			this.grbSystem.Controls.Add(this.txtComp);
			this.grbSystem.Controls.Add(this.lblCall);
			this.grbSystem.Controls.Add(this.lblData);
			this.grbSystem.Controls.Add(this.lblComp);
			this.grbSystem.Controls.Add(this.lblCompDataCall);
			this.grbSystem.Controls.Add(this.cmbTrans);
			this.grbSystem.Controls.Add(this.lblTrans);
			this.grbSystem.Controls.Add(this.lblSysName);
			this.grbSystem.Controls.Add(this.txtSysName);
			this.grbSystem.Location = new System.Drawing.Point(336, 73);
			this.grbSystem.Name = "grbSystem";
			this.grbSystem.Size = new System.Drawing.Size(510, 418);
			this.grbSystem.TabIndex = 4;
			this.grbSystem.TabStop = false;
			this.grbSystem.Text = "ｼｽﾃﾑの設定";
			// 
			// lblComment
			// 
			this.lblComment.AutoSize = true;
			this.lblComment.ForeColor = System.Drawing.Color.Red;
			this.lblComment.Location = new System.Drawing.Point(13, 156);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(245, 12);
			this.lblComment.TabIndex = 8;
			this.lblComment.Text = "IX-MV7 端末情報/お問い合わせに表示されます。";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Red;
			this.label4.Location = new System.Drawing.Point(139, 42);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(17, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "※";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ForeColor = System.Drawing.Color.Red;
			this.label11.Location = new System.Drawing.Point(94, 337);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(17, 12);
			this.label11.TabIndex = 14;
			this.label11.Text = "※";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.Color.Red;
			this.label10.Location = new System.Drawing.Point(175, 272);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(17, 12);
			this.label10.TabIndex = 11;
			this.label10.Text = "※";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.Color.Red;
			this.label9.Location = new System.Drawing.Point(97, 138);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(17, 12);
			this.label9.TabIndex = 7;
			this.label9.Text = "※";
			// 
			// txtCall
			// 
			this.txtCall.InputMask = "";
			this.txtCall.KeyName = "";
			this.txtCall.Location = new System.Drawing.Point(15, 353);
			this.txtCall.Multiline = true;
			this.txtCall.Name = "txtCall";
			this.txtCall.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCall.Size = new System.Drawing.Size(480, 42);
			this.txtCall.TabIndex = 15;
			// 
			// txtData
			// 
			this.txtData.InputMask = "";
			this.txtData.KeyName = "";
			this.txtData.Location = new System.Drawing.Point(15, 288);
			this.txtData.Multiline = true;
			this.txtData.Name = "txtData";
			this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtData.Size = new System.Drawing.Size(480, 42);
			this.txtData.TabIndex = 12;
			// 
			// txtComp
			// 
			this.txtComp.InputMask = "";
			this.txtComp.KeyName = "";
			this.txtComp.Location = new System.Drawing.Point(16, 177);
			this.txtComp.Multiline = true;
			this.txtComp.Name = "txtComp";
			this.txtComp.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.txtComp.Size = new System.Drawing.Size(480, 90);
			this.txtComp.TabIndex = 9;
			this.txtComp.WordWrap = false;
			// 
			// lblCall
			// 
			this.lblCall.AutoSize = true;
			this.lblCall.Location = new System.Drawing.Point(13, 337);
			this.lblCall.Name = "lblCall";
			this.lblCall.Size = new System.Drawing.Size(75, 12);
			this.lblCall.TabIndex = 13;
			this.lblCall.Text = "問合せ先情報";
			// 
			// lblData
			// 
			this.lblData.AutoSize = true;
			this.lblData.Location = new System.Drawing.Point(14, 272);
			this.lblData.Name = "lblData";
			this.lblData.Size = new System.Drawing.Size(125, 12);
			this.lblData.TabIndex = 10;
			this.lblData.Text = "設定ﾃﾞｰﾀ作成会社情報";
			// 
			// lblComp
			// 
			this.lblComp.AutoSize = true;
			this.lblComp.Location = new System.Drawing.Point(14, 138);
			this.lblComp.Name = "lblComp";
			this.lblComp.Size = new System.Drawing.Size(77, 12);
			this.lblComp.TabIndex = 6;
			this.lblComp.Text = "施工会社情報";
			// 
			// lblCompDataCall
			// 
			this.lblCompDataCall.AutoSize = true;
			this.lblCompDataCall.Location = new System.Drawing.Point(14, 114);
			this.lblCompDataCall.Name = "lblCompDataCall";
			this.lblCompDataCall.Size = new System.Drawing.Size(296, 12);
			this.lblCompDataCall.TabIndex = 5;
			this.lblCompDataCall.Text = "施工会社、設定ﾃﾞｰﾀ作成会社、その他問い合わせ先の入力";
			// 
			// cmbTrans
			// 
			this.cmbTrans.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbTrans.FormattingEnabled = true;
			this.cmbTrans.KeyName = "";
			this.cmbTrans.Location = new System.Drawing.Point(202, 73);
			this.cmbTrans.Name = "cmbTrans";
			this.cmbTrans.Size = new System.Drawing.Size(293, 20);
			this.cmbTrans.TabIndex = 4;
			// 
			// lblTrans
			// 
			this.lblTrans.AutoSize = true;
			this.lblTrans.Location = new System.Drawing.Point(14, 76);
			this.lblTrans.Name = "lblTrans";
			this.lblTrans.Size = new System.Drawing.Size(53, 12);
			this.lblTrans.TabIndex = 3;
			this.lblTrans.Text = "通信方式";
			// 
			// lblSysName
			// 
			this.lblSysName.AutoSize = true;
			this.lblSysName.Location = new System.Drawing.Point(14, 42);
			this.lblSysName.Name = "lblSysName";
			this.lblSysName.Size = new System.Drawing.Size(69, 12);
			this.lblSysName.TabIndex = 0;
			this.lblSysName.Text = "ｼｽﾃﾑの名称";
			// 
			// txtSysName
			// 
			this.txtSysName.InputMask = "";
			this.txtSysName.KeyName = "";
			this.txtSysName.Location = new System.Drawing.Point(202, 39);
			this.txtSysName.Name = "txtSysName";
			this.txtSysName.Size = new System.Drawing.Size(293, 19);
			this.txtSysName.TabIndex = 2;
			// 
			// lblComment2
			// 
			this.lblComment2.AutoSize = true;
			this.lblComment2.ForeColor = System.Drawing.Color.Red;
			this.lblComment2.Location = new System.Drawing.Point(605, 62);
			this.lblComment2.Name = "lblComment2";
			this.lblComment2.Size = new System.Drawing.Size(89, 12);
			this.lblComment2.TabIndex = 2;
			this.lblComment2.Text = "※入力必須項目";
			// 
			// cmbNic
			// 
			this.cmbNic.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbNic.FormattingEnabled = true;
			this.cmbNic.KeyName = "";
			this.cmbNic.Location = new System.Drawing.Point(148, 375);
			this.cmbNic.Name = "cmbSYS_BROADCAST_NIC";
			this.cmbNic.Size = new System.Drawing.Size(159, 20);
			this.cmbNic.TabIndex = 8;
			// 
			// SupportSoftSetting
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(864, 547);
			this.Controls.Add(this.lblComment2);
			this.Controls.Add(this.grbSystem);
			this.Controls.Add(this.grbSupport);
			this.Controls.Add(this.btnExe);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblSetting);
			this.Controls.Add(this.shcTitle);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SupportSoftSetting";
			this.Text = "SupportSoftSetting";
			this.grbSupport.ResumeLayout(false);
			this.grbSupport.PerformLayout();
			this.grbSystem.ResumeLayout(false);
			this.grbSystem.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Controls created in InitializeComponent; the six numbered labels are the required-field
		/// marks repositioned at runtime.
		/// </summary>
		private System.Windows.Forms.Label lblSetting;
		private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnExe;
		private System.Windows.Forms.GroupBox grbSupport;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblIdPass;
		private System.Windows.Forms.Label lblId;
		private System.Windows.Forms.GroupBox grbSystem;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblCall;
		private System.Windows.Forms.Label lblData;
		private System.Windows.Forms.Label lblComp;
		private System.Windows.Forms.Label lblCompDataCall;
		private SupportTool.Controls.BaseComboBoxNoEdit cmbTrans;
		private System.Windows.Forms.Label lblTrans;
		private System.Windows.Forms.Label lblSysName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private SupportTool.Controls.BaseTextBox txtAdminPass;
		private SupportTool.Controls.BaseTextBox txtAdminId;
		private SupportTool.Controls.BaseTextBox txtCall;
		private SupportTool.Controls.BaseTextBox txtData;
		private SupportTool.Controls.BaseTextBox txtComp;
		private SupportTool.Controls.BaseTextBox txtSysName;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.Label lblComment2;
		private System.Windows.Forms.Label lblNic;
		private SupportTool.Controls.BaseComboBoxNoEdit cmbNic;
	}
}
