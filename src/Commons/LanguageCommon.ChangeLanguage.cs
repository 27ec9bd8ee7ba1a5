/*
 * Switches the running program to the language selected by g_DisplayLanguage. ChangeLanguage runs
 * the steps in order: it builds paths, picks the culture and date formats, then reloads the
 * language-dependent settings. When a main form is given, it also refreshes that form, reloads the
 * button images and resets the session path. Each step returns a bool, and the sequence stops at
 * the first false. All results go into static fields on SSCommon and ConfigFiles.MainDataList, so
 * values set by earlier steps stay in place even when a later step fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Commons
{
    /// <summary>
    /// 【 SiteSurvey】( LanguageCommon.cs ) 
    /// <para>( 機　　能 ) : 言語設定関数格納クラス(可変) </para>
    /// </summary>
    public static partial class LanguageCommon
    {

        #region -- 言語読込共通 SetCulureInfo() -- 言語設定読込み

        /// <summary>
        /// 言語読込共通(言語設定読込み)
        /// </summary>
        public static void SetCulureInfo()
        {
            try
            {
                // The language is a string code from "1" to "7". Any other value, including null,
                // goes to the default branch, which matches English.
                switch (g_DisplayLanguage)
                {
                    // Each branch sets the culture and two custom date patterns together, so the
                    // patterns always match the culture's month and weekday names.
                    case "1":
                        //日本
                        //カルチャ情報設定
                        SSCommon.g_CultureInfo = CultureInfo.CreateSpecificCulture("ja");
                        // With the Japanese culture, this pattern gives the full month name, the
                        // day without a leading zero plus 日, and the abbreviated weekday in
                        // parentheses.
                        SSCommon.g_DateDayFormat = "MMMMd日(ddd)";
                        SSCommon.g_MonthDayFormat = "MMMMd日";
                        break;
                    case "2":
                        //英語
                        //カルチャ情報設定
                        SSCommon.g_CultureInfo = CultureInfo.CreateSpecificCulture("en");
                        // Gives the full weekday name, a comma, then the full month name and the
                        // day, for example "Monday, May 3" in English.
                        SSCommon.g_DateDayFormat = "dddd, MMMM d";
                        SSCommon.g_MonthDayFormat = "MMMM d";
                        break;
                    case "3":
                        //フランス語
                        //カルチャ情報設定
                        SSCommon.g_CultureInfo = CultureInfo.CreateSpecificCulture("fr");
                        // French, Spanish, Dutch and both Chinese scripts share this numeric
                        // month/day pattern. Only the weekday abbreviation changes with the
                        // culture.
                        SSCommon.g_DateDayFormat = "M/d(ddd)";
                        SSCommon.g_MonthDayFormat = "M/d";
                        break;
                    case "4":
                        //スペイン語
                        //カルチャ情報設定
                        SSCommon.g_CultureInfo = CultureInfo.CreateSpecificCulture("es");
                        SSCommon.g_DateDayFormat = "M/d(ddd)";
                        SSCommon.g_MonthDayFormat = "M/d";
                        break;
                    case "5":
                        //オランダ語
                        //カルチャ情報設定
                        SSCommon.g_CultureInfo = CultureInfo.CreateSpecificCulture("nl");
                        SSCommon.g_DateDayFormat = "M/d(ddd)";
                        SSCommon.g_MonthDayFormat = "M/d";
                        break;
                    case "6":
                        //中国語繁体字
                        //カルチャ情報設定
                        SSCommon.g_CultureInfo = CultureInfo.CreateSpecificCulture("zh-Hant");
                        SSCommon.g_DateDayFormat = "M/d(ddd)";
                        SSCommon.g_MonthDayFormat = "M/d";
                        break;
                    case "7":
                        //中国語
                        //カルチャ情報設定
                        SSCommon.g_CultureInfo = CultureInfo.CreateSpecificCulture("zh-Hans");
                        SSCommon.g_DateDayFormat = "M/d(ddd)";
                        SSCommon.g_MonthDayFormat = "M/d";
                        break;
                    default:
                        //その他
                        //カルチャ情報設定
                        SSCommon.g_CultureInfo = CultureInfo.CreateSpecificCulture("en");
                        SSCommon.g_DateDayFormat = "dddd, MMMM d";
                        SSCommon.g_MonthDayFormat = "MMMM d";
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logs the failure using the class and method names, then rethrows, so
                // ChangeLanguage's caller sees the exception.
                SSCommon.MessageError(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                        System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion

        #region -- 言語㊦読込共通 ChangeLanguage() -- 言語読込み

        /// <summary>
        /// 言語読込共通(言語読込み)
        /// </summary>
        /// <param name="mainForm">メインフォーム情報</param>
        /// <returns>True:設定共通OK False:設定共通NG</returns>
        public static bool ChangeLanguage(Displays.Parent mainForm)
        {
            // Stays false unless every step up to the end of the try block succeeds.
            bool blnChangeLanguageResult = false;
            try
            {
                //パスの構築
                SetFilePath();

                //言語設定読込み
                SetCulureInfo();

                //言語ファイル読込み
                blnChangeLanguageResult = ChangeLanguageConfigMember();
                // If the configuration reload fails, the method returns before any form or image
                // is touched.
                if (blnChangeLanguageResult == false)
                {
                    return blnChangeLanguageResult;
                }

                //メインフォーム情報が存在する場合
                if (mainForm != null)
                {
                    // Returns false if any of the display refresh steps fails. Its own exceptions
                    // are logged there and turned into false.
                    blnChangeLanguageResult = ChangeLanguageDisplayMember(mainForm);
                    if (blnChangeLanguageResult == false)
                    {
                        return blnChangeLanguageResult;
                    }

                    //画像
                    SSCommon.g_ImgTermSelectButton = Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageTermSelectButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    SSCommon.g_ImgGroupSelectButton = Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageGroupSelectButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    SSCommon.g_ImgDeleteButton = Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageDeleteButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    SSCommon.g_ImgReferButton = Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageReferButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    SSCommon.g_ImgCamSelectButton = Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageCamSelectButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    SSCommon.g_ImgEnterButton = Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageEnterButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    SSCommon.g_ImgMailSendTestButton = Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageMailSendTestButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));

                    // セッションを選択できるディレクトリを変更します
                    ConfigFiles.MainDataList.SupportData.LastSessionPath = SSCommon.g_ProgramDataPath + @"\SystemData\" + ConfigFiles.MainDataList.SystemData.SystemName;
                }

                // Reached only when every step has succeeded or was skipped because no form was
                // given.
                blnChangeLanguageResult = true;
            }
            catch (Exception)
            {
                // Passes on exceptions from SetFilePath, SetCulureInfo and the image loading. The
                // helper methods catch their own exceptions.
                throw;
            }
            return blnChangeLanguageResult;
        }

        /// <summary>
        /// DllData取得確認 / ChangeLanguageDisplayMember
        /// </summary>
        /// <param name="mainForm">メインフォーム情報</param>
        private static bool ChangeLanguageDisplayMember(Displays.Parent mainForm)
        {
            // Steps run in order: menu bar, combo box item file, device types, tree view, display
            // parts, list tab. The first false ends the sequence, and later steps are skipped.
            bool blnChangeLanguageResult = false;
            try
            {
                //メニューバーを更新する
                mainForm.ChangeLanguage_MenuBar();

                //外部ファイル読込み
                blnChangeLanguageResult = SSCommon.ComboBoxItemsFileLoad();
                if (blnChangeLanguageResult == false)
                {
                    return blnChangeLanguageResult;
                }

                //デバイスタイプ一覧を初期化する
                ConfigFiles.MainDataList.DeviceTypes = new Dictionary<string, ConfigFiles.DeviceTypeData>();

                //デバイスタイプの表示文言を読み直す
                blnChangeLanguageResult = SSCommon.DeviceTypeSettingFileLoad();
                if (blnChangeLanguageResult == false)
                {
                    return blnChangeLanguageResult;
                }

                //デバイス表示を更新する
                blnChangeLanguageResult = mainForm.ChangeLanguage_TreeView();
                if (blnChangeLanguageResult == false)
                {
                    return blnChangeLanguageResult;
                }

                // ディスプレイ関連のものを更新する
                mainForm.CreateDispChangeLanguage();

                //ヘッダXML取得
                blnChangeLanguageResult = GetHeaderXML(mainForm);
                if (blnChangeLanguageResult == false)
                {
                    return blnChangeLanguageResult;
                }
                blnChangeLanguageResult = true;
            }
            catch (Exception ex)
            {
                // Unlike SetCulureInfo, this method swallows the exception. It logs it and returns
                // false, so ChangeLanguage returns false rather than throwing.
                blnChangeLanguageResult = false;
                SSCommon.MessageError(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                        System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return blnChangeLanguageResult;
        }

        /// <summary>
        /// 言語ファイル読込み(内部変数)
        /// </summary>
        /// <returns>True:設定共通OK False:設定共通NG</returns>
        private static bool ChangeLanguageConfigMember()
        {
            bool blnChangeLanguageResult = false;
            try
            {
                //明細設定XML取得
                blnChangeLanguageResult = GetDetailXML();
                if (blnChangeLanguageResult == false)
                {
                    return blnChangeLanguageResult;
                }

                //ダイアログ情報XML取得
                blnChangeLanguageResult = GetDialogXML();
                if (blnChangeLanguageResult == false)
                {
                    return blnChangeLanguageResult;
                }

                //設定XML取得
                blnChangeLanguageResult = GetConfigMemberXML();
                if (blnChangeLanguageResult == false)
                {
                    return blnChangeLanguageResult;
                }
                blnChangeLanguageResult = true;
            }
            catch (Exception ex)
            {
                blnChangeLanguageResult = false;
                SSCommon.MessageError(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name,
                        System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return blnChangeLanguageResult;
        }

        /// <summary>
        /// ヘッダXML取得
        /// </summary>
        /// <param name="mainForm">メインフォーム情報</param>
        /// <returns></returns>
        private static bool GetHeaderXML(Displays.Parent mainForm)
        {
            // Only builds a new ListSetting for the form. It returns true when construction
            // succeeds.
            bool blnResult = true;

            try
            {
                // タブの生成
                mainForm.g_ListForm = new Displays.ListSetting(mainForm);
            }
            catch (Exception)
            {
                // This false is never returned, because the rethrow follows it. The exception is
                // caught and logged in ChangeLanguageDisplayMember, which then returns false.
                blnResult = false;
                throw;
            }

            return blnResult;
        }

        #endregion
    }
}
