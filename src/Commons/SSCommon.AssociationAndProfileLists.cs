#region File Info Header
//-------------------------------------------------------------------------
//  ファイル名		SSCommon.cs
//
//	概要			サポートツールに関するSystem定義関数のまとめ
//
//-------------------------------------------------------------------------
#endregion
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Reflection;

using SupportTool.ConfigFiles;
using System.Security.AccessControl;
using System.Security.Principal;
using static SupportTool.Commons.SSConstLanguage;
using System.Xml;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {

#region ワークシートへの列ヘッダー修正文字設定：20130124
        /// <summary>「ListHeaderStyle_{言語}.XML」のWIDTH属性に、
        /// List表示の列ヘッダー情報補正値を設定書き出しを行う。
        /// </summary>
        /// <returns>成功時：True　エラー発生時：False</returns>
        public static bool WriteListHeaderStyle()
        {
            // Reused for several checks: first whether the file exists, then whether each child
            // node is named Style. The method returns whatever value it holds at the end.
            bool blnRet = false;
            try
            {
                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::START ");

                #region 「ListHeaderStyle_{言語}.XML」にパスを解決
                string strPath = string.Empty;
                // The language code selects which per-language file is rewritten. Codes "1" to "7"
                // each map to one suffix. Any other code leaves strPath empty, so the existence
                // check below fails, the error is logged and the method returns false without
                // writing anything.
                switch (MainDataList.SupportData.Language)
                {
                    case "1":
                        strPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_JPN.XML";
                        break;
                    //20120920 仕様追加：英語対応を「Const_CmonData.cs」と「Const_LanguageData.vb」に行う start
                    case "2":
                        strPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_ENG.XML";
                        break;
                    case "3":
                        strPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_FRE.XML";
                        break;
                    case "4":
                        strPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_SPA.XML";
                        break;
                    case "5":
                        strPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_DUT.XML";
                        break;
                    //20120920 仕様追加：英語対応を「Const_CmonData.cs」と「Const_LanguageData.vb」に行う end
                    case "6":
                        strPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_ZHT.XML";
                        break;
                    case "7":
                        strPath = g_ProgramDataPath + "\\Config\\ListHeaderStyle_ZHC.XML";
                        break;
                }
                #endregion

                #region 仕様書：ファイルチェック
                // Existence is checked before loading so that a missing language file becomes a
                // logged false result instead of an exception from XmlDocument.Load.
                blnRet = File.Exists(strPath);
                if (blnRet == false)
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + strPath + "]");
                    return blnRet;
                }
                #endregion

                #region 仕様書：「ListHeaderStyle_{言語}.XML」の読み出し
                XmlDocument xmlDoc = new XmlDocument();
                // The whole file is parsed into memory. Malformed XML throws here, the outer catch
                // rethrows it, and the file on disk is never touched.
                xmlDoc.Load(strPath);

                //-----------------------------------------------
                // STYLE情報　KEYNAMEの取得(初期化)
                //-----------------------------------------------
                string strKey = string.Empty;
                // Set for each matching Style node to the in-memory header entry whose width is
                // copied back into the XML.
                ListHeaderStyle listHeaderStyle = null;
                string strWidth = string.Empty; ;

                //-----------------------------------------------
                // 列ヘッダースタイル情報　WIDTH属性の再書込
                //-----------------------------------------------
                for (int intIdx = 0; intIdx < xmlDoc["StyleData"].ChildNodes.Count; intIdx++)
                {
                    #region タグ名：Styleノードチェック
                    // XmlDocument also returns comment and whitespace nodes among the children,
                    // for example a node named "#comment". Only elements named Style are
                    // processed, and all others are skipped.
                    blnRet = xmlDoc["StyleData"].ChildNodes[intIdx].Name.Equals("Style");
                    if (blnRet == false)
                    {
                        continue;
                    }
                    #endregion

                    #region Styleノードが存在しない場合、以下の処理を実行しない
                    // Every Style element is expected to carry a KEYNAME attribute. If it is
                    // missing, the indexer yields null, the Value access throws, the exception is
                    // rethrown, and the save below never runs.
                    strKey = xmlDoc["StyleData"].ChildNodes[intIdx].Attributes["KEYNAME"].Value;
                    // Styles whose KEYNAME has no entry in MainDataList.HeaderStyles are skipped,
                    // so their WIDTH in the file keeps its old value.
                    if (MainDataList.HeaderStyles.ContainsKey(strKey) == false)
                    {
                        continue;
                    }

                    // The XML is not changed at this point; this only picks up the current list
                    // column settings for the key that was checked above.
                    listHeaderStyle = MainDataList.HeaderStyles[strKey];
                    #endregion
                    // Only visible columns have their width written back. Hidden columns keep the
                    // WIDTH value already stored in the file.
                    if (listHeaderStyle.Visible)
                    {
                        #region List表示の列ヘッダー情報との差分があったら、「ListHeaderStyle_{言語}.XML」のWIDTH属性の値を随時更新
                        // The in-memory width is turned into text through TryParseString and
                        // overwrites the existing WIDTH attribute, which must already be present
                        // on the node.
                        strWidth = TryParseString(listHeaderStyle.Width);
                        xmlDoc["StyleData"].ChildNodes[intIdx].Attributes["WIDTH"].Value = strWidth;
                        #endregion
                    }
                }
                #endregion：「ListHeaderStyle_{言語}.XML」の読み出し

                #region 「ListHeaderStyle_{言語}.XML」の設定書き出し
                // The full document is written back to the same path in one step, after every
                // Style node has been processed. If an exception occurs earlier, nothing is saved.
                xmlDoc.Save(strPath);//20130313
                #endregion
                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::END   ");
            }
            catch (Exception)
            {
                // The rethrow keeps the original stack trace for the caller; the method itself
                // does no recovery.
                throw;
            }
            return blnRet;
        }
        #endregion

#region 無線機関連処理

        #region 仕様書：親無線機の読み出し
        /// <summary>仕様書：親無線機の読み出し
        /// </summary>
        /// <param name="rAssoData">関連づけ読み出しデータ用</param>
        /// <returns></returns>
        public static bool IsReadAssociationList(ref Dictionary<int, List<string>> rAssoData)
        {
            // Passes blnRef = false, so every line with a non-empty No is returned, keyed by its
            // line position in the file.
            return IsReadAssociationList(ref rAssoData, false);
        }
        //20200624 UnitMate 対応
        /// <summary>仕様書：親無線機の読み出し
        /// </summary>
        /// <param name="rAssoData">関連づけ読み出しデータ用</param>
        /// <param name="blnRef">有効フラグが有効なデータのみを読み出す場合はTrue</param>
        /// <returns></returns>
        public static bool IsReadAssociationList(ref Dictionary<int, List<string>> rAssoData, bool blnRef)
        {
            // The return value is the result of File.Exists taken before any rebuild. It is true
            // when the list file already existed and false when it had to be created, even though
            // rAssoData is filled in both cases.
            bool blnRet = false;
            try  //先頭
            {
                // A dictionary supplied by the caller is emptied and reused. A null one is
                // replaced by a new instance, which reaches the caller through the ref parameter.
                if (rAssoData != null)
                {
                    rAssoData.Clear();   //LZ15861_基本機器設定修正
                }
                else
                {
                    rAssoData = new Dictionary<int, List<string>>();     //LZ15861_基本機器設定修正
                }
                string filePath = g_LoadSystemDirectry + "\\CommonData\\SettingAssociationList.txt";

                blnRet = File.Exists(filePath);
                //cTerm\SettingAssociationList.txtファイルが無いケースは、ランタイムdataフォルダ以下のシステムごとのフォルダを走査し、
                //内部無線通信設定データから、親機無線機のMACアドレスのデータを取り出せばよい
                if (blnRet == false)
                {
                    // The empty file must exist before WriteAssociationList is called, because
                    // that method logs and returns without writing when the file is missing. Each
                    // call then reads the file and saves it back with one more line.
                    File.WriteAllText(filePath, string.Empty, g_FileFormatEncoding);
                    string strPMacAds = string.Empty;
                    // Each terminal key becomes a registration No. Only terminals with a non-empty
                    // BI_ASSOCIATION_KEY get a line, and each such line is written with enable
                    // flag "1".
                    string[] arrTbKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                    for (int intIdx = 0; intIdx < arrTbKeys.Length; intIdx++)
                    {
                        strPMacAds = TBDataListRead(MainDataList.TerminalBaseList[arrTbKeys[intIdx]], "BI_ASSOCIATION_KEY");
                        if (string.IsNullOrEmpty(strPMacAds) == false)
                        {
                            SSCommon.WriteAssociationList(arrTbKeys[intIdx], strPMacAds, "1");
                        }
                    }
                }

                //ファイルの読み込み処理で使うString型配列
                string[] aryTxtData = File.ReadAllLines(filePath, g_FileFormatEncoding);

                //20200624 拡張モードを追加
                int intNum = 0;
                // Sets the maximum number of line positions examined: 500 normally and 9999 when
                // extend mode exists. Blank lines count toward the limit, so in normal mode a
                // 600-line file is read only up to its 500th line.
                int sKeisu = 0;

                if (IsExistExtendMode() == false)
                    sKeisu = 500;
                else
                    sKeisu = 9999;

                // Walks the raw lines, including the ones this same call may just have rebuilt
                // from the terminal list.
                for (int i = 0; i < aryTxtData.Length; i++)
                {
                    //20200624 配列の中が空の場合もカウントされてしまっていたので
                    //不要に子機数が増える事があった
                    if (i >= sKeisu)
                        break;

                    // Field 0 is treated as the No and field 2 as the enable flag. This matches
                    // the No&&&MAC&&&flag lines that WriteAssociationList produces.
                    List<string> l_Item = SubStringData(aryTxtData[i]);
                    if (string.IsNullOrEmpty(GetArrayItem(l_Item, 0)))
                        continue;

                    // When blnRef is set, only lines with flag "1" are kept, and keys are
                    // renumbered from 0 with no gaps. For example, lines with flags "1", "0" and
                    // "1" give keys 0 and 1.
                    if(blnRef)
                    {   //20200623 #163 read field is not display child node & ref delete(Referenced Item has been deleted)
                        //有効フラグが「１：有効」となっている場合に、親機一覧へ登録
                        if (GetArrayItem(l_Item, 2).Equals("1"))
                        {
                            rAssoData.Add(intNum, l_Item);   //LZ15861_基本機器設定修正
                            intNum++;   //20200623 #163 read field is not display child node
                        }                        
                    }
                    else
                    {
                        // Without blnRef, the key is the line position, so skipped lines leave
                        // gaps. For example, if the line at position 1 has an empty No, the keys
                        // are 0 and 2.
                        if (!rAssoData.ContainsKey(i))
                        {
                            rAssoData.Add(i, l_Item);   //LZ15861_基本機器設定修正
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;           //LZ15861_基本機器設定修正
            }
            return blnRet;
        }

        /// <summary>仕様書：親無線機の再書き込み
        /// </summary>
        /// <param name="tstrNum">無線機登録 No</param>
        /// <param name="tstrMac">無線機登録 MACアドレス</param>
        /// <param name="tstrStatus">無線機登録 有効</param>
        public static void WriteAssociationList(string tstrNum, string tstrMac, string tstrStatus)
        {
            try
            {
                // Holds every line of the file. The list is edited in memory and then saved back
                // as a whole.
                List<string> listAryDatas = new List<string>();

                const string strDirPath = @"\CommonData";
                const string strFileName = @"\SettingAssociationList.txt";
                string strPath = g_LoadSystemDirectry + strDirPath + strFileName;
                // Unlike the readers, this method does not create a missing file. Callers that may
                // face a missing file create it first.
                if (File.Exists(strPath) == false)
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound strPath=[" + strPath + "] Nothing");
                    return;
                }

                #region SettingAssociationList.txtの読み出し
                string strLine = string.Empty;
                int intIndexOfIndex = -1;

                // Lines are collected inside this block and the save happens after it, so the
                // reader has closed the file before it is written again.
                using (StreamReader aSR = new StreamReader(strPath, g_FileFormatEncoding))
                {
                    string strWriteData = string.Empty;
                    bool blnWrite = false;

                    strLine = string.Empty;

                    while ((strLine = aSR.ReadLine()) != null)
                    {
                        listAryDatas.Add(strLine);
                    }

                    //先頭から末尾までの繰り返し
                    for (int i = 0; i < listAryDatas.Count; i++)
                    {
                        //読み込んだデータに含まれる&&&の位置を取得
                        intIndexOfIndex = listAryDatas[i].IndexOf("&&&");

                        //同じ配列番号のデータがあったら
                        if (intIndexOfIndex >= 0 && listAryDatas[i].Substring(0, intIndexOfIndex).Equals(tstrNum))
                        {
                            // A line matches when the text before its first "&&&" equals tstrNum
                            // exactly. For example, "12&&&..." matches "12" but not "012", and
                            // lines without "&&&" never match.
                            strWriteData = strWriteData + tstrNum + "&&&"; //無線機登録_No
                            strWriteData = strWriteData + tstrMac + "&&&"; //無線機登録_MACアドレス
                            strWriteData += tstrStatus;                                       //無線機登録_有効フラグ

                            // The matching line is replaced where it stands, so the order of lines
                            // in the file is kept.
                            listAryDatas[i] = strWriteData;      //リストへ書き込みへ
                            blnWrite = true;       //該当データありへ
                            continue;
                        }
                    }

                    //無かった場合は、書き込みを実行
                    if (blnWrite == false)
                    {
                        // When no No matched, a new line is appended at the end. For example, No
                        // "3", MAC m and flag "1" give "3&&&m&&&1".
                        strWriteData = strWriteData + tstrNum + "&&&";                 //無線機登録_No
                        strWriteData = strWriteData + tstrMac + "&&&";                 //無線機登録_MACアドレス
                        strWriteData += tstrStatus;                                               //無線機登録_有効フラグ

                        listAryDatas.Add(strWriteData);
                    }
                }

                //20200717 Logger
                do
                {
                    // Each failed save is logged and the user is asked through MessageRetry. The
                    // loop repeats until a save succeeds and breaks out, or until the user chooses
                    // Cancel, which ends the method without a successful save.
                    try
                    {
                        // The complete line list is handed to Logger.Instance.log_save for this
                        // path, so the file content is rebuilt from listAryDatas.
                        Logger.Instance.log_save(strPath, listAryDatas);
                        break;
                    }
                    catch (Exception Ex)
                    {
                        WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + Ex);
                    }
                }
                while (MessageRetry(MessageCommon.MsgErrWriteSettingFile) != DialogResult.Cancel);
                #endregion：SettingAssociationList.txtの読み出し
            }
            catch (Exception)
            {
                // Exceptions outside the retry loop, such as a read failure, are rethrown to the
                // caller.
                throw;
            }
        }

        /// <summary>仕様書：親無線機の削除
        /// </summary>
        /// <param name="tstrNum">無線機登録 No</param>
        public static void DeleteAssociationList(string tstrNum)
        {
            try
            {
                string[] arrTbKeys;
                List<string> listAryDatas = new List<string>();

                const string strDirPath = @"\CommonData";
                const string strFileName = @"\SettingAssociationList.txt";
                // Same file and path as WriteAssociationList and IsReadAssociationList, so all
                // three work on one association list.
                string strPath = g_LoadSystemDirectry + strDirPath + strFileName;

                // When the file is missing, an empty file is created and the terminals' association
                // keys are passed to WriteAssociationList first. Reading then proceeds at the same path.
                if (File.Exists(strPath) == false)
                {
                    // Same rebuild as IsReadAssociationList: an empty file is created first, and
                    // then one line is written for each terminal with an association key. The
                    // deletion below then works on that rebuilt content.
                    File.WriteAllText(strPath, string.Empty, g_FileFormatEncoding);
                    string strPMacAds = string.Empty;
                    arrTbKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                    for (int intIdx = 0; intIdx < arrTbKeys.Length; intIdx++)
                    {
                        strPMacAds = TBDataListRead(MainDataList.TerminalBaseList[arrTbKeys[intIdx]], "BI_ASSOCIATION_KEY");
                        if (string.IsNullOrEmpty(strPMacAds) == false)
                        {
                            SSCommon.WriteAssociationList(arrTbKeys[intIdx], strPMacAds, "1");
                        }
                    }                    
                }

                #region 仕様書：SettingAssociationList.txtの読み出し
                // The file is read completely and closed before the save below reopens it.
                using (StreamReader aSR = new StreamReader(strPath, g_FileFormatEncoding))
                {
                    string strLine = string.Empty;

                    while ((strLine = aSR.ReadLine()) != null)
                    {
                        listAryDatas.Add(strLine);
                    }

                    //先頭から末尾までの繰り返し
                    for (int i = 0; i < listAryDatas.Count; i++)
                    {
                        //読み込んだデータに含まれる&&&の位置を取得
                        int intIndexOfIndex = listAryDatas[i].IndexOf("&&&");

                        //同じ配列番号のデータがあったら
                        if (intIndexOfIndex >= 0 && listAryDatas[i].Substring(0, intIndexOfIndex).Equals(tstrNum))
                        {
                            // Lines are matched on the text before the first "&&&", just as in
                            // WriteAssociationList. The matching line is taken out of the list,
                            // and every other line is written back as read.
                            listAryDatas.RemoveAt(i);    //Noで検索したデータを削除
                            continue;
                        }
                    }
                }

                //20200717 Logger
                do
                {
                    try
                    {
                        // Uses the same save-and-retry pattern as WriteAssociationList: it repeats
                        // until a save succeeds or the user cancels.
                        Logger.Instance.log_save(strPath, listAryDatas);
                        break;
                    }
                    catch (Exception Ex)
                    {
                        WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + Ex);
                    }
                }
                while (MessageRetry(MessageCommon.MsgErrWriteSettingFile) != DialogResult.Cancel);
                #endregion
            }
            catch (Exception)
            {
                // Read errors and exceptions raised outside the retry loop are passed on to the
                // caller.
                throw;
            }
        }
        #endregion
#endregion

#region IPカメラ通信設定
        /// <summary>「NetworkCameraList.txt」をIPカメラ情報として読み込む
        /// </summary>
        /// <param name="rRegistedCamera">登録されているノードを読み出すリスト</param>
        /// <returns>成功時：True　エラー発生時：False</returns>
        public static bool IsReadRegistedCamera(ref Dictionary<int, List<string>> rRegistedCamera)
        {
            // Stays false when the file is missing. In that case rRegistedCamera is left exactly
            // as it was passed in.
            bool blnRet = false;
            try  //先頭
            {
                //IPカメラ情報ファイルの場所を指定
                string strPath = g_LoadSystemDirectry + "\\CommonData\\NetworkCameraList.txt";

                blnRet = File.Exists(strPath);
                if (blnRet == false)
                {
                    // A missing camera list is only logged; no file is created here.
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound strPath=[" + strPath + "] Nothing");
                    return blnRet;
                }

                //「NetworkCameraList.txt」（IPカメラ情報ファイル）を読み出す
                string[] aryTxtData = File.ReadAllLines(strPath, g_FileFormatEncoding);

                // The MaxInput of the SI_ADDRESS_ASSO_IPCAMERA input style is the highest camera
                // NO accepted. If InputStyle has no such key, the lookup throws and the exception
                // is rethrown.
                int intMaxInput = MainDataList.InputStyle["SI_ADDRESS_ASSO_IPCAMERA"].MaxInput;

                // Each line becomes one candidate entry keyed by its line position.
                for (int intIdx = 0; intIdx < aryTxtData.Length; intIdx++)   //IPカメラ情報ファイルの読み出し件数が最大まで繰り返し
                {
                    //配列化
                    List<string> aryItem = SubStringData(aryTxtData[intIdx]);

                    //Noが最大入力数以下なら格納
                    if (TryParseInt32(GetArrayItem(aryItem, 0)) <= intMaxInput)
                    {
                        // Lines whose NO converts to a value above MaxInput are left out. The
                        // dictionary is not cleared here, so if the caller passes one that already
                        // holds key 0, Add throws an ArgumentException on the first accepted line.
                        rRegistedCamera.Add(intIdx, aryItem);
                    }
                }

                //読み出し済みのIPカメラ情報リストをNOでソート
                var items = rRegistedCamera.OrderBy(p => p.Value[0]);
                // Entries are ordered by the NO text compared as strings, so "10" comes before
                // "2". The original line-position keys are kept, and the new dictionary instance
                // is handed back through ref.
                rRegistedCamera = items.ToDictionary(item => item.Key, item => item.Value);

                // Success is reported only after reading and reordering both completed without an
                // exception.
                blnRet = true;
            }
            catch (Exception)
            {
                throw;
            }
            return blnRet;
        }

        /// <summary>「NetworkCameraList.txt」に設定[tRegistedCamera]を上書き保存
        /// </summary>
        /// <param name="tRegistedCamera">ファイルから読み込んだ設定値</param>
        /// <returns>成功時：True　エラー発生時：False</returns>
        public static bool WriteRegistedCamera(Dictionary<int, List<string>> tRegistedCamera)
        {
            bool blnRet = false;
            try  //先頭
            {

                string strPath = g_LoadSystemDirectry + "\\CommonData\\NetworkCameraList.txt";

                // The same MaxInput limit as the reader is applied when writing.
                int intMaxInput = MainDataList.InputStyle["SI_ADDRESS_ASSO_IPCAMERA"].MaxInput;

                DialogResult dgResult;
                // The whole file is rewritten on each attempt. The loop ends either on success,
                // through the break, or when the user picks Cancel in the retry prompt.
                do
                {
                    // Reset on each pass, so only the answer from a failure in this pass decides
                    // whether the loop continues.
                    dgResult = DialogResult.None;
                    try
                    {
                        // Opening with append set to false truncates the file, so the dictionary
                        // contents fully replace what was on disk.
                        using (StreamWriter aSW = new StreamWriter(strPath, false, g_FileFormatEncoding))
                        {
                            for (int intIdx = 0; intIdx < tRegistedCamera.Count; intIdx++)
                            {
                                //書き込む件数が最大入力数を超えたら終了
                                if (intIdx > intMaxInput)
                                {
                                    // The test is intIdx > intMaxInput, so positions 0 through
                                    // MaxInput are written. For example, with MaxInput 16 up to 17
                                    // entries are written.
                                    break;
                                }

                                // Entries are looked up by key equal to the position, so the
                                // dictionary must hold keys 0 to Count-1. A missing key throws
                                // inside the inner try, which leads to the retry prompt rather
                                // than to the caller.
                                List<string> aryItem = tRegistedCamera[intIdx];

                                string tstrDatas = string.Empty;
                                // Columns are written as NO, name, device type, maker, model, WOL
                                // MAC, global IP and local IP. This is the order produced by
                                // ChgNwCameraAddressBook.
                                tstrDatas = tstrDatas + GetArrayItem(aryItem, 0) + "&&&";  //NO
                                tstrDatas = tstrDatas + GetArrayItem(aryItem, 1) + "&&&";  //名称
                                tstrDatas = tstrDatas + GetArrayItem(aryItem, 2) + "&&&";  //機器タイプ
                                tstrDatas = tstrDatas + GetArrayItem(aryItem, 3) + "&&&";  //メーカ
                                tstrDatas = tstrDatas + GetArrayItem(aryItem, 4) + "&&&";  //型名
                                tstrDatas = tstrDatas + GetArrayItem(aryItem, 5) + "&&&";  //WOL MACアドレス
                                tstrDatas = tstrDatas + GetArrayItem(aryItem, 6) + "&&&";  //グローバルIPアドレス
                                tstrDatas += GetArrayItem(aryItem, 7);                                                  //ローカルIPアドレス

                                //仕様書：IPカメラ情報ファイルのNO、名称、機器タイプ、メーカ、型名、WOL MACアドレス、グローバルIPアドレス、ローカルIPアドレスがすべて空の場合、書き込みを行わない
                                //仕様書：空でなければ、IPカメラ情報を書き込む
                                if (tstrDatas.Replace("&&&", "").Equals("") == false)
                                {
                                    // A row whose eight fields are all empty becomes only
                                    // separators, which collapse to "" after Replace, so it is not
                                    // written.
                                    aSW.WriteLine(tstrDatas);
                                }
                            }
                        }
                        // Set only after the writer has been closed by the using block, so true
                        // means the file was written completely.
                        blnRet = true;
                        break;
                    }
                    catch (Exception Ex)
                    {
                        WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + Ex);
                        // Cancel ends the loop with the result still false. Any other answer
                        // starts another full rewrite from the first entry.
                        dgResult = MessageRetry(MessageCommon.MsgErrWriteSettingFile);
                    }
                }
                while (dgResult != DialogResult.Cancel);
            }
            catch (Exception)
            {
                // Only exceptions outside the retry loop, such as the InputStyle lookup, reach
                // this rethrow.
                throw;
            }
            return blnRet;
        }
        /// <summary>引数:番号をキーとする IPカメラ通信設定のインデックス返す関数 null なら-1
        /// </summary> 
        /// <param name="NwCameraAddressBook">IPカメラ通信設定データ</param>
        /// <param name="strCameraNo">IPカメラ NO</param>
        /// <returns>成功時：IPカメラ通信設定データのインデックス　失敗時：-1</returns>
        public static int SearchNwCameraAddressBookByNo(Dictionary<int, List<string>> NwCameraAddressBook, string strCameraNo)
        {
            // Remains -1 when no entry has the requested NO, for example when the dictionary is
            // empty.
            int intIndex = -1;
            try  //先頭
            {
                // Both sides go through TryParseInt32, so the match is made on the converted
                // numbers rather than on the NO text.
                int intNo = TryParseInt32(strCameraNo);
                //IPカメラ通信設定データの末尾までの繰り返し
                foreach (int i in NwCameraAddressBook.Keys)
                {
                    //仕様：IPカメラ通信設定データのNoと端末管理.IPカメラ.項目：Noをもとに検索
                    if (TryParseInt32(GetArrayItem(NwCameraAddressBook[i], 0)) == intNo)
                    {
                        // Returns the dictionary key of the first match in enumeration order, not
                        // a position. Callers use it to index the same dictionary.
                        intIndex = i;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                throw;       //LZ15861_基本機器設定修正
            }
            return intIndex;
        }

        /// <summary>仕様書：サポートツール側で利用されているデータへの変換
        /// </summary>
        /// <param name="NwCameraAddressBook">利用するIPカメラ通信設定情報</param>
        /// <returns>仕様どおりに並べたIPカメラの設定情報</returns>
        public static List<string> ChgNwCameraAddressBook(List<string> NwCameraAddressBook)
        {
            // The output always has eight items. The first five are copied, and then WOL, global
            // and local follow.
            List<string> rNwCameraAddressBook = new List<string>();
            try  //先頭
            {
                rNwCameraAddressBook.Add(GetArrayItem(NwCameraAddressBook, 0));    //1 NO
                rNwCameraAddressBook.Add(GetArrayItem(NwCameraAddressBook, 1));    //2 名称
                rNwCameraAddressBook.Add(GetArrayItem(NwCameraAddressBook, 2));           //3 機器タイプ
                rNwCameraAddressBook.Add(GetArrayItem(NwCameraAddressBook, 3));           //4 メーカー
                rNwCameraAddressBook.Add(GetArrayItem(NwCameraAddressBook, 4));           //5 型名

                //■接続先区分のために、
                //■接続先に入っているIPアドレスを「グローバルIPアドレス」と「ローカルIPアドレス」に振り分ける

                //仕様書：IPカメラ通信設定データからグローバルIPアドレスとローカルIPアドレスを取得
                string strGlobal = GetArrayItem(NwCameraAddressBook, 5);
                string strLocal = GetArrayItem(NwCameraAddressBook, 6);
                // Filled from whichever connection field does not parse as an IP address. It stays
                // empty when both fields are IP addresses or empty.
                string strMacAdd = string.Empty;
                IPAddress ipAddress = null;
                bool blnRet = false;

                if (string.IsNullOrEmpty(strGlobal) == false)
                {
                    #region IPアドレス形式チェック
                    // IPAddress.TryParse accepts both IPv4 and IPv6 text. It also accepts short
                    // numeric strings such as "1", which then count as an IP address and not as a
                    // WOL address.
                    blnRet = IPAddress.TryParse(strGlobal, out ipAddress);
                    #endregion
                    if (blnRet == false)   //無ければ、WOLアドレスの取得へ
                    {
                        //仕様書：IPアドレスでなかった場合は、WOLアドレスとして、以降の処理を行う
                        strMacAdd = strGlobal;
                        // The non-IP text is moved into the WOL slot, so the global slot is
                        // emptied instead of holding text that is not an address.
                        strGlobal = string.Empty;
                    }

                }

                // The local field gets the same check, independently of the global field.
                if (string.IsNullOrEmpty(strLocal) == false)
                {
                    #region IPアドレス形式チェック
                    blnRet = IPAddress.TryParse(strLocal, out ipAddress);
                    #endregion
                    if (blnRet == false)   //無ければ、WOLアドレスの取得へ
                    {
                        //仕様書：IPアドレスでなかった場合は、WOLアドレスとして、以降の処理を行う
                        strMacAdd = strLocal;
                        // When both fields are non-IP text, this later assignment wins, so the
                        // local field's text becomes the WOL value and the global field's text is
                        // dropped.
                        strLocal = string.Empty;
                    }
                }

                #region WOL・グローバル・ローカルの順に格納
                // For example, if field 5 is "abc" and field 6 is an IPv4 text, the result is WOL
                // "abc", global "" and local set to the IPv4 text.
                rNwCameraAddressBook.Add(strMacAdd);    //6 WOL
                rNwCameraAddressBook.Add(strGlobal);    //7 グローバル
                rNwCameraAddressBook.Add(strLocal);    //8 ローカル
                #endregion
            }
            catch (Exception)
            {
                throw;       //LZ15861_基本機器設定修正
            }
            return rNwCameraAddressBook;
        }

        /// <summary>「ProfileList.txt」を読み込み
        /// </summary>
        /// <returns>ProfileList.txt情報から作成したプロファイル情報</returns>
        public static Dictionary<int, List<string>> ReadProfileList()
        {
            // The result starts empty, so a missing file gives an empty dictionary, never null.
            Dictionary<int, List<string>> rProfile = null;
            try
            {
                rProfile = new Dictionary<int, List<string>>();
                //ファイルを見つける処理
                string filePath = g_LoadSystemDirectry + "\\CommonData\\ProfileList.txt";

                bool blnRet = File.Exists(filePath);

                //プロファイルリストファイルが存在しなければ、エラー
                if (blnRet == false)
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound strPath=[" + filePath + "] Nothing");
                    // The missing file is logged, and an empty dictionary is returned so callers
                    // can look up keys without a null check.
                    return rProfile;
                }
                //ファイルの読み込み処理で使うString型配列
                string[] aryTxtData = File.ReadAllLines(filePath, g_FileFormatEncoding);

                List<string> l_Item = null;
                int intKey = 0;
                for (int i = 0; i < aryTxtData.Length; i++)
                {
                    l_Item = SubStringData(aryTxtData[i]);
                    // Lines are grouped by the integer NO taken from field 0, and field 1 is added
                    // to that NO's list. For example, NOs 1, 1 and 2 with values A, B and C give
                    // {1: [A, B], 2: [C]}.
                    intKey = TryParseInt32(GetArrayItem(l_Item, 0));
                    if (rProfile.ContainsKey(intKey))
                    {
                        // Repeated values under the same NO are kept, and file order is preserved
                        // within each list.
                        rProfile[intKey].Add(GetArrayItem(l_Item, 1));
                    }
                    else
                    {
                        List<string> listStr = new List<string>();
                        listStr.Add(GetArrayItem(l_Item, 1));
                        rProfile.Add(intKey, listStr);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return rProfile;
        }

        /// <summary>指定したIPカメラに割り付けているプロファイル情報を取得
        /// </summary>
        /// <param name="dicCameraNo">プロファイル読み出しデータ</param>
        /// <returns>プロファイル情報</returns>
        public static Dictionary<string, List<string>> ReadIPProfileList(Dictionary<string, int> dicCameraNo)
        {
            // Keyed by the caller's address keys. Only addresses whose NO has at least one profile
            // line appear in the result.
            Dictionary<string, List<string>> dictIPAddressBook = new Dictionary<string, List<string>>();   //プロファイル情報

            try
            {
                // The profile file is read from disk on every call, so changes saved through
                // WriteProfileList are seen immediately.
                Dictionary<int, List<string>> dictProfileList = ReadProfileList();  //プロファイル読み取り用ファイルから読み出し

                // For each address key, its NO selects the profile list from ProfileList.txt. The
                // stored value is the same list object that was built by ReadProfileList.
                int intNo = 0;
                //プロファイル情報IPカメラ+無線機情報の
                foreach (string key in dicCameraNo.Keys)
                {
                    //IPカメラ+無線機情報から読み出したNoで、プロファイル情報からIPアドレスと同じIPカメラの情報の読み出し
                    intNo = dicCameraNo[key];

                    #region 仕様書：IPカメラに割り当てているプロファイルタイプリスト情報の取得
                    //有効なNoで、プロファイルリスト情報の登録情報であり、プロファイル情報未登録の場合
                    if (dictProfileList.ContainsKey(intNo) && !dictIPAddressBook.ContainsKey(key))
                    {
                        //IPカメラ+無線機リストの情報と、IPカメラに割り当てているプロファイル情報でプロファイル情報を作成
                        dictIPAddressBook.Add(key, dictProfileList[intNo]);
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
                throw;       //LZ15861_基本機器設定修正
            }
            return dictIPAddressBook;
        }

        /// <summary>
        /// IPカメラ、また、インターホン本体接件ボード無線機の
        /// [プロファイル]列に表示を行うプロファイル情報リストの取得。
        /// 引数に「strDeviceType」の指定がある場合は、
        ///        IPカメラのプロファイル情報を取得。
        /// 引数の「strDeviceType」を指定はなく、「０」が指定された場合は、
        ///        インターホン本体、また、接続ボード無線機のプロファイル情報を取得。
        /// </summary>
        /// <param name="strDeviceType">０ならばインターホン本体、また、接続ボード無線機の
        ///                             プロファイル情報取得。
        ///                             デバイス・タイプ キー名の場合は、
        ///                             IPカメラのプロファイル情報を取得。</param>
        /// <returns>IPカメラの（通話管制サーバ設定＋無線機リスト）リストと、
        ///          IPカメラに割り当てているプロファイルタイプリスト情報で作成したプロファイル情報</returns>
        public static Dictionary<int, List<string>> ReadInternalProfileList(string strDeviceType)
        {
            // Stays as an empty dictionary when the file is missing, so callers never receive
            // null.
            Dictionary<int, List<string>> rInternalProfileList = null;

            try
            {
                rInternalProfileList = new Dictionary<int, List<string>>();

                // The file name embeds strDeviceType directly. For example, "0" reads
                // TermProfileList_0.txt, and a device-type key K reads TermProfileList_K.txt.
                string filePath = g_LoadSystemDirectry + "\\CommonData" + String.Format("\\TermProfileList_{0}.txt", strDeviceType);

                bool blnRet = File.Exists(filePath);

                if (blnRet == false)
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound strPath=[" + filePath + "] Nothing");

                    // A missing file is logged and treated as a device type with no profiles.
                    return rInternalProfileList;
                }

                string[] aryTxtData = File.ReadAllLines(filePath, g_FileFormatEncoding);

                List<string> l_Item = null;
                int intKey = 0;

                for (int i = 0; i < aryTxtData.Length; i++)
                {
                    l_Item = SubStringData(aryTxtData[i]);
                    // Uses the same grouping as ReadProfileList: field 0 is converted to the
                    // integer key and field 1 is appended to that key's list.
                    intKey = TryParseInt32(GetArrayItem(l_Item, 0));

                    if (rInternalProfileList.ContainsKey(intKey))
                    {
                        // Duplicate values under one key are kept in file order.
                        rInternalProfileList[intKey].Add(GetArrayItem(l_Item, 1));
                    }
                    else
                    {
                        List<string> listStr = new List<string>();
                        listStr.Add(GetArrayItem(l_Item, 1));
                        rInternalProfileList.Add(intKey, listStr);
                    }
                }
            }
            catch (Exception)
            {
                throw;       //LZ15861_基本機器設定修正
            }

            return rInternalProfileList;
        }

        /// <summary>「CommonData」ディレクトリにある「TermProfileList」の情報を取得し、
        /// 一致するIPアドレスのプロファイルデータを読み出し、プロファイル情報を作成
        /// </summary>
        /// <returns>IPカメラの（通話管制サーバ設定＋無線機リスト）リストと、
        /// IPカメラに割り当てているプロファイルタイプリスト情報で作成したプロファイル情報</returns>
        public static Dictionary<string, Dictionary<string, List<string>>> ReadIPInternalProfileList(Dictionary<string, int> dicCameraNo)
        {
            // The result shape is address key, then device-type key, then that device type's
            // profile list for the camera's NO.
            Dictionary<string, Dictionary<string, List<string>>> dictIPAddressBook =
                new Dictionary<string, Dictionary<string, List<string>>>();

            try
            {
                List<string> listTempProfile = null;
                List<string> listAddProfile = null;
                int intNo = 0;
                Dictionary<string, List<string>> dictDeviceType = null;

                foreach (string key in MainDataList.DeviceTypes.Keys)
                {
                    // Only device types that Device.IsInterphone accepts by KeyName contribute.
                    // Each one is read with its dictionary key, not its KeyName.
                    if (!Device.IsInterphone(MainDataList.DeviceTypes[key].KeyName))
                    {
                        continue;
                    }


                    // A separate TermProfileList file is read for each interphone device type. A
                    // missing file yields an empty dictionary, and that device type then adds
                    // nothing.
                    Dictionary<int, List<string>> dictProfileList = SSCommon.ReadInternalProfileList(key);

                    foreach (string ip in dicCameraNo.Keys)
                    {
                        // Each address is checked against every interphone device type's list, so
                        // one address can collect profiles from several device types.
                        intNo = dicCameraNo[ip];

                        if (dictProfileList.ContainsKey(intNo))
                        {
                            listTempProfile = dictProfileList[intNo];

                            //カメラにすでに登録されているかを確認
                            if (dictIPAddressBook.ContainsKey(ip))
                            {
                                // The address already has an entry from an earlier device type, so
                                // its inner dictionary is extended instead of replaced.
                                dictDeviceType = dictIPAddressBook[ip];

                                if (dictDeviceType.ContainsKey(key))
                                {
                                    listAddProfile = dictDeviceType[key];

                                    // Merges profiles into any existing list for this device type,
                                    // adding only values that are not already present.
                                    for (int i = 0; i < listTempProfile.Count; i++)
                                    {
                                        //未登録のプロファイルのみ追加
                                        if (!listAddProfile.Contains(listTempProfile[i]))
                                        {
                                            listAddProfile.Add(listTempProfile[i]);
                                        }
                                    }

                                    dictDeviceType[key] = listAddProfile;
                                }
                                else
                                {
                                    // The first profiles for this device type under this address
                                    // are stored as the list object read from that device type's
                                    // file.
                                    dictDeviceType.Add(key, listTempProfile);
                                }

                                dictIPAddressBook[ip] = dictDeviceType;
                            }
                            else
                            {
                                // The first match for this address creates its inner dictionary
                                // holding just this device type.
                                dictDeviceType = new Dictionary<string, List<string>>();
                                dictDeviceType.Add(key, listTempProfile);

                                dictIPAddressBook.Add(ip, dictDeviceType);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;       //LZ15861_基本機器設定修正
            }
            return dictIPAddressBook;
        }

        /// <summary>ProfileList.txtに設定aryDataを上書き保存
        /// </summary>
        /// <param name="aryData">ProfileList.txtに書き込む情報</param>
        public static void WriteProfileList(List<string> aryData)
        {
            try
            {
                // Shares its path with ReadProfileList, so a later read returns exactly the lines
                // passed in here. Unlike the association saves, there is no retry prompt, and
                // failures are rethrown.
                string filePath = g_LoadSystemDirectry + "\\CommonData\\ProfileList.txt";

                //20200717 log
                Logger.Instance.log_save(filePath, aryData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>TermProfileList_{デバイスタイプキー名}.txtに[aryData]を上書き保存
        /// </summary>
        /// <param name="aryData">TermProfileList.txtに書き込む情報</param>
        /// <param name="strDeviceType">０ならばインターホン本体ファイル、また、デバイスタイプのキー名なら指定IPカメラのファイル</param>
        public static void WriteIntarnalProfileList(List<string> aryData, string strDeviceType)
        {
            try
            {
                // Builds the same file name as ReadInternalProfileList, so a save with a given
                // strDeviceType is read back by a call with the same value.
                string filePath = g_LoadSystemDirectry + "\\CommonData" + String.Format("\\TermProfileList_{0}.txt", strDeviceType);

                //20200717 log
                Logger.Instance.log_save(filePath, aryData);
            }
            catch (Exception)
            {
                throw;
            }
        }
#endregion
#region ログ書き込み処理
        /// <summary>端末NOをもとに端末情報（IPアドレス・機器タイプ）と文字列を「.log」に出力
        /// </summary>
        /// <param name="strTermNo">指定端末NO</param>
        /// <param name="strClassName">クラス名</param>
        /// <param name="strMethodName">メソッド名</param>
        /// <param name="strComment">端末情報以外で書き出したい文字列</param>
        public static void WriteLogTermInfo(string strTermNo, string strClassName, string strMethodName, string strComment)
        {
            try
            {
                //キー検証
                if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    // Only reached when the terminal NO exists, so this lookup cannot fail for a
                    // missing key.
                    TerminalBaseDataList tbDataList = MainDataList.TerminalBaseList[strTermNo];
                    //通信方式に応じて送信元IPアドレスを取得
                    string strIPaddress = string.Empty;
                    // Equals is case-sensitive, so only the exact text "IPv4" selects the IPv4
                    // source address. Any other value, including "ipv4", logs the IPv6 address.
                    if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                    {
                        strIPaddress = TBDataListRead(tbDataList, "NE_IPV4_SRC_ADDR");
                    }
                    else
                    {
                        strIPaddress = TBDataListRead(tbDataList, "NE_IPV6_SRC_ADDR");
                    }
                    // The DeviceTypes lookup uses the terminal's BI_DEVICE_TYPE value. An unknown
                    // type throws KeyNotFoundException, which is rethrown. The entry starts with
                    // "Debug", so WriteLog drops it when debug logging is off.
                    WriteLog("Debug::" + strClassName + "::" + strMethodName + "::TermNo=[" + strTermNo +
                                            "] IPAddress=[" + strIPaddress +
                                            "] DeviceType=[" + MainDataList.DeviceTypes[TBDataListRead(tbDataList, "BI_DEVICE_TYPE")].KeyName + "] " + strComment);
                }
                else
                {
                    // Unknown terminal NOs are logged with an "Error" prefix, which none of the
                    // category switches in WriteLog filter out.
                    WriteLog("Error::" + strClassName + "::" + strMethodName + "::TermNo=[" + strTermNo + "] Nothing");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>書き込むTXTファイルのパスと書き込む情報[strMessage]・プロセス情報[strProcessName]を実行元「.exe」の直下にある
        /// 「Log」フォルダ内に受け取った内容を書き出す
        /// </summary>
        /// <param name="strMessage">ログに書き込む文字列</param>
        /// <param name="strType">プロセス情報</param>
        public static void WriteLog(string[] strMessage, string strType)
        {
            try
            {
                // Each message item is wrapped in brackets after the type. For example, type "T"
                // with {"a", "b"} gives "T[a][b]", and an empty array gives just "T".
                string strLogData = strType;
                for (int i = 0; i < strMessage.Length; i++)
                {
                    strLogData = strLogData + "[" + strMessage[i] + "]";
                }
                WriteLog(strLogData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>書き込むTXTファイルのパスと書き込む情報[strMessage]・プロセス情報[strProcessName]を実行元「.exe」の直下にある
        /// 「Log」フォルダ内に受け取った内容を書き出す
        /// </summary>
        /// <param name="strMessage">ログに書き込む文字列</param>
        /// <param name="strType">プロセス情報</param>
        /// <param name="ExecResult">インターホン情報</param>
        public static void WriteLog(string[] strMessage, string strType, string[] ExecResult)
        {
            try
            {
                // The result items are placed before the message items.
                string strLogData = strType;
                for (int i = 0; i < ExecResult.Length; i++)
                {
                    strLogData = strLogData + "[" + ExecResult[i] + "]";
                }

                int intIdx = 0;
                // ExecResult must have at least two items. When item 1 is non-empty, strMessage[0]
                // is skipped. For example, {"x", "y"} with {"m0", "m1"} gives "T[x][y][m1]", while
                // {"x", ""} gives "T[x][][m0][m1]".
                if (!string.IsNullOrEmpty(ExecResult[1]))
                {
                    intIdx = 1;
                }

                for (int i = intIdx; i < strMessage.Length; i++)
                {
                    strLogData = strLogData + "[" + strMessage[i] + "]";
                }
                WriteLog(strLogData);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>20200717 Logger を使用するように変更
        /// 書き込むTXTファイルのパスと書き込む情報[strMessage]・プロセス情報[strProcessName]を実行元「.exe」の直下にある
        /// 「Log」フォルダ内に受け取った内容を書き出す
        /// </summary>
        /// <param name="strMessage">ログに書き込む文字列</param>
        public static void WriteLog(string strMessage)
        {
            try
            {
                // This is the master switch: when bWriteLog is off, nothing is written, whatever
                // the category.
                if (MainDataList.SupportData.bWriteLog)
                {
                    #region 出力制御設定取得
                    // The category is the text before the first colon. For example,
                    // "Debug::SSCommon::..." gives "Debug". Only Debug, Commu and Response have
                    // their own switches, so prefixes such as Error, Exception or Message are
                    // written whenever logging is on.
                    string[] arrLogData = strMessage.Split(':');
                    if ((!MainDataList.SupportData.bDebugWriteLog) && (arrLogData[0] == "Debug"))
                    {
                        return;
                    }

                    if ((!MainDataList.SupportData.bCommunicationWriteLog) && (arrLogData[0] == "Commu"))
                    {
                        return;
                    }

                    if ((!MainDataList.SupportData.bResponseWriteLog) && (arrLogData[0] == "Response"))
                    {
                        return;
                    }
                    #endregion

                    //ログ出力処理のスレッドセーフ対応
                    lock (m_lockWriteLog)   //ロックオブジェクトm_lockWriteLogを使用することでロックをつかみ、他スレッドからアクセスできないようにします
                    {
                        //起動中の日付でファイル名を作成
                        string strFileName = DateTime.Now.ToString("yyyyMMdd");
                        // A new file is used for each calendar day, named by year, month and day.
                        // The date is taken on every call, so writes after midnight go to the next
                        // day's file.
                        string filePath = g_ProgramDataPath
                                            + "\\Log" + "\\" + strFileName + ".txt";

                        #region ログファイル保存先ディレクトリの存在確認
                        // The folder check runs on every write, inside the lock, so concurrent
                        // callers do not race to create it.
                        HiddenCreateFolder(g_ProgramDataPath + "\\Log");
                        #endregion

                        //時刻とユーザからのメッセージを連結
                        string strLogData = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff")
                                            + "：" + strMessage;

                        // Holding m_lockWriteLog around the file name and the write keeps entries
                        // from different threads from interleaving.
                        Logger.Instance.log(filePath, strLogData);                        
                    }
                }
            }
            catch (IOException)
            {
                // ファイルが使用中はログ出力ができないので書き込み処理は行わない
            }
            catch (Exception)
            {
                // Only IOException is swallowed, and that entry is lost silently. Any other
                // failure is passed on to the caller.
                throw;
            }
        }

#endregion

#region 設定ファイル処理
        /// <summary>システムごとの設定フォルダにある設定ファイルを読み込む関数
        /// </summary>
        /// <param name="strFilePath">設定フォルダ内の設定ファイルの場所</param>
        /// <returns>設定ファイルのString型配列を返す</returns>
        public static string[] GetSettingFile(string strFilePath)
        {
            // Stays null when the file does not exist, so callers must check for null before using
            // the lines.
            string[] strAryDatas = null;
            try
            {
                //経路探索
                string filePath = g_ProgramDataPath + "\\SystemData\\" + MainDataList.SystemData.SystemName + "\\Setting" + strFilePath;
                // The path is the system's Setting folder followed directly by strFilePath, so
                // strFilePath must start with a backslash, for example "\\Name.txt".
                if (File.Exists(filePath))
                {
                    strAryDatas = File.ReadAllLines(filePath, g_FileFormatEncoding);
                }

            }
            catch (Exception)
            {
                throw;
            }
            return strAryDatas;
        }

        #region 表示表示
#region 仕様書：入力確認メッセージボックスのウィンドウタイトル取得
        /// <summary>仕様書：入力確認メッセージボックスのウィンドウタイトル取得
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <returns>「はい」ボタンをクリックすると：DialogResult.Yes　「いいえ」ボタンをクリックすると：DialogResult.No</returns>
        public static DialogResult MessageConfirm(string msg)
        {
            //デフォルトは「いいえ」をクリックしたとする
            DialogResult rtRet = DialogResult.No;
            try  //先頭
            {
                // The icon is shown. The two-argument overload offers OK and Cancel buttons, so
                // the real result is OK or Cancel, not the No set above.
                rtRet = MessageConfirm(msg, true);
            }
            catch (Exception)
            {
                throw;
            }

            return rtRet;
        }
        #endregion

#region 仕様書：入力確認メッセージボックスのアイコン非表示→表示
        /// <summary>仕様書：入力確認メッセージボックスのアイコン非表示→表示
        ///, アイコン非表示指定ができるため、アイコン表示の制御を追加する。
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="tbShowIcon">アイコン表示のオプション</param>
        /// <returns>「はい」ボタンをクリックすると：DialogResult.Yes　「いいえ」ボタンをクリックすると：DialogResult.No</returns>
        public static DialogResult MessageConfirm(string msg, bool tbShowIcon)
        {
            //デフォルトは「キャンセル」ボタンを「クリック」したとする
            DialogResult rtRet = DialogResult.Cancel;
            // The form that is active at entry is captured once and used both for the cross-thread
            // call and as the dialog owner.
            Form currentForm = Form.ActiveForm;//20200619
            try
            {
                //R451_連続実行で、インシデントメッセージの待機を行った後、インシデントダイアログの終了までは、
                //そのスレッドは先に進まないように改修
                if (g_MsgForm != null)
                {
                    // If the message form belongs to another thread, ThreadDialogEnd is run on the
                    // active form's thread, and it is skipped when no form is active. Otherwise
                    // CheckMsgDisp is called directly.
                    if (g_MsgForm.InvokeRequired == true)
                    {
                        if (currentForm != null)
                        {
                            // Control.Invoke is synchronous, so this thread waits until
                            // ThreadDialogEnd has finished before the dialog below is shown.
                            currentForm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                        }
                    }
                    else
                    {
                        CheckMsgDisp();
                    }
                }
                //仕様:ｱｲｺﾝを表示しない
                if (tbShowIcon)
                {
                    //20200619
                    if (currentForm != null)
                        rtRet = MessageBox.Show(currentForm,
                                                msg,
                                                LanguageData.CmnMessageCaption,
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question);
                    else
                    {
                        // With no active form, the dialog is shown without an owner.
                        rtRet = MessageBox.Show(msg, LanguageData.CmnMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    }
                }
                else
                {
                    //20200619
                    if (currentForm != null)
                        rtRet = MessageBox.Show(currentForm,
                                                msg,
                                                LanguageData.CmnMessageCaption,
                                                MessageBoxButtons.OKCancel);
                    else
                    {
                        rtRet = MessageBox.Show(msg, LanguageData.CmnMessageCaption, MessageBoxButtons.OKCancel);
                    }
                }
                // Line breaks are removed so that each dialog result is logged as one line.
                msg = msg.Replace("\r", string.Empty).Replace("\n", string.Empty);
                // The "Message" prefix is not covered by any category switch, so every answer is
                // logged while logging is on.
                WriteLog("Message::" + msg + "::dgResult::" + rtRet);
            }
            catch (Exception Ex)
            {
                // Exceptions are logged and not rethrown, so the caller always gets a
                // DialogResult, Cancel if nothing was shown.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + Ex);
            }
            return rtRet;
        }

        /// <summary>20170710 #44
        /// 入力確認メッセージボックスのアイコン非表示→表示
        /// アイコン非表示指定ができるため、アイコン表示の制御を追加する。
        /// ボタンの指定をオプションにする
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="tbShowIcon">アイコン表示のオプション</param>
        /// <param name="msgBtn">メッセージボタンのオプション</param>
        /// <returns>「はい」ボタンをクリックすると：DialogResult.Yes　「いいえ」ボタンをクリックすると：DialogResult.No</returns>
        public static DialogResult MessageQuestion(string msg, bool tbShowIcon, MessageBoxButtons msgBtn)
        {
            //デフォルトは「いいえ」ボタンを「クリック」したとする
            DialogResult rtRet = DialogResult.No;
            // No is returned if the dialog fails with an exception.
            Form currentForm = Form.ActiveForm;//20200619
            try
            {
                //R451_連続実行で、インシデントメッセージの待機を行った後、インシデントダイアログの終了までは、
                //そのスレッドは先に進まないように改修
                if (g_MsgForm != null)
                {
                    if (g_MsgForm.InvokeRequired == true)
                    {
                        if (currentForm != null)
                        {
                            // Follows the same message-form handshake as MessageConfirm, blocking
                            // until ThreadDialogEnd has run on the active form's thread.
                            currentForm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                        }
                    }
                    else
                    {
                        CheckMsgDisp();
                    }
                }
                //仕様:ｱｲｺﾝを表示しない
                if (tbShowIcon)
                {
                    //20200619
                    if (currentForm != null)
                        rtRet = MessageBox.Show(currentForm,
                                                msg,
                                                LanguageData.CmnMessageCaption,
                                                msgBtn,
                                                MessageBoxIcon.Question);
                    else
                    {
                        // The button set comes from msgBtn, so the possible results depend on the
                        // caller's choice.
                        rtRet = MessageBox.Show(msg, LanguageData.CmnMessageCaption, msgBtn, MessageBoxIcon.Question);
                    }
                }
                else
                {
                    //20200619
                    if (currentForm != null)
                        rtRet = MessageBox.Show(currentForm,
                                                msg,
                                                LanguageData.CmnMessageCaption,
                                                msgBtn);
                    else
                    {
                        rtRet = MessageBox.Show(msg, LanguageData.CmnMessageCaption, msgBtn);
                    }
                }
                msg = msg.Replace("\r", string.Empty).Replace("\n", string.Empty);
                // The message text is flattened to one line and logged together with the chosen
                // button.
                WriteLog("Message::" + msg + "::dgResult::" + rtRet);
            }
            catch (Exception Ex)
            {
                // Failures are logged and swallowed, and the caller receives No.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + Ex);
            }
            return rtRet;
        }

        /// <summary>20170710
        /// 入力確認メッセージボックスのオーバーロード「はい」を非表示
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <returns>「はい」ボタンをクリックすると：DialogResult.Yes　「いいえ」ボタンをクリックすると：DialogResult.No</returns>
        public static DialogResult MessageQuestion(string msg)
        {
            //デフォルトは「いいえ」をクリックしたとする
            DialogResult rtRet = DialogResult.No;
            try  //先頭
            {
                // Shows Yes and No buttons with the question icon, so the result is Yes or No.
                rtRet = MessageQuestion(msg, true, MessageBoxButtons.YesNo);
            }
            catch (Exception)
            {
                throw;
            }

            return rtRet;
        }

        /// <summary>20170710
        /// 入力確認メッセージボックスのオーバーロード「はい」を非表示
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="tbShowIcon">アイコン表示のオプション</param>
        /// <returns>「はい」ボタンをクリックすると：DialogResult.Yes　「いいえ」ボタンをクリックすると：DialogResult.No</returns>
        public static DialogResult MessageQuestion(string msg, bool tbShowIcon)
        {
            //デフォルトは「いいえ」をクリックしたとする
            DialogResult rtRet = DialogResult.No;
            try  //先頭
            {
                // Also uses Yes and No buttons, leaving only the icon up to the caller.
                rtRet = MessageQuestion(msg, tbShowIcon, MessageBoxButtons.YesNo);
            }
            catch (Exception)
            {
                throw;
            }

            return rtRet;
        }
        #endregion

        #region 仕様書：ウィンドウタイトルはローカル変数(変更時も定数定義に修正)
        /// <summary>仕様書：ウィンドウタイトルはローカル変数(変更時も定数定義に修正)
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static void MessageComplete(string msg)
        {
            // The active form is captured once, both as the owner of the information box and for
            // the cross-thread call below.
            Form currentForm = Form.ActiveForm;//20200619
            try
            {
                //R451_連続実行で、インシデントメッセージの待機を行った後、インシデントダイアログの終了までは、
                //そのスレッドは先に進まないように改修
                if (g_MsgForm != null)
                {
                    if (g_MsgForm.InvokeRequired == true)
                    {
                        if (currentForm != null)
                        {
                            // Same handshake as the confirmation dialogs: the message form's
                            // thread must be done with ThreadDialogEnd before this box appears.
                            currentForm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                        }
                    }
                    else
                    {
                        CheckMsgDisp();
                    }
                }
                //仕様:ｱｲｺﾝを表示、OKボタンのみ
                if (currentForm != null)
                    MessageBox.Show(currentForm, msg, LanguageData.CmnMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                {
                    // With no active form, the information box opens without an owner. Only an OK
                    // button is offered, and no result is returned.
                    MessageBox.Show(msg, LanguageData.CmnMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception Ex)
            {
                // Display errors are logged and not rethrown, so the caller continues as if the
                // message had been shown.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + Ex);
            }
        }
        #endregion
        #endregion
#endregion

        
    }
}
