/*
 * Checks user input. It measures a string's width in half-width units against a limit, tests
 * single key presses against regex patterns from the loaded input-style settings, and rejects
 * strings that hold certain characters. The text box and combo box overloads take the value and
 * the control's KeyName and pass them to another IsNotErrInputData overload. IsConsistency
 * compares a terminal's data with the same node read from the SQLite database. It walks
 * SSConst.IS_CONSISTENCY in order and stops at the first mismatch.
 */
using Renci.SshNet.Security.Cryptography;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Sql;
using System;
using System.Data.SQLite;
using System.Globalization;
using System.Net.Security;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SupportTool.Commons
{
	public partial class ErrChkCommon
	{
		/// <summary>
		/// 指定の文字数以下ならtrueを返す
		/// </summary>
		/// <param name="tstrValue">入力された文字列</param>
		/// <returns>真/偽</returns>
		public bool IsRestriction(string tstrValue, int intRes)
		{
			bool blnResult = false;
			// Running width: each text element adds 1 if narrow and 2 if wide.
			int intChkLen = 0;
			try
			{
				// StringInfo splits the string into text elements, so a surrogate pair or a base
				// character with combining marks is measured as one element.
				StringInfo objSi = new StringInfo(tstrValue);
				string strTmp = string.Empty;
				for(int i = 0 ; i < objSi.LengthInTextElements ; ++i)
				{
					strTmp = objSi.SubstringByTextElements(i, 1);
					// An element made of two or more UTF-16 chars, such as a surrogate pair or a
					// combined sequence, always counts as 2.
					if(2 <= strTmp.Length)
					{
						intChkLen = intChkLen + 2;
					}
					else if(2 <= Encoding.GetEncoding("UTF-8").GetByteCount(strTmp))
					{
						if(Regex.IsMatch(strTmp, "^[a-zA-Z0-9(\\u0080-\\u07FA)(\\x20)(\\t)(\\n)(\\r)(\\f)\"!$%&()./:;?@_+-]+$")
						   || Regex.IsMatch(strTmp, "^[0-9A-Za-zｦ-ﾟ \"+!$%&()./:;?@_-]+$"))
						{
							// 半角かな文字と半角英数文字
							intChkLen = intChkLen + 1;
						}
						else
						{
							intChkLen = intChkLen + 2;
						}
					}
					else
					{
						// Single-byte (ASCII) characters count 1.
						intChkLen = intChkLen + 1;
					}
				}
				// For example, "abあ" gives 1 + 1 + 2 = 4, so it passes when intRes is 4 or more.
				// An empty string gives 0.
				if(intChkLen <= intRes)
				{
					blnResult = true;
				}
			}
			catch(Exception)
			{
				throw;
			}
			return blnResult;
		}
		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <param name="baseText">BaseTextBoxコントロール</param>
		/// <param name="strDispName">エラーメッセージ用の項目名</param>
		/// <param name="rMsg">エラーメッセージ</param>
		/// <param name="blnIXFlg">TRUE：文字数を半角２文字、FALSE：半角１文字で判定</param>
		/// <returns>TRUE：入力値OK、FALSE：入力値NG</returns>
		public bool IsNotErrInputData(BaseTextBox baseText, string strDispName, ref string rMsg,
									  bool blnIXFlg = false)
		{
			// Passes the text box's KeyName and Text on, along with the half-width flag.
			return IsNotErrInputData(baseText.KeyName, baseText.Text, strDispName, ref rMsg, blnIXFlg);
		}
		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <param name="baseCombo">BaseComboBoxコントロール</param>
		/// <param name="strDispName">エラーメッセージ用の項目名</param>
		/// <param name="rMsg">エラーメッセージ</param>
		/// <returns>TRUE：入力値OK、FALSE：入力値NG</returns>
		public bool IsNotErrInputData(BaseComboBox baseCombo, string strDispName, ref string rMsg)
		{
			string strCBValue = string.Empty;
			try
			{
				strCBValue = baseCombo.Text;
				// A bound combo box is checked by its SelectedValue rather than its displayed
				// text.
				if(null != baseCombo.DataSource)
				{
					strCBValue = SSCommon.TryParseString(baseCombo.SelectedValue);
				}
			}
			catch(Exception)
			{
				throw;
			}
			return IsNotErrInputData(baseCombo.KeyName, strCBValue, strDispName, ref rMsg);
		}
		/// <summary>
		/// KeyPress用
		/// </summary>
		public bool IsPreesKeyFormat(string tstrKey, char tcKey)
		{
			bool blnResult = false;
			try
			{
				InputStyleList dicLoadFile = MainDataList.InputStyle[tstrKey];
				// DataType must be a key in DataTypeList, which supplies the regex for this input.
				// Otherwise the problem is logged and the key is accepted.
				if(dicLoadFile.DataTypeList.ContainsKey(dicLoadFile.DataType))
				{
					// The three kana-reading fields depend on the language setting. "1" uses the
					// configured pattern, "7" or "6" use a fixed ASCII pattern that also allows Ü
					// and ü, and any other language accepts every key.
					if(tstrKey.Equals("BI_DEVICE_PRONUNCIATION_NAME")
					   || tstrKey.Equals("SI_CALL_GROUP_INFO_KANA")
					   || tstrKey.Equals("SI_OTHER_PRODUCT_BOOK_KANA"))
					{
						if(MainDataList.SupportData.Language.Equals("1"))
						{
							// Only the one pressed character is tested, so the pattern must match
							// a one-character string.
							blnResult = Regex.IsMatch(tcKey.ToString(), dicLoadFile.DataTypeList[dicLoadFile.DataType]);
						}
						else if(MainDataList.SupportData.Language.Equals("7") || MainDataList.SupportData.Language.Equals("6"))
						{
							blnResult = Regex.IsMatch(tcKey.ToString(), "^[a-zA-Z0-9(\\xDC)(\\xFC)(\\x20)(\\t)(\\n)(\\r)(\\f)\"!$%&()./:;?@_+-]+$");
						}
						else
						{
							blnResult = true;
						}
					}
					else
					{
						blnResult = Regex.IsMatch(tcKey.ToString(), dicLoadFile.DataTypeList[dicLoadFile.DataType]);
					}
				}
				else
				{
					SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + ":: tstrKey=[" + tstrKey + "] InputStyleList Nothing");
					blnResult = true;
				}
			}
			catch(Exception)
			{
				throw;
			}
			return blnResult;
		}
		/// <summary>
		/// 始動時一致性・デバイス種別のチェック
		/// </summary>
		public static bool IsConsistency(TerminalBaseDataList TempBData)
		{
			// Starts true, and each check can only set it false.
			bool blnResult = true;
			SQLiteConnection sqlCon = null;
			TerminalBaseDataList objTermS = null;
			try
			{
				//TempBData TERMデータ
				string strTermNo = SSCommon.TBDataListRead(TempBData, "BI_NODE_NO");

				// A missing node number is logged and sets false, but the method does not return.
				// If the key is still found below, the database read reassigns the result.
				if(string.IsNullOrEmpty(strTermNo))
				{
					SSCommon.WriteLog("Error::ErrChkComon::" + MethodBase.GetCurrentMethod().Name + "::Term[SSConst.KEY_DATA_NODE_NO]=[" + strTermNo + "] is Null");
					blnResult = false;
				}
				// 共通データのTERM No.を確認
				if(MainDataList.TerminalBaseList.ContainsKey(strTermNo))
				{
					// チェック対象データを取得
					sqlCon = SQLCommon.OpenDataBese(true);
					objTermS = new TerminalBaseDataList();

					// Loads all stored base data for the node into objTermS. A failed read is only
					// logged here. The false result then ends the loop after its first field,
					// which is logged as a mismatch.
					blnResult = SSCommon.IsDBBaseDataAllRead(sqlCon, strTermNo, ref objTermS, false, null);
					if(false == blnResult)
					{
						SSCommon.WriteLog("Error::ErrChkComon::" + MethodBase.GetCurrentMethod().Name + "::IsDBBaseDataAllRead blnResult=[" + blnResult.ToString() + "]");
					}
					// CONS_NUMBER and LoadDirectory come from the in-memory terminal list, not the
					// database. BI_NODE_NO is forced to the requested number.
					SSCommon.TBDataAdd(ref objTermS, "CONS_NUMBER", MainDataList.TerminalBaseList[strTermNo].TerminalData["CONS_NUMBER"]);
					SSCommon.TBDataAdd(ref objTermS, "LoadDirectory", MainDataList.TerminalBaseList[strTermNo].TerminalData["LoadDirectory"]);
					objTermS.TerminalData["BI_NODE_NO"] = strTermNo;
				}
				else
				{
					// 設定時一致性エラー
					blnResult = false;
					SSCommon.WriteLog("Error::ErrChkComon::" + MethodBase.GetCurrentMethod().Name + "::TERM=[" + strTermNo + "] SSS Nothing");
					// The finally block still runs on this early return.
					return blnResult;
				}
				string strTermDeviceType = SSCommon.TBDataListRead(objTermS, "BI_DEVICE_TYPE");
				// The device name from the database record decides the IX-SOFT exceptions for the
				// address checks below.
				string strDevice = MainDataList.DeviceTypes[strTermDeviceType].KeyName;
				string strTermData = string.Empty;
				string strSssData = string.Empty;
				string strIpVersion = SSCommon.TBDataListRead(objTermS, "NE_IP_VERSION");
				for(int i = 0 ; i < SSConst.IS_CONSISTENCY.Count ; i++)
				{
					switch(SSConst.IS_CONSISTENCY[i])
					{
						case "BI_NODE_NO":
							strTermData = SSCommon.TBDataListRead(TempBData, SSConst.IS_CONSISTENCY[i]);
							strSssData = SSCommon.TBDataListRead(objTermS, SSConst.IS_CONSISTENCY[i]);
							if(strTermData != strSssData)
								blnResult = false;
							break;
						// Both device types are replaced by the SSCommon.GetKeyNo value of their
						// CompatibleDevice entry, when one exists, so compatible devices compare
						// as equal.
						case "BI_DEVICE_TYPE":
							strTermData = SSCommon.TBDataListRead(TempBData, SSConst.IS_CONSISTENCY[i]);
							if(MainDataList.DeviceTypes.ContainsKey(strTermData))
							{
								// 互換デバイスの形にスワップ
								if(Device.CompatibleDevice.ContainsKey(MainDataList.DeviceTypes[strTermData].KeyName))
								{
									strTermData = SSCommon.GetKeyNo(Device.CompatibleDevice[MainDataList.DeviceTypes[strTermData].KeyName]);
								}
							}
							strSssData = SSCommon.TBDataListRead(objTermS, SSConst.IS_CONSISTENCY[i]);
							if(MainDataList.DeviceTypes.ContainsKey(strSssData))
							{
								// 互換デバイスの形にスワップ
								if(Device.CompatibleDevice.ContainsKey(MainDataList.DeviceTypes[strSssData].KeyName))
								{
									strSssData = SSCommon.GetKeyNo(Device.CompatibleDevice[MainDataList.DeviceTypes[strSssData].KeyName]);
								}
							}
							if(strTermData != strSssData)
								blnResult = false;
							break;
						case "NE_IPV4_SRC_ADDR":
							strTermData = SSCommon.TBDataListRead(TempBData, SSConst.IS_CONSISTENCY[i]);
							strSssData = SSCommon.TBDataListRead(objTermS, SSConst.IS_CONSISTENCY[i]);
							// IPv4 addresses are compared unless the device is IX-SOFT with an IP
							// version other than "1". For example, IX-SOFT with version "2" skips
							// this check.
							if(!("IX-SOFT" == strDevice && !strIpVersion.Equals("1")) && !strTermData.Equals(strSssData))
							{
								blnResult = false;
							}
							break;
						case "NE_IPV6_SRC_ADDR":
							// Upper-casing both addresses means a difference only in hex letter
							// case is not a mismatch.
							strTermData = SSCommon.TBDataListRead(TempBData, SSConst.IS_CONSISTENCY[i]).ToUpper();
							strSssData = SSCommon.TBDataListRead(objTermS, SSConst.IS_CONSISTENCY[i]).ToUpper();
							if(!("IX-SOFT" == strDevice && !strIpVersion.Equals("2")) && !strTermData.Equals(strSssData))
							{
								blnResult = false;
							}
							break;
						default:
							// An unknown key is only logged and leaves the result unchanged.
							SSCommon.WriteLog("Error::ErrChkComon::" + MethodBase.GetCurrentMethod().Name + "::SSConst.IS_CONSISTENCY[" + i + "]=[" + SSConst.IS_CONSISTENCY[i] + "] Nothing");
							break;
					}
					// Checked after every field, so the loop stops at the first failure and logs
					// both compared values.
					if(false == blnResult)
					{
						SSCommon.WriteLog("Error::ErrChkComon::" + MethodBase.GetCurrentMethod().Name +
										  "::CONSISTENCY[" + i + "]=[" + SSConst.IS_CONSISTENCY[i] + "]"
										  + " TERM=[" + strTermData + "]"
										  + " SSS=[" + strSssData + "]");
						break;
					}
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				// Closes the connection on every exit, including the early return and rethrown
				// exceptions.
				SQLCommon.CloseDataBese(ref sqlCon);
			}
			return blnResult;
		}
		/// <summary>
		/// 禁則文字チェック
		/// </summary>
		/// <param name="strTarget">チェック対象文字列</param>
		/// <returns>禁則文字でなければtrueを返す</returns>
		/// <remarks>#,*,[],^,`,{},|,~,<=>,\,'</remarks>
		private bool IsNotMaskLetters(string strTarget)
		{
			bool blnResult = false;
			try
			{
				// True when none of # * , [ ] ^ ` { | } ~ < = > \ ' occur, so an empty string
				// passes. If an exception is logged, the method returns false.
				blnResult = !Regex.IsMatch(strTarget, "[#*,\\[\\]^`{|}~<=>\\\\']");
			}
			catch(Exception ex)
			{
				SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				return blnResult;
			}
			return blnResult;
		}
		/// <summary>
		/// 禁則文字チェック
		/// </summary>
		/// <param name="strTarget">チェック対象文字列</param>
		/// <returns>禁則文字でなければtrueを返す</returns>
		/// <remarks>",*,/,:,[],^,`,{},|,~,<=>,\,'</remarks>
		private bool IsNotMaskLettersFile(string strTarget)
		{
			bool blnResult = false;
			try
			{
				// Forbids the same set as IsNotMaskLetters except that # is allowed, and adds " /
				// and :.
				blnResult = !Regex.IsMatch(strTarget, "[\"*,/:\\[\\]^`{|}~<=>\\\\']");
			}
			catch(Exception ex)
			{
				SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				return blnResult;
			}
			return blnResult;
		}
		/// <summary>
		/// 禁則文字チェック [アップロード文字列]
		/// </summary>
		/// <param name="checkTarget">チェック対象文字列</param>
		/// <returns>禁則文字でなければtrueを返す</returns>
		/// <remarks>",&,(),*,/,:,;,?,[],^,`,{},|,~,<=>,\,'</remarks>
		private bool IsNotMaskUploadFile(string checkTarget)
		{
			try
			{
				// Extends the file-name set with & ( ) ; and ?.
				return !Regex.IsMatch(checkTarget, "[\"&()*,/:;?\\[\\]^`{|}~<=>\\\\']");
			}
			catch(Exception ex)
			{
				SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				return false;
			}
		}
		/// <summary>
		/// 禁則文字チェック
		/// </summary>
		/// <param name="strTarget">チェック対象文字列</param>
		/// <returns>禁則文字でなければtrueを返す</returns>
		/// <remarks>\,'</remarks>
		private bool IsNotMaskLettersAll(string strTarget)
		{
			bool blnResult = false;
			try
			{
				// Only backslash and single quote are forbidden.
				blnResult = !Regex.IsMatch(strTarget, "[\\\\']");
			}
			catch(Exception ex)
			{
				SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				return blnResult;
			}
			return blnResult;
		}
	}
}
