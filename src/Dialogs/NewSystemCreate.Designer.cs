using System;
using System.Windows.Forms;
using System.Reflection;
using SupportTool.Forms;
using SupportTool.Controls;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Sql;
using System.IO;
using System.Threading;

namespace SupportTool.Dialogs
{
    public partial class NewSystemCreate : DialogDisplay
    {

        #region Private Method
        /// <summary>入力情報チェック</summary>
        private bool IsInputChk(out int iRegCnt)
        {
            bool blnRtn = false;

            try
            {
                ErrChkCommon cErrChk = new ErrChkCommon();

                int iIxMvCnt = 0;
                int iIxdaCnt = 0;
                int iIxbaCnt = 0;
                int iIxmv7Cnt = 0;
                int iIxrsCnt = 0;
                int iIxwmaCnt = 0;
                int iIxspmicCnt = 0;
                int iIxdvCnt = 0;
                int iIxssCnt = 0;
                int iIxeaCnt = 0;
                int iIxdvmCnt = 0;
                int iIxfaCnt = 0;
                int iIxss2gCnt = 0;
                int iIxdbtCnt = 0;
                int iIxbbtCnt = 0;
                int iIxmv7tCnt = 0;
                int iIxrstCnt = 0;
                int iIxdvtCnt = 0;
                int iIxss2gtCnt = 0;
                int iIxeatCnt = 0;
                int iIxsoftCnt = 0;

                string strMessage = string.Empty;
                int iCount = 0;

                iRegCnt = iCount;

                //IX-DA
                iIxdaCnt = SSCommon.TryParseInt32(txtIxda.Text);
                if (iIxdaCnt < 0)
                {
                    iIxdaCnt = 0;
                }

                //IX-BA
                iIxbaCnt = SSCommon.TryParseInt32(txtIxba.Text);
                if (iIxbaCnt < 0)
                {
                    iIxbaCnt = 0;
                }

                //IX-MV
                iIxMvCnt = SSCommon.TryParseInt32(txtIxmv.Text);
                if (iIxMvCnt < 0)
                {
                    iIxMvCnt = 0;
                }

                //IX-MV7
                iIxmv7Cnt = SSCommon.TryParseInt32(txtIxmv7.Text);
                if (iIxmv7Cnt < 0)
                {
                    iIxmv7Cnt = 0;
                }

                //IXG-2C7
                iIxsoftCnt = SSCommon.TryParseInt32(txtIxsoft.Text);
                if (iIxsoftCnt < 0)
                {
                    iIxsoftCnt = 0;
                }

                //IX-DR
                iIxrsCnt = SSCommon.TryParseInt32(txtIxrs.Text);
                if (iIxrsCnt < 0)
                {
                    iIxrsCnt = 0;
                }

                //IXW-MA
                iIxwmaCnt = SSCommon.TryParseInt32(txtIxwma.Text);
                if (iIxwmaCnt < 0)
                {
                    iIxwmaCnt = 0;
                }

                //IXW-SPMIC
                iIxspmicCnt = SSCommon.TryParseInt32(txtIxspmic.Text);
                if (iIxspmicCnt < 0)
                {
                    iIxspmicCnt = 0;
                }

                //IX-DV
                iIxdvCnt = SSCommon.TryParseInt32(txtIxdv.Text);
                if (iIxdvCnt < 0)
                {
                    iIxdvCnt = 0;
                }

                //IX-SS
                iIxssCnt = SSCommon.TryParseInt32(txtIxss.Text);
                if (iIxssCnt < 0)
                {
                    iIxssCnt = 0;
                }

                //IX-EA
                iIxeaCnt = SSCommon.TryParseInt32(txtIxea.Text);
                if (iIxeaCnt < 0)
                {
                    iIxeaCnt = 0;
                }

                //IX-DVM
                iIxdvmCnt = SSCommon.TryParseInt32(txtIxdvm.Text);
                if (iIxdvmCnt < 0)
                {
                    iIxdvmCnt = 0;
                }

                //IX-FA 
                iIxfaCnt = SSCommon.TryParseInt32(txtIxfa.Text);
                if (iIxfaCnt < 0)
                {
                    iIxfaCnt = 0;
                }

                //IX-SS2G
                iIxss2gCnt = SSCommon.TryParseInt32(txtIxss2g.Text);
                if (iIxss2gCnt < 0)
                {
                    iIxss2gCnt = 0;
                }

                //IX-DBT
                iIxdbtCnt = SSCommon.TryParseInt32(txtIxdbt.Text);
                if (iIxdbtCnt < 0)
                {
                    iIxdbtCnt = 0;
                }

                //IX-BBT
                iIxbbtCnt = SSCommon.TryParseInt32(txtIxbbt.Text);
                if (iIxbbtCnt < 0)
                {
                    iIxbbtCnt = 0;
                }

                //IX-MV7-T
                iIxmv7tCnt = SSCommon.TryParseInt32(txtIxmv7t.Text);
                if (iIxmv7tCnt < 0)
                {
                    iIxmv7tCnt = 0;
                }

                //IX-DR-T
                iIxrstCnt = SSCommon.TryParseInt32(txtIxrst.Text);
                if (iIxrstCnt < 0)
                {
                    iIxrstCnt = 0;
                }

                //IX-DV-T
                iIxdvtCnt = SSCommon.TryParseInt32(txtIxdvt.Text);
                if (iIxdvtCnt < 0)
                {
                    iIxdvtCnt = 0;
                }

                //IX-SS2G-T
                iIxss2gtCnt = SSCommon.TryParseInt32(txtIxss2gt.Text);
                if (iIxss2gtCnt < 0)
                {
                    iIxss2gtCnt = 0;
                }

                //IX-EA-T
                iIxeatCnt = SSCommon.TryParseInt32(txtIxeat.Text);
                if (iIxeatCnt < 0)
                {
                    iIxeatCnt = 0;
                }

                MainDataList.SystemData.iLastNoInterphone = iIxMvCnt + iIxmv7Cnt + iIxmv7tCnt;
                MainDataList.SystemData.iLastNoCameraDoorphone = iIxdaCnt + iIxdvCnt + iIxeaCnt + iIxdvmCnt + iIxdbtCnt + iIxdvtCnt + iIxeatCnt;
                MainDataList.SystemData.iLastNoDoorphone = iIxbaCnt + iIxssCnt + iIxss2gCnt + iIxfaCnt + iIxbbtCnt + iIxss2gtCnt;
                MainDataList.SystemData.iLastNoHandset = iIxrsCnt + iIxrstCnt;
                MainDataList.SystemData.iLastNoAdapter = iIxwmaCnt;
                MainDataList.SystemData.iLastNoAdapterTerm = iIxspmicCnt;
                MainDataList.SystemData.iLastNoPcApplication = iIxsoftCnt;

                iCount = (iIxbaCnt + iIxdaCnt + iIxMvCnt + iIxmv7Cnt + iIxrsCnt + iIxwmaCnt + iIxspmicCnt + iIxdvCnt + iIxssCnt + iIxeaCnt + iIxfaCnt + iIxss2gCnt + iIxsoftCnt + iIxdvmCnt + iIxdbtCnt + iIxbbtCnt + iIxmv7tCnt + iIxrstCnt + iIxdvtCnt + iIxss2gtCnt + iIxeatCnt);

                //登録台数チェック
                iRegCnt = iCount;
                if (iCount < 1)
                {
                    //Error
                    txtIxmv7.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgErrNewSysDevice);
                    return blnRtn;
                }

                // システム名チェック
                // 入力有無
                txtSysName.Text = txtSysName.Text.Trim();
                if (string.IsNullOrEmpty(txtSysName.Text))
                {
                    txtSysName.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgWarAppSettingNoInputSysName);
                    return blnRtn;
                }
                //禁止文字
                strMessage = cErrChk.IsUnjustString(txtSysName.Text);
                if (!string.IsNullOrEmpty(strMessage))
                {
                    txtSysName.Focus();
                    SSCommon.MessageWarning(strMessage);
                    return blnRtn;
                }
                //文字数
                if (!cErrChk.IsRestriction(txtSysName.Text, MainDataList.SupportData.iSysnameMaxlength))
                {
                    txtSysName.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgWarAppSettingLenOverSysName);
                    return blnRtn;
                }
                //入力制限文字
                char[] objChars = SSCommon.g_FraudStrings;
                if (txtSysName.Text.IndexOfAny(objChars) > -1)
                {
                    txtSysName.Focus();
                    txtSysName.SelectAll();
                    SSCommon.MessageWarning(MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", lblSysName.Text));
                    return blnRtn;
                }
                //システム名「.」始点or終点でない.
                // 先頭、末尾が「.」のとき
                if ((txtSysName.Text.StartsWith(".") || (txtSysName.Text.EndsWith("."))))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgErrNewSysNameNoGood);
                    txtSysName.Focus();
                    txtSysName.SelectAll();
                    return blnRtn;
                }
                //データベース上のシステムと重複
                string strSystemPath = SSCommon.g_ProgramDataPath + "\\SystemData" + "\\" + txtSysName.Text;
                if (Directory.Exists(strSystemPath))
                {
                    txtSysName.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgErrNewSysOverlap);
                    return blnRtn;
                }


                //施工会社チェック
                // 入力有無
                txtComp.Text = txtComp.Text.Trim();
                if (string.IsNullOrEmpty(txtComp.Text))
                {
                    txtComp.Focus();

                    SSCommon.MessageWarning(MessageCommon.MsgWarNwCamRegNoInput.Replace("[ReplaceString]",
                                    SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.SysLblComp + SSConstLanguage.LanguageData.CmnBracketsClose));
                    return blnRtn;
                }
                //禁止文字
                strMessage = cErrChk.IsUnjustString(txtComp.Text);
                if (!string.IsNullOrEmpty(strMessage))
                {
                    txtComp.Focus();
                    SSCommon.MessageWarning(strMessage);
                    return blnRtn;
                }
                //改行数
                string[] ssSplitComp = txtComp.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                if (ssSplitComp.Length > MainDataList.SupportData.iSyscompNewLineMax)
                {
                    txtComp.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgComWarNewlineMax.Replace("[strReplace2]", SSCommon.TryParseString(MainDataList.SupportData.iSyscompNewLineMax)).Replace("[strReplace1]", SSConstLanguage.LanguageData.SysLblComp));
                    return blnRtn;
                }
                //1行あたりの文字数
                for (int iCntSplitTxt = 0; iCntSplitTxt < ssSplitComp.Length; iCntSplitTxt++)
                {
                    if (!cErrChk.IsRestriction(ssSplitComp[iCntSplitTxt], MainDataList.SupportData.iSyscompColumnMaxLen))
                    {
                        txtComp.Focus();
                        SSCommon.MessageWarning(MessageCommon.MsgWarAppSettingLenOverComp);
                        return blnRtn;
                    }
                }

                //データチェック
                // 入力有無
                txtData.Text = txtData.Text.Trim();
                if (string.IsNullOrEmpty(txtData.Text))
                {
                    txtData.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgWarNwCamRegNoInput.Replace("[ReplaceString]",
                                    SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.SysLblData + SSConstLanguage.LanguageData.CmnBracketsClose));
                    return blnRtn;
                }
                //禁止文字
                strMessage = cErrChk.IsUnjustString(txtData.Text);
                if (!string.IsNullOrEmpty(strMessage))
                {
                    txtData.Focus();
                    SSCommon.MessageWarning(strMessage);
                    return blnRtn;
                }
                //文字数
                if (!cErrChk.IsRestriction(txtData.Text, MainDataList.SupportData.iSysdataMaxlength))
                {
                    txtData.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgWarAppSettingLenOverData);
                    return blnRtn;
                }

                //担当者チェック
                // 入力有無
                txtCall.Text = txtCall.Text.Trim();
                if (string.IsNullOrEmpty(txtCall.Text))
                {
                    txtCall.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgWarNwCamRegNoInput.Replace("[ReplaceString]",
                                    SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.SysLblCall + SSConstLanguage.LanguageData.CmnBracketsClose));
                    return blnRtn;
                }
                //禁止文字
                strMessage = cErrChk.IsUnjustString(txtCall.Text);
                if (!string.IsNullOrEmpty(strMessage))
                {
                    txtCall.Focus();
                    SSCommon.MessageWarning(strMessage);
                    return blnRtn;
                }
                //文字数
                if (!cErrChk.IsRestriction(txtCall.Text, MainDataList.SupportData.iSyscallMaxlength))
                {
                    txtCall.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgWarAppSettingLenOverCall);
                    return blnRtn;
                }



                // Systemidチェック
                // 入力有無
                txtSystemId.Text = txtSystemId.Text.Trim();
                if (string.IsNullOrEmpty(txtSystemId.Text))
                {
                    txtSystemId.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgWarNwCamRegNoInput.Replace("[ReplaceString]",
                                    SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.NewCreateSystemid + SSConstLanguage.LanguageData.CmnBracketsClose));
                    return blnRtn;
                }

                // 全体管理者と同じか
                if (SSConst.DefaultAdminID.Equals(txtSystemId.Text))
                {
                    txtSystemId.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgComErrSameInitial.Replace("[ReplaceString]", SSConstLanguage.LanguageData.NewCreateSystemid));
                    return blnRtn;
                }
                // NG判定
                if (SSConst.NGID.Equals(txtSystemId.Text.ToLower()))
                {
                    txtSystemId.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgWarIdpassNotUsed);
                    return blnRtn;
                }
                if (!cErrChk.IsInputItem(txtSystemId.KeyName, txtSystemId.Text, false))
                {
                    txtSystemId.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgWarNWCamInputErr);
                    return blnRtn;
                }

                // system_pass
                // 入力有無
                txtSystemPassword.Text = txtSystemPassword.Text.Trim();
                if (string.IsNullOrEmpty(txtSystemPassword.Text))
                {
                    txtSystemPassword.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgWarNwCamRegNoInput.Replace("[ReplaceString]",
                                    SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.NewCreateSystemPassword + SSConstLanguage.LanguageData.CmnBracketsClose));
                    return blnRtn;
                }

                // 全体管理者と同じか
                if (SSConst.DefaultAdminID.Equals(txtSystemPassword.Text))
                {
                    txtSystemPassword.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgComErrSameInitial.Replace("[ReplaceString]", SSConstLanguage.LanguageData.NewCreateSystemPassword));
                    return blnRtn;
                }

                if (!cErrChk.IsInputItem(txtSystemPassword.KeyName, txtSystemPassword.Text, false))
                {
                    txtSystemPassword.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgWarNWCamInputErr);
                    return blnRtn;
                }

                if (chkExtend.Checked == false)
                {
                    //登録数が500を超えていないか
                    if (iCount > 500)
                    {
                        //Error
                        SSCommon.MessageWarning(MessageCommon.MsgErrNewSysCnt.Replace("[ReplaceString]", SSCommon.TryParseString(500)));
                        txtIxmv7.Focus();
                        return blnRtn;
                    }
                }
                else if (iIxMvCnt > 0)
                {
                    //拡張の場合IX-MVは不可
                    //Error
                    txtIxmv.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgErrNewSysNotNewIX.Replace("[strReplace1]", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-MV")].TypeName));
                    return blnRtn;
                }


                //IXW-MA数チェック

                if (iIxwmaCnt > 500)
                {
                    //Error
                    txtIxwma.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgErrNewSysTermmaxCnt.Replace("[strReplace1]", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IXW-MA")].TypeName).Replace("[strReplace2]", SSCommon.TryParseString(500)));
                    return blnRtn;
                }

                //登録数が9999を超えていないか
                if (iCount > 9999)
                {
                    //Error
                    txtIxmv7.Focus();
                    SSCommon.MessageWarning(MessageCommon.MsgErrNewSysCnt.Replace("[ReplaceString]", SSCommon.TryParseString(9999)));
                    return blnRtn;
                }

                blnRtn = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return blnRtn;
        }

        /// <summary>DBスレッド</summary>
        private void DeleteThread(object args)
        {
            try
            {
                object[] obj = (object[])args;
                System.Data.SQLite.SQLiteConnection sqlCon = (System.Data.SQLite.SQLiteConnection)obj[0];
                string strDeleteFolder = (string)obj[1];

                //データベースの削除
                SSCommon.DBDeleteDirectory(SSCommon.g_LoadSystemDirectry);

                //データベースの初期化を行う
                sqlCon = SQLCommon.OpenDataBese(true);
                SQLCommon.CloseDataBese(ref sqlCon);

                MethodCommon.DeleteFile(strDeleteFolder);
            }
            catch (Exception ex)
            {
                //共通ｸﾗｽの例外処理を行わない
                SSCommon.WriteLog("Exception::SystemConfigInputDialog::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
            }
        }
        #endregion

        #region IDisposableメンバ
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
