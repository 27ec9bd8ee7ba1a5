/*
 * Loads the application's display texts from an XML caption list in the Config folder next to the
 * executable. GetConfigMemberXML builds the path, and if the file is missing it logs the path,
 * shows an error message and returns false. Otherwise it streams the file with an XmlReader and
 * takes KEYNAME and TEXT from each CONFIG element. A large switch on the key writes the text
 * straight into static fields of SSConstLanguage.LanguageData, SSConstLanguage and MessageCommon,
 * so those fields are shared state that other code reads after this call. Unknown keys are logged
 * and skipped. Read and parse failures are rethrown.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace SupportTool.Commons
{
    /// <summary>
    /// Language存在チェッククラス
    /// </summary>
    public static partial class LanguageCommon
    {
        #region パラメータ定義ファイル読込処理

        /// <summary>
        /// パラメータ定義ファイル読込処理
        /// </summary>
        /// <returns>処理結果 true:OK false:NG</returns>
        private static bool GetConfigMemberXML()
        {
            // This method reads every CONFIG element of the caption list file under Config and
            // copies its TEXT into the field chosen by its KEYNAME. It returns false only when the
            // file is missing, after logging the path and showing an error message. It returns
            // true once the whole file has been read. Any read or parse error is thrown to the
            // caller instead of turning into a false result.
            bool bolRtn = false;
            // Set inside the try once the path is built. The not-found branch uses this one value
            // for both the log line and the message, so the two always show the same path.
            string strfileName = string.Empty;
            // The missing-file handling also sits inside this try. An exception from WriteLog or
            // MessageError in that branch therefore passes through the catch below and is rethrown
            // like a read error.
            try
            {
                // The Config folder name is appended with no separator after it, so
                // g_FileConfigCaptionList has to begin with its own backslash.
                // Application.StartupPath has no trailing backslash. For example, C:\Tool plus
                // \Config plus a name such as \Lang.xml gives C:\Tool\Config\Lang.xml, while a
                // name written without the leading backslash would give C:\Tool\ConfigLang.xml.
                // The path depends on the executable's folder, not on the current working
                // directory.
                strfileName = Application.StartupPath + @"\Config" + SSCommon.g_FileConfigCaptionList;
                // File.Exists never throws. It returns false for a missing file, but also for a
                // path the process is not allowed to read or a path that is malformed. All three
                // cases take the same not-found branch below.
                bolRtn = File.Exists(strfileName);

                // A missing file is not treated as an exception. The caller has to check the false
                // result, and in that case no text has been assigned.
                if (!bolRtn)
                {
                    // With the path C:\Tool\Config\Lang.xml, the log line reads
                    // Error::LanguageCommon::GetConfigMemberXML::FileNotFound=[C:\Tool\Config\Lang.xml].
                    // The log entry is written before the message box is shown.
                    SSCommon.WriteLog("Error::LanguageCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                                      "::FileNotFound=[" + strfileName + "]");
                    // MsgErrFileNotFound is itself one of the texts loaded from this file (key
                    // MSG_COM_ERR_FILE_NOT_FOUND). Because the file is missing, it still holds
                    // whatever text MessageCommon had before this call. Replace swaps every
                    // "[ReplaceString]" with the full path, matching case exactly. If the text has
                    // no such token, the user sees the message without the path.
                    SSCommon.MessageError(MessageCommon.MsgErrFileNotFound.Replace("[ReplaceString]", strfileName));

                    // bolRtn is still false here because File.Exists returned false.
                    return bolRtn;
                }

                //ファイル存在した場合
                using (StreamReader strReader = new StreamReader(strfileName, SSCommon.g_FileFormatEncoding))
                using (XmlReader xmlRead = XmlReader.Create(strReader))
                {
                    //ノードチェック
                    //特別変数
                    string strKey = string.Empty;
                    // strKey and tmpText are both reassigned for every CONFIG element before they
                    // are used. A value therefore never carries over from one entry to the next.
                    string tmpText = string.Empty;

                    // The XmlReader reads from a StreamReader that is given g_FileFormatEncoding.
                    // When XML is read through a TextReader, the encoding named in the XML
                    // declaration is not used. The file's bytes must therefore match
                    // g_FileFormatEncoding, unless a byte order mark lets the StreamReader pick
                    // the encoding. Malformed XML throws an XmlException partway through this
                    // loop, and the entries read before that point keep their new values.
                    while (xmlRead.Read())
                    {
                        // MoveToContent steps past the XML declaration, comments, processing
                        // instructions and whitespace to the next content node. It does not move
                        // when the reader is already on an element, so no CONFIG element is
                        // skipped. Only elements named CONFIG that carry attributes are read.
                        // LocalName ignores any namespace prefix, so a prefixed CONFIG element
                        // matches too.
                        xmlRead.MoveToContent();

                        //最上位開始タグ「<SETTING>」はチェック不要なので除く
                        if (xmlRead.LocalName == "CONFIG" &&
                            xmlRead.NodeType == XmlNodeType.Element &&
                            xmlRead.HasAttributes)
                        {
                            // Attribute names are matched with exact case, and their order inside
                            // the element does not matter. If KEYNAME is missing, the reader stays
                            // on the element, whose Value is empty. strKey then becomes "" and the
                            // entry falls through to the default branch, where it is only logged.
                            xmlRead.MoveToAttribute("KEYNAME");
                            // Read itself moves off an attribute, so after this lookup and the
                            // TEXT lookup the loop's next Read still goes to the node after the
                            // element. A CONFIG element with a separate end tag also produces an
                            // EndElement node, but the NodeType test skips it, so each entry is
                            // applied only once.
                            strKey = xmlRead.Value;

                            // If TEXT is absent, MoveToAttribute returns false and the reader
                            // stays on KEYNAME. Value then still returns the key string, and that
                            // string is what gets stored as the text. If KEYNAME was also absent,
                            // the reader is still on the element and the value is empty.
                            xmlRead.MoveToAttribute("TEXT");
                            // Value is the attribute text after XML processing. Entity references
                            // are decoded, so &amp; becomes &. Literal line breaks and tabs inside
                            // the attribute become single spaces, but leading and trailing spaces
                            // are kept. A backslash followed by r or n stays as those two
                            // characters, because nothing here turns them into a line break. A
                            // real break has to be written in the file as &#13;&#10;.
                            tmpText = xmlRead.Value;

                            // Keys are compared as exact, case-sensitive strings, and each key
                            // fills exactly one field. If a key appears twice in the file, the
                            // later entry overwrites the earlier one. An empty TEXT stores an
                            // empty string rather than being skipped. A key that never appears
                            // leaves its field unchanged, so the field keeps its default or the
                            // text from an earlier load.
                            switch (strKey)
                            {
                                //メッセージボックスのタイトル
                                case "CMN_MESSAGE_CAPTION":
                                    // Every case writes tmpText into a static field on one of
                                    // three holders: SSConstLanguage.LanguageData, SSConstLanguage
                                    // itself, or MessageCommon. Each write happens as soon as its
                                    // element is read, so fields are filled in file order, not in
                                    // the order of these cases.
                                    SSConstLanguage.LanguageData.CmnMessageCaption = tmpText;
                                    break;
                                //メイン画面のタイトル
                                case "CMN_MAIN_CAPTION":
                                    // CMN_MAIN_CAPTION and CMN_MESSAGE_CAPTION are separate keys
                                    // for separate fields. A file that supplies only one of them
                                    // leaves the other caption at its previous text.
                                    SSConstLanguage.LanguageData.CmnMainCaption = tmpText;
                                    break;
                                //端末一覧表のタイトル
                                case "CMN_BTN_LIST":
                                    // The key CMN_BTN_LIST fills CmnBtnList. It sits with the
                                    // other CMN_ texts on LanguageData, not on MessageCommon.
                                    SSConstLanguage.LanguageData.CmnBtnList = tmpText;
                                    break;
                                //ボタンの文字列(TERMINAL)
                                case "CMN_BTN_TERMINAL":
                                    // CMN_BTN_TERMINAL fills CmnBtnTerminal. It and CMN_BTN_LIST
                                    // are the only BTN keys this switch handles.
                                    SSConstLanguage.LanguageData.CmnBtnTerminal = tmpText;
                                    break;
                                //ボタンの文字列(CALL SETTING)
                                case "CMN_MESSAGE_CALL_SETTING":
                                    // Keys that start with CMN_MESSAGE_ fill fields that end in
                                    // Msg rather than start with it. CMN_MESSAGE_CALL_SETTING
                                    // therefore lands in CmnCallSettingMsg.
                                    SSConstLanguage.LanguageData.CmnCallSettingMsg = tmpText;
                                    break;
                                //ボタンの文字列(CSR)
                                case "CMN_MESSAGE_CSR":
                                    // By the same pattern, CMN_MESSAGE_CSR lands in CmnCsrMsg.
                                    SSConstLanguage.LanguageData.CmnCsrMsg = tmpText;
                                    break;
                                //ボタンの文字列(TERM.FORMAT)
                                case "CMN_MESSAGE_TERM_FORMAT":
                                    // TERM in the key becomes Terminal in the field name,
                                    // CmnTerminalFormatMsg.
                                    SSConstLanguage.LanguageData.CmnTerminalFormatMsg = tmpText;
                                    break;
                                //全選択
                                case "CMN_ALL_DEVICE":
                                    // CMN_ALL_DEVICE fills CmnAllDevice with the decoded TEXT
                                    // exactly as written, with no trimming and no change of case.
                                    SSConstLanguage.LanguageData.CmnAllDevice = tmpText;
                                    break;
                                //区切り文字列(， = カンマ)
                                case "CMN_SEPARATOR":
                                    // Leading and trailing spaces in TEXT are kept, so the spacing
                                    // around the separator comes entirely from the file.
                                    SSConstLanguage.LanguageData.CmnSeparator = tmpText;
                                    break;
                                //区切り文字列( or )
                                case "CMN_OR":
                                    // The text is stored exactly as given, including spaces. For
                                    // example, TEXT=" or " joins "A" and "B" into "A or B", while
                                    // TEXT="or" gives "AorB".
                                    SSConstLanguage.LanguageData.CmnOr = tmpText;
                                    break;
                                //カッコ書き[
                                case "CMN_BRACKETS_OPEN":
                                    // CMN_BRACKETS_OPEN and CMN_BRACKETS_CLOSE are independent
                                    // entries. A file can replace one bracket and leave the other
                                    // at its previous text, because nothing here keeps them as a
                                    // matched pair.
                                    SSConstLanguage.LanguageData.CmnBracketsOpen = tmpText;
                                    break;
                                //カッコ書き]
                                case "CMN_BRACKETS_CLOSE":
                                    // A bracket such as ] needs no escaping in XML. A bracket text
                                    // containing < would have to be written &lt; in the file, and
                                    // the field would then hold the plain < character.
                                    SSConstLanguage.LanguageData.CmnBracketsClose = tmpText;
                                    break;
                                //カッコ書き~
                                case "CMN_BRACKETS_HYPHEN_OPEN":
                                    // The hyphen bracket has only an opening key. No
                                    // CMN_BRACKETS_HYPHEN_CLOSE case exists, so such a key in the
                                    // file would only be logged by the default branch.
                                    SSConstLanguage.LanguageData.CmnBracketsHyphenOpen = tmpText;
                                    break;
                                case "CMN_ZERO_MANUAL":
                                    // Unlike the other CMN_ keys, this value is stored on
                                    // SSConstLanguage itself rather than on
                                    // SSConstLanguage.LanguageData.
                                    SSConstLanguage.CmnZeroManual = tmpText;
                                    break;
                                //日時設定
                                case "MAIN_TITLE_DATE_TIME_SETTING":
                                    // Most MAIN_TITLE_ keys fill LanguageData fields named
                                    // Title..., without the MAIN part. For example,
                                    // MAIN_TITLE_DATE_TIME_SETTING fills TitleDateTimeSetting.
                                    SSConstLanguage.LanguageData.TitleDateTimeSetting = tmpText;
                                    break;
                                //ネットワークカメラ登録
                                case "MAIN_TITLE_RESISTED_NW_CAM":
                                    // The key is matched exactly as spelled here, so the file must
                                    // use RESISTED in the same form.
                                    SSConstLanguage.LanguageData.TitleResistedCamera = tmpText;
                                    break;
                                //端末検索
                                case "MAIN_TITLE_TERM_SEARCH":
                                    // MAIN_TITLE_TERM_SEARCH fills TitleTerSearch, shortening TERM
                                    // to Ter. CmnTerminalFormatMsg, by contrast, spells Terminal
                                    // out in full.
                                    SSConstLanguage.LanguageData.TitleTerSearch = tmpText;
                                    break;
                                //エラー発生端末の交換
                                case "MAIN_TITLE_ERR_TERM_CHANGE":
                                    // The field name TitleErrorChange drops the TERM part of
                                    // MAIN_TITLE_ERR_TERM_CHANGE and spells ERR out as Error.
                                    SSConstLanguage.LanguageData.TitleErrorChange = tmpText;
                                    break;
                                //不良交換
                                case "MAIN_TITLE_FAIL_TERM":
                                    // MAIN_TITLE_FAIL_TERM becomes TitleFailTerminal, with TERM
                                    // spelled out as Terminal.
                                    SSConstLanguage.LanguageData.TitleFailTerminal = tmpText;
                                    break;

                                //ファイルダウンロード
                                case "MAIN_TITLE_DOWNLOAD":
                                    // MAIN_TITLE_DOWNLOAD and MAIN_TITLE_SIFDOWNLOAD are distinct
                                    // keys. Switch labels match whole strings, so neither ever
                                    // fills the other's field.
                                    SSConstLanguage.LanguageData.TitleDownload = tmpText;
                                    break;
                                //ファイルアップロード
                                case "MAIN_TITLE_UPLOAD":
                                    // MAIN_TITLE_UPLOAD fills TitleUpload, and the SIF variant
                                    // further down fills TitleSIFUpload.
                                    SSConstLanguage.LanguageData.TitleUpload = tmpText;
                                    break;
                                //システム読込
                                case "MAIN_TITLE_LOAD":
                                    // MAIN_TITLE_LOAD fills TitleLoad. MSG_EXEC_SELECT_SYSTEM_LOAD
                                    // is a different key on MessageCommon, and this entry does not
                                    // set it.
                                    SSConstLanguage.LanguageData.TitleLoad = tmpText;
                                    break;
                                //IX-MV/IX-DKV
                                case "MAIN_TITLE_UNIT_TYPE_NAME":
                                    // MAIN_TITLE_UNIT_TYPE_NAME and MAIN_TITLE_UNIT_TYPE share a
                                    // prefix but are separate exact keys. They fill
                                    // MainTitleUnitTypeName and MainTitleUnitType respectively.
                                    SSConstLanguage.LanguageData.MainTitleUnitTypeName = tmpText;
                                    break;
                                //[IX-MV/IX-DKV]
                                case "MAIN_TITLE_HELP_DISPLAY_NAME":
                                    // Unlike the Title... fields above, these three keep the
                                    // MainTitle prefix in the field name, for example
                                    // MainTitleHelpDisplayName.
                                    SSConstLanguage.LanguageData.MainTitleHelpDisplayName = tmpText;
                                    break;
                                //ユニット種別選択
                                case "MAIN_TITLE_UNIT_TYPE":
                                    SSConstLanguage.LanguageData.MainTitleUnitType = tmpText;
                                    break;

                                //ダイアログフィルター(全てのファイル|*.*)
                                case "FILTER_ALL_FILE_SELECT":
                                    // These filter texts are stored without any check. WinForms
                                    // FileDialog.Filter needs description|pattern pairs and throws
                                    // ArgumentException on an unpaired part when such a text is
                                    // assigned to it.
                                    SSConstLanguage.LanguageData.DlgFilterAllSelectDialog = tmpText;
                                    break;

                                //ダイアログフィルター(configファイル|*.ini)
                                case "FILTER_INI_FILE_SELECT":
                                    // For example, TEXT="Config file|*.ini" gives one valid filter
                                    // entry. TEXT="Config file (*.ini)" has no | and would be
                                    // rejected when assigned to a dialog's Filter.
                                    SSConstLanguage.LanguageData.DlgFilterIniSelectDialog = tmpText;
                                    break;

                                //ダイアログフィルター(音声ファイル|*.wav)
                                case "FILTER_WAV_FILE_SELECT":
                                    // One filter entry can list several patterns joined by
                                    // semicolons, as in Sound file|*.wav;*.WAV. The text is stored
                                    // with the semicolon intact.
                                    SSConstLanguage.LanguageData.DlgFilterWavSelectDialog = tmpText;
                                    break;

                                //ダイアログフィルター(テキストファイル|*.txt)
                                case "FILTER_TXT_FILE_SELECT":
                                    // TEXT may hold several entries in one string, such as
                                    // Text|*.txt|All|*.*, which a FileDialog shows as two choices.
                                    // This method stores the string whole and does not split it.
                                    SSConstLanguage.LanguageData.DlgFilterTxtSelectDialog = tmpText;
                                    break;

                                //ダイアログフィルター(画像ファイル|*.png)
                                case "FILTER_PNG_FILE_SELECT":
                                    // The five filter keys all map to fields of the form
                                    // DlgFilter...SelectDialog. FILTER_PNG_FILE_SELECT, for
                                    // example, fills DlgFilterPngSelectDialog.
                                    SSConstLanguage.LanguageData.DlgFilterPngSelectDialog = tmpText;
                                    break;

                                //SIFダウンロード
                                case "MAIN_TITLE_SIFDOWNLOAD":
                                    // The key has no underscore between SIF and DOWNLOAD.
                                    // MAIN_TITLE_SIF_DOWNLOAD would fall to the default branch and
                                    // leave TitleSIFDownload unchanged.
                                    SSConstLanguage.LanguageData.TitleSIFDownload = tmpText;
                                    break;
                                //SIFアップロード
                                case "MAIN_TITLE_SIFUPLOAD":
                                    // As above, the key is MAIN_TITLE_SIFUPLOAD with no inner
                                    // underscore.
                                    SSConstLanguage.LanguageData.TitleSIFUpload = tmpText;
                                    break;

                                //コンテキストメニュー（コピー）
                                case "CONTEXT_COPY":
                                    // CONTEXT_COPY and CONTEXT_PASTE are the only CONTEXT_ keys
                                    // handled, and they fill ContextCopy and ContextPaste on
                                    // LanguageData.
                                    SSConstLanguage.LanguageData.ContextCopy = tmpText;
                                    break;
                                //コンテキストメニュー（貼り付け）
                                case "CONTEXT_PASTE":
                                    // The two context texts are independent. A file that changes
                                    // only one of them leaves the other as it was.
                                    SSConstLanguage.LanguageData.ContextPaste = tmpText;
                                    break;

                                //スケジュール実行状態（未）
                                case "ST_GRID_NOT_EXEC":
                                    // The ST_GRID_ keys fill StGrid... fields on LanguageData.
                                    // Each status text is set on its own, so a file can supply
                                    // some statuses and leave the rest unchanged.
                                    SSConstLanguage.LanguageData.StGridNotExec = tmpText;
                                    break;
                                //スケジュール実行状態（完）
                                case "ST_GRID_COMP":
                                    // ST_GRID_COMP and ST_GRID_REFRECT_COMP are separate keys. The
                                    // shorter one never matches the longer, because labels are
                                    // compared as whole strings.
                                    SSConstLanguage.LanguageData.StGridComp = tmpText;
                                    break;
                                //スケジュール実行状態（実）
                                case "ST_GRID_EXEC":
                                    // ST_GRID_EXEC fills StGridExec, while ST_GRID_NOT_EXEC above
                                    // is a different exact key for StGridNotExec.
                                    SSConstLanguage.LanguageData.StGridExec = tmpText;
                                    break;
                                //スケジュール実行状態（終）
                                case "ST_GRID_FIN":
                                    // Status texts are plain strings with no length limit here, so
                                    // a long text is stored whole.
                                    SSConstLanguage.LanguageData.StGridFin = tmpText;
                                    break;
                                //スケジュール実行状態（■■）
                                case "ST_GRID_FAILURE":
                                    // ST_GRID_FAILURE fills StGridFailure. The
                                    // ST_EXEC_RESULT_FAILURE key below fills a separate field,
                                    // StExecResultFailure.
                                    SSConstLanguage.LanguageData.StGridFailure = tmpText;
                                    break;
                                //スケジュール実行状態（反映完）
                                case "ST_GRID_REFRECT_COMP":
                                    // The key is matched exactly as spelled here, including
                                    // REFRECT.
                                    SSConstLanguage.LanguageData.StGridRefrectComp = tmpText;
                                    break;
                                //スケジュール実行状態（取）
                                case "ST_GRID_IMPOSSIBLE":
                                    SSConstLanguage.LanguageData.StGridImpossible = tmpText;
                                    break;
                                //スケジュール実行状態（未選択）
                                case "ST_GRID_NOTSELECT":
                                    // The key is ST_GRID_NOTSELECT, with no underscore inside
                                    // NOTSELECT, so ST_GRID_NOT_SELECT would not match.
                                    SSConstLanguage.LanguageData.StGridNotSelect = tmpText;
                                    break;
                                //スケジュール実行状態（SDカードが挿入されていません）
                                case "ST_GRID_NO_SDCARD":
                                    // ST_GRID_NO_SDCARD fills StGridNoSDCard, with SD in capitals
                                    // in the field name.
                                    SSConstLanguage.LanguageData.StGridNoSDCard = tmpText;
                                    break;

                                //その他_監視結果（OK）
                                case "ST_WATCH_OK":
                                    // ST_WATCH_OK and ST_WATCH_NG are separate entries. Supplying
                                    // only one leaves the other result text at its previous value.
                                    SSConstLanguage.LanguageData.StWatchOk = tmpText;
                                    break;
                                //その他_監視結果（NG）
                                case "ST_WATCH_NG":
                                    SSConstLanguage.LanguageData.StWatchNg = tmpText;
                                    break;
                                //その他_実行結果（故障）
                                case "ST_EXEC_RESULT_FAILURE":
                                    // ST_EXEC_RESULT_FAILURE fills StExecResultFailure. The three
                                    // *_FAILURE keys after it leave out the EXEC_RESULT part in
                                    // both key and field.
                                    SSConstLanguage.LanguageData.StExecResultFailure = tmpText;
                                    break;
                                //その他_実行結果（認証故障）
                                case "ST_CERTIFICATION_FAILURE":
                                    // ST_CERTIFICATION_FAILURE and ST_CERTIFICATE_ERROR are
                                    // different keys for different fields, StCertificationFailure
                                    // and StCertificateError.
                                    SSConstLanguage.LanguageData.StCertificationFailure = tmpText;
                                    break;
                                //その他_実行結果（通信故障）
                                case "ST_COMMUNICATION_FAILURE":
                                    SSConstLanguage.LanguageData.StCommunicationFailure = tmpText;
                                    break;
                                //その他_実行結果（設定変更必要）
                                case "ST_CHANGE_REQUIRED":
                                    SSConstLanguage.LanguageData.StChangeRequired = tmpText;
                                    break;
                                //その他_実行結果（証明書の不備）
                                case "ST_CERTIFICATE_ERROR":
                                    // ST_CERTIFICATE_ERROR is the last text written to
                                    // LanguageData. Every case after it writes to MessageCommon.
                                    SSConstLanguage.LanguageData.StCertificateError = tmpText;
                                    break;

                                //IPｱﾄﾞﾚｽが重複しています。
                                case "MSG_COM_WAR_OVERLAP_IPADDRESS":
                                    // MSG_COM_WAR_OVERLAP_IPADDRESS fills MsgWarOverlapIpAddress.
                                    // The COM part of the key is dropped from the field name, and
                                    // the same holds for the next two keys.
                                    MessageCommon.MsgWarOverlapIpAddress = tmpText;
                                    break;

                                //名称が重複しています
                                case "MSG_COM_WAR_OVERLAP_NAME":
                                    // MSG_COM_WAR_OVERLAP_NAME fills MsgWarOverlapName, again
                                    // without Com.
                                    MessageCommon.MsgWarOverlapName = tmpText;
                                    break;

                                //端末番号が重複しています
                                case "MSG_COM_WAR_OVERLAP_TER_NUMBER":
                                    // TER in the key stays Ter in the field,
                                    // MsgWarOverlapTerNumber, rather than becoming Term or
                                    // Terminal.
                                    MessageCommon.MsgWarOverlapTerNumber = tmpText;
                                    break;

                                //更新完了
                                case "MSG_COM_COMP_UPDATE":
                                    // MSG_COM_COMP_UPDATE fills MsgCompUpdate, without Com.
                                    MessageCommon.MsgCompUpdate = tmpText;
                                    break;

                                //更新エラー
                                case "MSG_COM_ERR_UPDATE":
                                    // MSG_COM_ERR_UPDATE and MSG_COM_ERR_NOT_UPDATE are different
                                    // keys. The second fills MsgComErrNotUpdate, which keeps Com
                                    // in its name.
                                    MessageCommon.MsgErrUpdate = tmpText;
                                    break;

                                //実行
                                case "MSG_COM_EXEC":
                                    // MSG_COM_EXEC fills MsgExec. It is a different key from the
                                    // MSG_EXEC_ keys further down, which fill MsgExec... fields
                                    // with longer names.
                                    MessageCommon.MsgExec = tmpText;
                                    break;

                                //PCアプリの設定ファイルがありません
                                case "MSG_COM_ERR_NOT_CONFIG_FILES":
                                    // MSG_COM_ERR_NOT_CONFIG_FILES fills MsgErrNotConfigFiles,
                                    // with the key's COM part dropped.
                                    MessageCommon.MsgErrNotConfigFiles = tmpText;
                                    break;

                                //設定ファイルが選択されていません
                                case "MSG_COM_ERR_NOT_SETTING_FILE":
                                    // MSG_COM_ERR_NOT_SETTING_FILE and
                                    // MSG_COM_ERR_WRITE_SETTING_FILE fill separate fields,
                                    // MsgErrNotSettingFile and MsgErrWriteSettingFile.
                                    MessageCommon.MsgErrNotSettingFile = tmpText;
                                    break;

                                //設定ファイルを書き込む際にエラーが発生しました
                                case "MSG_COM_ERR_WRITE_SETTING_FILE":
                                    MessageCommon.MsgErrWriteSettingFile = tmpText;
                                    break;

                                //\\{ユニットIPアドレス}\IP-Flash\{ユニットMACアドレス}\ にアクセスできませんでした
                                case "MSG_COM_ERR_FILESYSTEM_CHECK":
                                    // The description shows a share path with placeholders in
                                    // braces. This method stores the text as given and inserts no
                                    // address into it.
                                    MessageCommon.MsgErrFileSystemCheck = tmpText;
                                    break;

                                //ユニットに接続できませんでした
                                case "MSG_COM_ERR_FILESYSTEM_CHECK_OUTPUT":
                                    // MSG_COM_ERR_FILESYSTEM_CHECK_OUTPUT is a different exact key
                                    // from MSG_COM_ERR_FILESYSTEM_CHECK, so each one fills only
                                    // its own field.
                                    MessageCommon.MsgErrFileSystemCheckOutput = tmpText;
                                    break;

                                //使用容量が足りていません
                                case "MSG_COM_ERR_CAPACITY":
                                    // No size or capacity figure is inserted here. The field
                                    // receives only the file's TEXT.
                                    MessageCommon.MsgErrCapacity = tmpText;
                                    break;

                                //拡張子が違うファイルが選択されています
                                case "MSG_COM_WAR_INVAILD_EXTENTION":
                                    // The key reads INVAILD_EXTENTION and the field reads
                                    // InvalidExtention, so a search for one name will not find the
                                    // other.
                                    MessageCommon.MsgWarInvalidExtention = tmpText;
                                    break;

                                //システムは使用中です
                                case "MSG_COM_WAR_SYSTEM_IS_BUSY":
                                    MessageCommon.MsgWarSystemIsBusy = tmpText;
                                    break;

                                //ファイルが見つかりません
                                case "MSG_COM_ERR_FILE_NOT_FOUND":
                                    // The text stored here is the one the missing-file branch
                                    // above shows on a later call. The path only appears in that
                                    // message if this text keeps the [ReplaceString] token.
                                    MessageCommon.MsgErrFileNotFound = tmpText;
                                    break;

                                //フォルダが選択されていません
                                case "MSG_COM_WAR_FOLDER_NOT_SELECT":
                                    MessageCommon.MsgWarFolderNotSelect = tmpText;
                                    break;

                                //出力完了
                                case "MSG_COM_COMP_FILEOUTPUT":
                                    // Unlike the MSG_COM_ keys above, this one keeps Com in its
                                    // field name, MsgComCompFileoutput, with output in lower case.
                                    // Search for the exact field name.
                                    MessageCommon.MsgComCompFileoutput = tmpText;
                                    break;

                                //列が見つかりませんでした
                                case "MSG_COM_WAR_COLS_NOTFOUND":
                                    // MsgComWarColsNotfound also keeps Com, and writes Notfound as
                                    // one word.
                                    MessageCommon.MsgComWarColsNotfound = tmpText;
                                    break;

                                //[XXXXXXXXXX]が登録されていません
                                case "MSG_COM_WAR_IPADDRESS_UNREGIST":
                                    // The description holds a placeholder in square brackets. The
                                    // text is stored with any such placeholder untouched, because
                                    // this method does no substitution.
                                    MessageCommon.MsgComWarIpAddressUnregist = tmpText;
                                    break;

                                //アドレスが未登録です
                                case "MSG_COM_WAR_IPADDRESS_UNREGIST_MULTI":
                                    // MSG_COM_WAR_IPADDRESS_UNREGIST_MULTI is a separate exact
                                    // key. An entry for it does not also set the single-address
                                    // text above.
                                    MessageCommon.MsgComWarIpAddressUnregistMulti = tmpText;
                                    break;

                                //文字数制限
                                case "MSG_COM_WAR_FILE_LENGTH_OVER":
                                    // MSG_COM_WAR_FILE_LENGTH_OVER fills MsgComWarFileLengthOver.
                                    // The text itself is not checked for length here.
                                    MessageCommon.MsgComWarFileLengthOver = tmpText;
                                    break;

                                //指定された端末は登録されていません
                                case "MSG_COM_WAR_TERMINAL_NOT_FOUND":
                                    // MSG_COM_WAR_TERMINAL_NOT_FOUND and
                                    // MSG_COM_WAR_TERM_NOT_FOUND below are two different keys for
                                    // two different fields.
                                    MessageCommon.MsgComWarTerminalNotFound = tmpText;
                                    break;

                                //保存中
                                case "MSG_COM_SAVING":
                                    // MSG_COM_SAVING fills MsgSaving, without Com, while
                                    // neighbouring progress texts such as MsgComReading keep it.
                                    MessageCommon.MsgSaving = tmpText;
                                    break;

                                //読込中
                                case "MSG_COM_READING":
                                    // MSG_COM_READING fills MsgComReading. MSG_COM_DATA_READ below
                                    // is a separate key for MsgComDataRead.
                                    MessageCommon.MsgComReading = tmpText;
                                    break;

                                //データ作成中
                                case "MSG_COM_DATA_MAKE":
                                    // The progress texts MSG_COM_DATA_MAKE, _DATA_READ,
                                    // _DATA_WRITE and MSG_COM_COPY each fill their own MsgCom...
                                    // field.
                                    MessageCommon.MsgComDataMake = tmpText;
                                    break;

                                //データ読込中
                                case "MSG_COM_DATA_READ":
                                    MessageCommon.MsgComDataRead = tmpText;
                                    break;

                                //データ書出中
                                case "MSG_COM_DATA_WRITE":
                                    MessageCommon.MsgComDataWrite = tmpText;
                                    break;

                                //コピー中
                                case "MSG_COM_COPY":
                                    // MSG_COM_COPY is matched as a whole string. It has no link to
                                    // MSG_COMP_COPY_PARAMETER, which fills MsgCompCopyParameter.
                                    MessageCommon.MsgComCopy = tmpText;
                                    break;

                                //前が見つかりません
                                case "MSG_COM_WAR_PREV_NOT_FOUND":
                                    // MSG_COM_WAR_PREV_NOT_FOUND and MSG_COM_WAR_NEXT_NOT_FOUND
                                    // fill a pair of fields that are set independently.
                                    MessageCommon.MsgComWarPrevNotFound = tmpText;
                                    break;

                                //次が見つかりません
                                case "MSG_COM_WAR_NEXT_NOT_FOUND":
                                    MessageCommon.MsgComWarNextNotFound = tmpText;
                                    break;

                                //端末が任意に存在しません
                                case "MSG_COM_WAR_TERM_NOT_FOUND":
                                    // MSG_COM_WAR_TERM_NOT_FOUND fills MsgComWarTermNotFound,
                                    // which is distinct from MsgComWarTerminalNotFound above.
                                    MessageCommon.MsgComWarTermNotFound = tmpText;
                                    break;

                                //MSG_COM_WAR_CAMERA_NOT_FOUNDネットワークカメラが任意に存在しません
                                case "MSG_COM_WAR_CAMERA_NOT_FOUND":
                                    // MSG_COM_WAR_CAMERA_NOT_FOUND fills MsgComWarCameraNotFound.
                                    // The key name is repeated at the start of the description
                                    // comment, but that has no effect on matching.
                                    MessageCommon.MsgComWarCameraNotFound = tmpText;
                                    break;
                                //IX Terminal が任意に存在しません
                                case "MSG_COM_WAR_TERM_NOT_PERMIT":
                                    MessageCommon.MsgComWarTermNotPermit = tmpText;
                                    break;
                                //キーの桁数が大きく、取得できません
                                case "MSG_COM_WAR_KEY_LENGTH_OVER":
                                    MessageCommon.MsgComWarKeyLengthOver = tmpText;
                                    break;

                                //スケジュールがすでに登録されています
                                case "MSG_COM_REGISTERED_SCHEDULE":
                                    // MSG_COM_REGISTERED_SCHEDULE has no WAR or ERR part in its
                                    // key. Such prefixes are only part of the string and do not
                                    // change how the text is stored.
                                    MessageCommon.MsgComRegisteredSchedule = tmpText;
                                    break;

                                //同じユニットが選択されているため保存できません
                                case "MSG_COM_WAR_NOT_ENTRY_SAME_TERM":
                                    MessageCommon.MsgComWarNotEntrySameTerm = tmpText;
                                    break;

                                //キャンセル完了
                                case "MSG_COM_COMP_CANCEL":
                                    // MSG_COM_COMP_CANCEL keeps Com in its field,
                                    // MsgComCompCancel. MSG_COM_COMP_UPDATE, by contrast, fills
                                    // MsgCompUpdate.
                                    MessageCommon.MsgComCompCancel = tmpText;
                                    break;

                                //通信結果（OK）
                                case "MSG_COM_TRANS_RESULT_OK":
                                    // MSG_COM_TRANS_RESULT_OK and _NG fill a pair of result texts,
                                    // and each needs its own entry in the file.
                                    MessageCommon.MsgComTransResultOk = tmpText;
                                    break;

                                //通信結果（NG）
                                case "MSG_COM_TRANS_RESULT_NG":
                                    MessageCommon.MsgComTransResultNg = tmpText;
                                    break;

                                //未登録
                                case "MSG_COM_NOT_REGISTERED":
                                    // MSG_COM_NOT_REGISTERED is a prefix of the two keys below.
                                    // Labels match whole strings, so each of the three keys fills
                                    // only its own field.
                                    MessageCommon.MsgComNotRegistered = tmpText;
                                    break;

                                //未入力あり
                                case "MSG_COM_NOT_REGISTERED_INPUT_NO":
                                    MessageCommon.MsgComNotRegisteredInputNo = tmpText;
                                    break;

                                //未関連
                                case "MSG_COM_NOT_REGISTERED_RELATION_ITEM":
                                    MessageCommon.MsgComNotRegisteredRelationItem = tmpText;
                                    break;

                                //端末が存在しません
                                case "MSG_COM_ERR_TERM_EXIST":
                                    // MSG_COM_ERR_TERM_EXIST fills MsgComErrTermExist.
                                    MessageCommon.MsgComErrTermExist = tmpText;
                                    break;

                                //SIPサーバのIPアドレスが登録されていません。
                                case "MSG_COM_WAR_SIPPRIMARYADDRESS_UNREGIST":
                                    // This key and the next differ only in WAR versus ERR.
                                    // MSG_COM_WAR_SIPPRIMARYADDRESS_UNREGIST fills the War field,
                                    // and the ERR key fills the Err field.
                                    MessageCommon.MsgComWarSipPrimaryAddressUnregist = tmpText;
                                    break;

                                //このSIPユニットのIPアドレスが登録されていません。
                                case "MSG_COM_ERR_SIPPRIMARYADDRESS_UNREGIST":
                                    MessageCommon.MsgComErrSipPrimaryAddressUnregist = tmpText;
                                    break;

                                //バックアップSIPサーバのIPアドレスが登録されていません。
                                case "MSG_COM_ERR_SIPSECONDARYADDRESS_UNREGIST":
                                    // The SECONDARY key exists only in its ERR form. A WAR form
                                    // would match no case and would only be logged.
                                    MessageCommon.MsgComErrSipSecondaryAddressUnregist = tmpText;
                                    break;

                                //更新できませんでした。
                                case "MSG_COM_ERR_NOT_UPDATE":
                                    MessageCommon.MsgComErrNotUpdate = tmpText;
                                    break;

                                //スケジュールが指定されていません。
                                case "MSG_COM_ERR_NO_SCHEDLE":
                                    // The key is matched as spelled, SCHEDLE, while the field is
                                    // spelled MsgComErrNoSchedule.
                                    MessageCommon.MsgComErrNoSchedule = tmpText;
                                    break;
                                //MSG_COM_ERR_RANGE入力範囲外の値です。
                                case "MSG_COM_ERR_RANGE":
                                    // MSG_COM_ERR_RANGE fills MsgComErrRange. No range bounds are
                                    // inserted into the text here.
                                    MessageCommon.MsgComErrRange = tmpText;
                                    break;
                                //XX行まで入力可能です
                                case "MSG_COM_WAR_NEWLINE_MAX":
                                    // The XX in the description is a placeholder. If TEXT contains
                                    // one, it is kept as plain text in the stored string.
                                    MessageCommon.MsgComWarNewlineMax = tmpText;
                                    break;


                                //XXXは入力できない文字です。
                                case "MSG_COM_WAR_INPUT_ERR":
                                    // Whatever placeholder TEXT carries for the offending
                                    // characters is stored exactly as written.
                                    MessageCommon.MsgComWarInputErr = tmpText;
                                    break;

                                //　コンタクト入力設定は1か所にしか設定できません。
                                case "MSG_COM_WAR_ONLY_ONE_CONTACT_SETTING":
                                    // A full-width space, like the one at the start of the
                                    // description, is not XML whitespace. It survives in TEXT
                                    // unchanged, unlike tabs and line breaks.
                                    MessageCommon.MsgComWarOnlyOneContactSetting = tmpText;
                                    break;

                                //関連付けしていない設定があります
                                case "MSG_COM_WAR_NOT_RELATED_SETTING":
                                    MessageCommon.MsgComWarNotRelatedSetting = tmpText;
                                    break;

                                //区切り文字(;)が1ヶ所にしか入力できません
                                case "MSG_COM_ERR_SEPARATOR_DATA":
                                    // A semicolon in TEXT needs no escaping in XML and is stored
                                    // as it is.
                                    MessageCommon.MsgComErrSeparatorData = tmpText;
                                    break;

                                //「&」で始まる文字列は入力できません
                                case "MSG_COM_ERR_WITH_AMPERSAND":
                                    // A literal ampersand inside TEXT must be written as &amp; in
                                    // the file. A bare & makes XmlReader throw, which stops the
                                    // load at that entry and passes the exception on.
                                    MessageCommon.MsgComErrWithAmpersand = tmpText;
                                    break;

                                //改行コードを¥(半角)に変換
                                case "MSG_COM_ERR_NEWLINE_CONVERT_CODE":
                                    // A yen sign or a backslash in TEXT has no special meaning to
                                    // the XML reader and is stored as a plain character.
                                    MessageCommon.MsgComErrNewlineConvertCode = tmpText;
                                    break;

                                //１行のみ範囲選択してください
                                case "MSG_COM_WAR_MULTI_COLS_COPY":
                                    // The key names MULTI_COLS_COPY, but the field is
                                    // MsgComWarMultiCopy, without Cols.
                                    MessageCommon.MsgComWarMultiCopy = tmpText;
                                    break;

                                //IDまたはパスワードは数字8文字入力してください
                                case "MSG_COM_WAR_ID_PW_WEAK":
                                    // MSG_COM_WAR_ID_PW_WEAK fills MsgComWarIDPwWeak, with ID in
                                    // capitals and Pw in mixed case.
                                    MessageCommon.MsgComWarIDPwWeak = tmpText;
                                    break;

                                //選択スケジュール実行状態に同じ反映開始時刻を設定しています
                                case "MSG_COM_ERR_SAME_INITIAL":
                                    // MSG_COM_ERR_SAME_INITIAL fills MsgComErrSameInitial.
                                    MessageCommon.MsgComErrSameInitial = tmpText;
                                    break;

                                //加入者電話番号は半角スペース1個入力してください
                                case "MSG_COM_ERR_NOT_ENTERED":
                                    // MSG_COM_ERR_NOT_ENTERED fills MsgComErrNotEntered.
                                    MessageCommon.MsgComErrNotEntered = tmpText;
                                    break;

                                //指定フォルダに必要なファイル（XXXXXXX）がありません。
                                case "MSG_ERR_NEED_FILE_MISSING_STATUS_DISPLAY_EXISTS":
                                    // This longer key is listed before MSG_ERR_NEED_FILE_MISSING.
                                    // Order does not matter in a string switch, because each label
                                    // must equal the key exactly.
                                    MessageCommon.MsgErrNeedFileMissingStatusDisplayExists = tmpText;
                                    break;

                                //XXXXXXXXX
                                case "MSG_ERR_NEED_FILE_MISSING":
                                    MessageCommon.MsgErrNeedFileMissing = tmpText;
                                    break;

                                //IDが入力されていません
                                case "MSG_WAR_LOGIN_ID_NOT_INPUT":
                                    // The three login keys fill MsgWarLoginIDNotInput,
                                    // MsgWarLoginPWNotInput and MsgWarLoginIDorPW. Note the
                                    // lower-case or in the last one.
                                    MessageCommon.MsgWarLoginIDNotInput = tmpText;
                                    break;

                                //パスワードが入力されていません
                                case "MSG_WAR_LOGIN_PW_NOT_INPUT":
                                    MessageCommon.MsgWarLoginPWNotInput = tmpText;
                                    break;

                                //IDまたはパスワードが正しくありません
                                case "MSG_WAR_LOGIN_ID_OR_PW":
                                    MessageCommon.MsgWarLoginIDorPW = tmpText;
                                    break;

                                //種別を選択してください
                                case "MSG_WAR_ADD_TERM_KIND_NOT_SELECT":
                                    // MSG_WAR_ADD_TERM_KIND_NOT_SELECT fills MsgAddKindNotSelect,
                                    // a field name with neither War nor Term.
                                    MessageCommon.MsgAddKindNotSelect = tmpText;
                                    break;

                                //端末数に不正な値があります
                                case "MSG_WAR_ADD_TERM_INV_CNT":
                                    // INV_CNT in the key is spelled out in the field name,
                                    // MsgAddInvalidTerminalCnt.
                                    MessageCommon.MsgAddInvalidTerminalCnt = tmpText;
                                    break;

                                //端末を追加しました
                                case "MSG_COMP_ADD_TERM":
                                    // MSG_COMP_ADD_TERM fills MsgCompAddTerm.
                                    MessageCommon.MsgCompAddTerm = tmpText;
                                    break;

                                //削除する端末が選択されていません
                                case "MSG_WAR_DEL_TERM_NOT_SELECT":
                                    // MSG_WAR_DEL_TERM_NOT_SELECT and MSG_WAR_DEL_TERM_ALL_SELECT
                                    // are separate keys for separate fields.
                                    MessageCommon.MsgWarDelTermNotSelect = tmpText;
                                    break;

                                //全選択は削除できません
                                case "MSG_WAR_DEL_TERM_ALL_SELECT":
                                    MessageCommon.MsgWarDelTermAllSelect = tmpText;
                                    break;

                                //選択された端末を削除しますか？
                                case "MSG_CONF_DEL_TERM":
                                    // The delete-terminal texts come as a set: a confirmation, a
                                    // completion, a failure and a progress text. Each is filled
                                    // only by its own key.
                                    MessageCommon.MsgConfDelTerm = tmpText;
                                    break;

                                //端末を削除しました
                                case "MSG_COMP_DEL_TERM":
                                    MessageCommon.MsgCompDelTerm = tmpText;
                                    break;

                                //端末が削除できませんでした\r\n実行結果更新不備があります
                                case "MSG_ERR_DEL_TERM_FALSE":
                                    // If the file writes the \r\n shown in the description as a
                                    // literal backslash sequence, the stored field holds those
                                    // backslash characters, not a line break.
                                    MessageCommon.MsgErrDelTermFalse = tmpText;
                                    break;

                                //選択された端末を削除しています
                                case "MSG_NOW_DEL_TERM":
                                    // MSG_NOW_DEL_TERM is the only MSG_NOW_ key in this switch.
                                    MessageCommon.MsgNowDelTerm = tmpText;
                                    break;

                                //ONVIF不可端末を使用していないください
                                case "MSG_WAR_IDPASS_NOT_USED":
                                    // The three MSG_WAR_IDPASS_ keys fill MsgWarIdpass... fields.
                                    // Idpass, Onvifid and Onvifpass are each written as a single
                                    // capitalised word.
                                    MessageCommon.MsgWarIdpassNotUsed = tmpText;
                                    break;

                                //ONVIF ID長変更
                                case "MSG_WAR_IDPASS_ONVIFID":
                                    MessageCommon.MsgWarIdpassOnvifid = tmpText;
                                    break;

                                //ONVIF Password長変更
                                case "MSG_WAR_IDPASS_ONVIFPASS":
                                    MessageCommon.MsgWarIdpassOnvifpass = tmpText;
                                    break;

                                //指定されたロケーション情報が存在します。
                                case "MSG_WAR_LOCATION_OVERLAP":
                                    // MSG_WAR_LOCATION_OVERLAP fills MsgWarLocationOverlap.
                                    MessageCommon.MsgWarLocationOverlap = tmpText;
                                    break;

                                //ロケーション情報のXXXXが未入力です。
                                case "MSG_WAR_LOCATION_INPUT":
                                    // The XXXX in the description is a placeholder. If TEXT
                                    // carries one, it is stored as plain text.
                                    MessageCommon.MsgWarLocationInput = tmpText;
                                    break;

                                //ロケーション情報を保存しました。
                                case "MSG_COMP_LOCATION":
                                    MessageCommon.MsgCompLocation = tmpText;
                                    break;

                                // 設定する時刻は現在の時刻よりも前です
                                case "MSG_WAR_SET_TIME_BEFORE":
                                    // The four SET_TIME texts fill MsgWarSetTimeBefore,
                                    // MsgWarSetTimeNoTerm, MsgCompSetTime and MsgWarSetTimeFormat.
                                    // No time is compared here.
                                    MessageCommon.MsgWarSetTimeBefore = tmpText;
                                    break;

                                // 端末を選択してください
                                case "MSG_WAR_SET_TIME_NO_TERM":
                                    MessageCommon.MsgWarSetTimeNoTerm = tmpText;
                                    break;

                                // 日時設定を端末に書込みしました。
                                case "MSG_COMP_SET_TIME":
                                    MessageCommon.MsgCompSetTime = tmpText;
                                    break;

                                // 時刻の入力形式が正しくありません
                                case "MSG_WAR_SET_TIME_FORMAT":
                                    MessageCommon.MsgWarSetTimeFormat = tmpText;
                                    break;

                                // IPアドレスが入力されていません。
                                case "MSG_WAR_IP_AUTO_NO_INPUT_IP":
                                    // The IP_AUTO keys fill MsgWarIPAuto... fields with IP in
                                    // capitals. MSG_CONF_IP_AUTO is the only CONF key in that
                                    // group.
                                    MessageCommon.MsgWarIPAutoNoInputIP = tmpText;
                                    break;

                                // ネットマスクが入力されていません。
                                case "MSG_WAR_IP_AUTO_NO_INPUT_SUBNET":
                                    MessageCommon.MsgWarIPAutoNoInputSubnet = tmpText;
                                    break;

                                // IPアドレスが正しくありません。
                                case "MSG_WAR_IP_AUTO_INPUT_IP_ERR":
                                    MessageCommon.MsgWarIPAutoInputIPErr = tmpText;
                                    break;

                                // ネットマスクが正しくありません。
                                case "MSG_WAR_IP_AUTO_INPUT_SUBNET_ERR":
                                    MessageCommon.MsgWarIPAutoInputSubnetErr = tmpText;
                                    break;

                                // 開始IPアドレスが終了IPアドレスより大きいです。
                                case "MSG_WAR_IP_AUTO_NO_ALLOC":
                                    // MSG_WAR_IP_AUTO_NO_ALLOC is a prefix of the _IPV4, _IPV6,
                                    // _TERM_IPV4 and _TERM_IPV6 keys, but only an exact match
                                    // reaches this field.
                                    MessageCommon.MsgWarIPAutoNoAlloc = tmpText;
                                    break;

                                // 割り当てるIPアドレスが足りません
                                case "MSG_WAR_IP_AUTO_NO_ALLOC_IPV4":
                                    // MSG_WAR_IP_AUTO_NO_ALLOC_IPV4 fills MsgWarIPAutoNoAllocIpv4,
                                    // with Ipv4 in mixed case.
                                    MessageCommon.MsgWarIPAutoNoAllocIpv4 = tmpText;
                                    break;
                                // IPv6アドレスの割り当てが末尾4桁を越えています
                                case "MSG_WAR_IP_AUTO_NO_ALLOC_IPV6":
                                    MessageCommon.MsgWarIPAutoNoAllocIpv6 = tmpText;
                                    break;

                                // 端末が選択されていません。
                                case "MSG_WAR_IP_AUTO_NOT_SELECT":
                                    MessageCommon.MsgWarIPAutoNotSelect = tmpText;
                                    break;

                                // 端末にアドレスが指定していません。
                                case "MSG_WAR_IP_AUTO_NO_ALLOC_TERM_IPV4":
                                    // This key and the IPV6 key below share the same description
                                    // but fill separate fields. Each one is set only if its own
                                    // key is present.
                                    MessageCommon.MsgWarIPAutoNoAllocTermIpv4 = tmpText;
                                    break;

                                // 端末にアドレスが指定していません。
                                case "MSG_WAR_IP_AUTO_NO_ALLOC_TERM_IPV6":
                                    // MSG_WAR_IP_AUTO_NO_ALLOC_TERM_IPV6 fills
                                    // MsgWarIPAutoNoAllocTermIpv6.
                                    MessageCommon.MsgWarIPAutoNoAllocTermIpv6 = tmpText;
                                    break;

                                // 自動割り付けしますか？
                                case "MSG_CONF_IP_AUTO":
                                    // MSG_CONF_IP_AUTO fills MsgConfIPAuto.
                                    MessageCommon.MsgConfIPAuto = tmpText;
                                    break;

                                // IPアドレスが重複しています
                                case "MSG_WAR_IP_DUPLICATE":
                                    // This has its own key and field, separate from
                                    // MSG_COM_WAR_OVERLAP_IPADDRESS, even though the descriptions
                                    // match.
                                    MessageCommon.MsgWarIPDuplicate = tmpText;
                                    break;

                                // ネットワークカメラが選択されていません
                                case "MSG_WAR_NW_CAM_NOT_SELECT":
                                    // Most NW_CAM keys fill fields spelled NWCam, but some use
                                    // NwCam, for example MsgWarNwCamRegNoInput and
                                    // MsgWarNwCamRegNoCam below.
                                    MessageCommon.MsgWarNWCamNotSelect = tmpText;
                                    break;

                                // ネットワークカメラ所属グループ情報を削除しますか？
                                case "MSG_CONF_NW_CAM_DELETE":
                                    // MSG_CONF_NW_CAM_DELETE fills MsgConfNWCamDelete.
                                    MessageCommon.MsgConfNWCamDelete = tmpText;
                                    break;

                                // XXXXXXXのような入力が出来ない文字列を入力しました
                                case "MSG_WAR_NW_CAM_INPUT_ERR":
                                    // MSG_WAR_NW_CAM_INPUT_ERR and MSG_WAR_NW_CAM_REG_INPUT_ERR
                                    // are different keys. The second fills
                                    // MsgWarNWCamRegNotSelectNWCam.
                                    MessageCommon.MsgWarNWCamInputErr = tmpText;
                                    break;

                                // 形式が未入力です
                                case "MSG_WAR_NW_CAM_REG_NO_INPUT":
                                    // MSG_WAR_NW_CAM_REG_NO_INPUT fills MsgWarNwCamRegNoInput,
                                    // with Nw in mixed case.
                                    MessageCommon.MsgWarNwCamRegNoInput = tmpText;
                                    break;

                                // ネットワークカメラを選択してください
                                case "MSG_WAR_NW_CAM_REG_INPUT_ERR":
                                    // The key ends in INPUT_ERR, but the field is
                                    // MsgWarNWCamRegNotSelectNWCam.
                                    MessageCommon.MsgWarNWCamRegNotSelectNWCam = tmpText;
                                    break;

                                // 画像URLを選択してください
                                case "MSG_WAR_NW_CAM_REG_NOT_SELECT_IMAGE":
                                    // MSG_WAR_NW_CAM_REG_NOT_SELECT_IMAGE fills
                                    // MsgWarNWCamRegNotSelectImage.
                                    MessageCommon.MsgWarNWCamRegNotSelectImage = tmpText;
                                    break;

                                // 存在しない形式が設定されました
                                case "MSG_WAR_NW_CAM_REG_NO_IMAGE_FORM":
                                    MessageCommon.MsgWarNWCamRegNoImageForm = tmpText;
                                    break;

                                // ネットワークカメラは最大XX台まで登録できます
                                case "MSG_WAR_NW_CAM_REG_OVER":
                                    // The maximum shown as XX in the description is not filled in
                                    // here. Any number has to be part of TEXT or be added wherever
                                    // the text is used.
                                    MessageCommon.MsgWarNWCamRegOver = tmpText;
                                    break;

                                // ネットワークカメラが登録されていません
                                case "MSG_WAR_NW_CAM_REG_NO_CAM":
                                    // MSG_WAR_NW_CAM_REG_NO_CAM and _NO_TERM fill
                                    // MsgWarNwCamRegNoCam and MsgWarNwCamRegNoTerm, both spelled
                                    // Nw.
                                    MessageCommon.MsgWarNwCamRegNoCam = tmpText;
                                    break;

                                // 端末が選択されていません
                                case "MSG_WAR_NW_CAM_REG_NO_TERM":
                                    MessageCommon.MsgWarNwCamRegNoTerm = tmpText;
                                    break;

                                // XXXXを超えて作成できません。
                                case "MSG_WAR_GROUP_MAX_CNT":
                                    // MSG_WAR_GROUP_MAX_CNT and MSG_WAR_GROUP_IP_MAX_CNT are
                                    // distinct keys. The first does not also set
                                    // MsgWarGroupIpMaxCnt.
                                    MessageCommon.MsgWarGroupMaxCnt = tmpText;
                                    break;

                                // グループ番号が未入力です。
                                case "MSG_WAR_GROUP_NOT_GROUP_NUM":
                                    MessageCommon.MsgWarGroupNotGroupNum = tmpText;
                                    break;

                                // グループ番号が重複しています。
                                case "MSG_WAR_GROUP_OVERLAP_GROUP_NUM":
                                    MessageCommon.MsgWarGroupOverlapGroupNum = tmpText;
                                    break;

                                // 端末が入力されていません。
                                case "MSG_WAR_GROUP_NO_TERM":
                                    // MSG_WAR_GROUP_NO_TERM fills MsgWarGroupNoTerm.
                                    MessageCommon.MsgWarGroupNoTerm = tmpText;
                                    break;

                                // グループは最大XX個まで作成できます。
                                case "MSG_WAR_GROUP_IP_MAX_CNT":
                                    MessageCommon.MsgWarGroupIpMaxCnt = tmpText;
                                    break;

                                // ユニキャスト登録可能IPは最大XX個です。
                                case "MSG_WAR_GROUP_UNICAST_MAX_CNT":
                                    // MSG_WAR_GROUP_UNICAST_MAX_CNT fills
                                    // MsgWarGroupUnicastMaxCnt.
                                    MessageCommon.MsgWarGroupUnicastMaxCnt = tmpText;
                                    break;

                                // ユニキャスト追加時は端末は1件しか選択できません。
                                case "MSG_WAR_LOC_GROUP_OVER_SELECT":
                                    // The LOC_GROUP keys fill MsgWarLocGroup... fields, each
                                    // matched as a whole key.
                                    MessageCommon.MsgWarLocGroupOverSelect = tmpText;
                                    break;

                                // ロケーショングループが作成されていません。
                                case "MSG_WAR_LOC_GROUP_NOT_SELECT_GROUP":
                                    MessageCommon.MsgWarLocGroupNotSelectGroup = tmpText;
                                    break;
                                // ロケーショングループの残りが 0 のため、端末を追加できません
                                case "MSG_WAR_LOC_GROUP_NO_SPACE":
                                    // The description mentions a remaining count of 0. This method
                                    // only stores the text and computes no count.
                                    MessageCommon.MsgWarLocGroupNoSpace = tmpText;
                                    break;

                                // 選択したファイルが存在しません。
                                case "MSG_WAR_USER_SOUND_NOT_FILE":
                                    // The four USER_SOUND keys each fill their own
                                    // MsgWarUserSound... field. No sound file is read here.
                                    MessageCommon.MsgWarUserSoundNotFile = tmpText;
                                    break;

                                // 要素が登録されていません。
                                case "MSG_WAR_USER_SOUND_NOT_REGIST":
                                    MessageCommon.MsgWarUserSoundNotRegist = tmpText;
                                    break;

                                // 音声ファイルのフォーマットが正しくありません。
                                case "MSG_WAR_USER_SOUND_FORMAT_NG":
                                    MessageCommon.MsgWarUserSoundFormatNg = tmpText;
                                    break;

                                // 音量の入力値が正しくありません。
                                case "MSG_WAR_USER_SOUND_VOLUME_NG":
                                    MessageCommon.MsgWarUserSoundVolumeNg = tmpText;
                                    break;

                                // MSG_WAR_USER_SOUND_VOLUME_FOR_JATE振り分け/通話途中-FILEの音量の入力値が正しくありません。
                                case "MSG_WAR_USER_SOUND_VOLUME_FOR_JATE":
                                    // MSG_WAR_USER_SOUND_VOLUME_FOR_JATE is a separate exact key
                                    // from MSG_WAR_USER_SOUND_VOLUME_NG and fills
                                    // MsgWarUserSoundVolumeForJate.
                                    MessageCommon.MsgWarUserSoundVolumeForJate = tmpText;
                                    break;

                                // 通話先IPグループ番号の最大値を超えました。
                                case "MSG_WAR_CALL_GROUP_MAX_CNT":
                                    // MSG_WAR_CALL_GROUP_MAX_CNT and MSG_WAR_CALL_IP_MAX_CNT fill
                                    // separate fields.
                                    MessageCommon.MsgWarCallGroupMaxCnt = tmpText;
                                    break;

                                // 通話先IPアドレスの最大値を超えました。
                                case "MSG_WAR_CALL_IP_MAX_CNT":
                                    MessageCommon.MsgWarCallIpMaxCnt = tmpText;
                                    break;

                                // リボルビング再発信回数の最大値を超えました。
                                case "MSG_WAR_REVOL_LIGHT_MAX_CNT":
                                    // MSG_WAR_REVOL_LIGHT_MAX_CNT fills MsgWarRevolLightMaxCnt.
                                    MessageCommon.MsgWarRevolLightMaxCnt = tmpText;
                                    break;

                                // ALLページは選択出来ません。
                                case "MSG_WAR_ALL_PAGE_OVER_SELECT":
                                    // The ALL_PAGE keys differ only in OVER_SELECT versus
                                    // OVER_TERMSELECT. The field for the second is
                                    // MsgWarAllPageOverTermselect, with select in lower case.
                                    MessageCommon.MsgWarAllPageOverSelect = tmpText;
                                    break;

                                // ALLページは端末選択からは行えません。
                                case "MSG_WAR_ALL_PAGE_OVER_TERMSELECT":
                                    MessageCommon.MsgWarAllPageOverTermselect = tmpText;
                                    break;

                                // SIFリストに指定された通信先はすでに存在します。
                                case "MSG_WAR_SIF_COMM_DUPLICATION":
                                    // MSG_WAR_SIF_COMM_DUPLICATION fills MsgWarSIFCommDuplication,
                                    // with SIF in capitals.
                                    MessageCommon.MsgWarSIFCommDuplication = tmpText;
                                    break;

                                // 端末に通信先が選択されていません。
                                case "MSG_WAR_SELECT_TER_NOT_SELECT":
                                    // The MSG_WAR_SELECT_TER_ keys use Ter in both key and field,
                                    // as in MsgWarSelectTerNotSelect.
                                    MessageCommon.MsgWarSelectTerNotSelect = tmpText;
                                    break;

                                // 通信先に複数の端末が選択されています。
                                case "MSG_WAR_SELECT_TER_OVER_SELECT":
                                    MessageCommon.MsgWarSelectTerOverSelect = tmpText;
                                    break;

                                // 選択した端末の中にIPマルチキャスト取得出来ない端末があります。
                                case "MSG_WAR_SELECT_TER_NOT_IP_MULTIPLE":
                                    // MSG_WAR_SELECT_TER_NOT_IP_MULTIPLE fills
                                    // MsgWarSelectTerNotIpMultiple.
                                    MessageCommon.MsgWarSelectTerNotIpMultiple = tmpText;
                                    break;

                                // グループが選択されていません。
                                case "MSG_WAR_SELECT_GROUP_NOT_SELECT":
                                    // The field uses the prefix MsgWarning, unlike the MsgWar
                                    // prefix of the fields around it.
                                    MessageCommon.MsgWarningSelectGroupNotSelect = tmpText;
                                    break;

                                // イベントを登録するネットワークカメラを選択してください
                                case "MSG_WAR_NW_CAM_EVENT_NOT_SELECT_NW_CAM":
                                    // The NW_CAM_EVENT keys fill MsgWarNWCamEvent... fields,
                                    // except MSG_WAR_NW_CAM_EVENT_ALREADY, whose field is spelled
                                    // MsgWarNwCamEventAlready.
                                    MessageCommon.MsgWarNWCamEventNotSelectNWCam = tmpText;
                                    break;

                                // イベントが選択されていません
                                case "MSG_WAR_NW_CAM_EVENT_NOT_SELECT_EVENT":
                                    MessageCommon.MsgWarNWCamEventNotSelectEvent = tmpText;
                                    break;

                                // XXXXXXXX
                                case "MSG_WAR_NW_CAM_EVENT_MAX_CNT":
                                    // The description holds only placeholder characters. The text
                                    // actually stored is whatever TEXT holds.
                                    MessageCommon.MsgWarNWCamEventMaxCnt = tmpText;
                                    break;

                                // 指定したイベントが見つかりませんでした
                                case "MSG_WAR_NW_CAM_EVENT_NOT_EVENT":
                                    MessageCommon.MsgWarNWCamEventNotEvent = tmpText;
                                    break;

                                // すでにネットワークカメラにイベント設定をしています。イベント設定をしているネットワークカメラが選択されています
                                case "MSG_WAR_NW_CAM_EVENT_ALREADY":
                                    MessageCommon.MsgWarNwCamEventAlready = tmpText;
                                    break;

                                // ファームウェアが選択されていません
                                case "MSG_WAR_FW_VER_UP_NOT_SELECT":
                                    // MSG_WAR_FW_VER_UP_NOT_SELECT fills MsgWarFWVerUpNotSelect,
                                    // with FW in capitals.
                                    MessageCommon.MsgWarFWVerUpNotSelect = tmpText;
                                    break;

                                // 該当ファイルがありません
                                case "MSG_WAR_FW_VER_UP_NOT_EXEC":
                                    // The key ends in NOT_EXEC, while the field ends in NotExist.
                                    MessageCommon.MsgWarFWVerUpNotExist = tmpText;
                                    break;

                                // ix.mv ファイルが実行出来ない状態です。更新処理を実行できません
                                case "MSG_ERR_FW_VER_UP_ERR_FILE_IX_MV":
                                    // The field MsgErrFWVerUpErrFileIX_MV keeps an underscore
                                    // before MV, matching the IX_MV ending of the key.
                                    MessageCommon.MsgErrFWVerUpErrFileIX_MV = tmpText;
                                    break;

                                // ファームウェアを更新しますか？
                                case "MSG_CONF_FW_VER_UP":
                                    // The FW_VER_UP texts form a set of confirm, complete and
                                    // failed texts, under MSG_CONF_, MSG_COMP_ and MSG_COMP_ERR_
                                    // keys.
                                    MessageCommon.MsgConfFWVerUp = tmpText;
                                    break;

                                // ファームウェアの更新が完了しました
                                case "MSG_COMP_FW_VER_UP":
                                    MessageCommon.MsgCompFWVerUp = tmpText;
                                    break;

                                // ファームウェアの更新が失敗しました
                                case "MSG_COMP_ERR_FW_VER_UP":
                                    // The failure text uses the COMP_ERR prefix in both key and
                                    // field, MsgCompErrFWVerUp.
                                    MessageCommon.MsgCompErrFWVerUp = tmpText;
                                    break;
                                // 通知音楽ファイルが選択されていません
                                case "MSG_WAR_DOWNLOAD_NOT_SELECT":
                                    // These DOWNLOAD keys fill MsgWarDownloadNotSelect,
                                    // MsgConfDownload, MsgCompDownload and MsgCompErrDownload. The
                                    // SIF download keys further on are separate.
                                    MessageCommon.MsgWarDownloadNotSelect = tmpText;
                                    break;

                                // 通知音楽ファイルを転送しますか？
                                case "MSG_CONF_DOWNLOAD":
                                    MessageCommon.MsgConfDownload = tmpText;
                                    break;

                                // 通知音楽ファイルの転送が完了しました
                                case "MSG_COMP_DOWNLOAD":
                                    MessageCommon.MsgCompDownload = tmpText;
                                    break;

                                // 通知音楽ファイルの転送が失敗しました XXXXXXXXXX
                                case "MSG_COMP_ERR_DOWNLOAD":
                                    // The description ends in placeholders. Any error detail has
                                    // to be joined to this text elsewhere, because this method
                                    // stores only TEXT.
                                    MessageCommon.MsgCompErrDownload = tmpText;
                                    break;

                                // IXの場合、XXXXを使用します
                                case "MSG_COMP_DOWNLOAD_SYSTEM_EXTEND":
                                    // MSG_COMP_DOWNLOAD_SYSTEM_EXTEND is a longer, separate key
                                    // from MSG_COMP_DOWNLOAD and fills
                                    // MsgCompDownloadSystemExtend.
                                    MessageCommon.MsgCompDownloadSystemExtend = tmpText;
                                    break;

                                // システムの新規作成を行います。
                                case "MSG_NEW_SYS_CREATE":
                                    // The key uses NEW_SYS, and the field is MsgNewSystemCreate.
                                    MessageCommon.MsgNewSystemCreate = tmpText;
                                    break;

                                // マスター端末が選択されていません。
                                case "MSG_ERR_NEW_SYS_DEVICE":
                                    // The MSG_ERR_NEW_SYS_ keys keep NewSys in their field names,
                                    // unlike MSG_NEW_SYS_CREATE.
                                    MessageCommon.MsgErrNewSysDevice = tmpText;
                                    break;

                                // マスター端末を1台だけ探索してください。
                                case "MSG_ERR_NEW_SYS_CNT":
                                    MessageCommon.MsgErrNewSysCnt = tmpText;
                                    break;

                                // システム名や名称が重複されています。
                                case "MSG_ERR_NEW_SYS_OVERLAP":
                                    MessageCommon.MsgErrNewSysOverlap = tmpText;
                                    break;

                                // ASCII文字で8文字以内で付けてください。
                                case "MSG_ERR_NEW_SYS_NAME_NO_GOOD":
                                    // MSG_ERR_NEW_SYS_NAME_NO_GOOD fills MsgErrNewSysNameNoGood.
                                    // No naming rule is checked here.
                                    MessageCommon.MsgErrNewSysNameNoGood = tmpText;
                                    break;

                                // 新IXで入力してください。
                                case "MSG_ERR_NEW_SYS_NOT_NEWIX":
                                    // NEWIX in the key becomes NewIX in the field name,
                                    // MsgErrNewSysNotNewIX.
                                    MessageCommon.MsgErrNewSysNotNewIX = tmpText;
                                    break;

                                // システム内IXの最大数を超過したので、一般端末追加ができません。
                                case "MSG_ERR_NEW_SYS_TERMMAX_CNT":
                                    // TERMMAX in the key becomes Termmax in the field name,
                                    // MsgErrNewSysTermmaxCnt.
                                    MessageCommon.MsgErrNewSysTermmaxCnt = tmpText;
                                    break;

                                // マスター端末とシステム内データがクリアされます。続行しますか？
                                case "MSG_CONF_NEW_SYS_FIN_CLE":
                                    // MSG_CONF_NEW_SYS_FIN_CLE fills MsgConfNewSysFinCle.
                                    MessageCommon.MsgConfNewSysFinCle = tmpText;
                                    break;

                                // 選択した端末が検索結果に存在いません。探索を行ってください。
                                case "MSG_ERR_SELECT_NOT_EXISTS":
                                    // MSG_ERR_SELECT_NOT_EXISTS fills MsgErrSelectNotExists.
                                    MessageCommon.MsgErrSelectNotExists = tmpText;
                                    break;

                                // システム読込を行います。
                                case "MSG_EXEC_SELECT_SYSTEM_LOAD":
                                    // MSG_EXEC_SELECT_SYSTEM_LOAD fills MsgExecSelectSystemLoad.
                                    MessageCommon.MsgExecSelectSystemLoad = tmpText;
                                    break;

                                // 対象システムが選択されていません。
                                case "MSG_ERR_SELECT_SYSTEM":
                                    MessageCommon.MsgErrSelectSystem = tmpText;
                                    break;

                                // 選択したシステムを本当に削除しますか？
                                case "MSG_CONF_SYSTEM_DELETE":
                                    // The system delete texts come as MSG_CONF_, MSG_EXEC_ and
                                    // MSG_COMP_ keys, each with its own field.
                                    MessageCommon.MsgConfSystemDelete = tmpText;
                                    break;

                                // システム削除を実行します
                                case "MSG_EXEC_SYSTEM_DELETE":
                                    MessageCommon.MsgExecSystemDelete = tmpText;
                                    break;

                                // システム削除が完了しました
                                case "MSG_COMP_SYSTEM_DELETE":
                                    MessageCommon.MsgCompSystemDelete = tmpText;
                                    break;

                                //転送ファイルが選択されていません
                                case "MSG_WAR_UPLOAD_NOT_SELECT":
                                    // These UPLOAD keys fill MsgWarUploadNotSelect, MsgConfUpload,
                                    // MsgCompUpload and MsgCompErrUpload. MSG_COMP_UPLOAD is
                                    // matched whole and does not collide with
                                    // MSG_COMP_TERM_SIF_UPLOAD.
                                    MessageCommon.MsgWarUploadNotSelect = tmpText;
                                    break;

                                //XXXXXXXXXXを転送しますか？
                                case "MSG_CONF_UPLOAD":
                                    // The XXXXXXXXXX in the description is not replaced by a file
                                    // name here.
                                    MessageCommon.MsgConfUpload = tmpText;
                                    break;

                                //ファイル転送が完了しました
                                case "MSG_COMP_UPLOAD":
                                    MessageCommon.MsgCompUpload = tmpText;
                                    break;

                                //ファイル転送が失敗しました XXXXXXXXXXXXXXX
                                case "MSG_COMP_ERR_UPLOAD":
                                    MessageCommon.MsgCompErrUpload = tmpText;
                                    break;

                                //端末と一致するファイルが見つかりません
                                case "MSG_WAR_UPLOAD_FAILE_1":
                                    // The five FAILE keys are numbered 1 to 5, and each number
                                    // fills its own field.
                                    MessageCommon.MsgWarUploadFaile1 = tmpText;
                                    break;

                                //端末とファイルの拡張子が一致しません。
                                case "MSG_WAR_UPLOAD_FAILE_2":
                                    // Each FAILE number must be written as a single digit.
                                    // MSG_WAR_UPLOAD_FAILE_02 would not match.
                                    MessageCommon.MsgWarUploadFaile2 = tmpText;
                                    break;

                                //XXXXXXXXX転送用ファイルが既に作成されています。
                                case "MSG_WAR_UPLOAD_FAILE_3":
                                    MessageCommon.MsgWarUploadFaile3 = tmpText;
                                    break;

                                //Ver.3.5.0.0以上のアプリで操作してください
                                case "MSG_WAR_UPLOAD_FAILE_4":
                                    // The version in the description is only text. This method
                                    // compares no versions.
                                    MessageCommon.MsgWarUploadFaile4 = tmpText;
                                    break;

                                //設定ファイルと取り込む端末のシステム内IXの数が違うため取り込み出来ません。
                                case "MSG_WAR_UPLOAD_FAILE_5":
                                    MessageCommon.MsgWarUploadFaile5 = tmpText;
                                    break;

                                //設定ファイル格納フォルダーのファイル\r\nXXXが存在しません
                                case "MSG_WAR_FILE_LOAD_NOT_EXIST_TERM":
                                    // MSG_WAR_FILE_LOAD_NOT_EXIST_TERM and _NOT_EXIST_FILE differ
                                    // only in the last word and fill separate fields.
                                    MessageCommon.MsgWarFileLoadNotExistTerm = tmpText;
                                    break;
                                //システム情報以外のファイルが存在しません
                                case "MSG_WAR_FILE_LOAD_NOT_EXIST_FILE":
                                    MessageCommon.MsgWarFileLoadNotExistFile = tmpText;
                                    break;

                                //ファイルが壊れています
                                case "MSG_ERR_FILE_LOAD_ERR_FILE":
                                    // MSG_ERR_FILE_LOAD_ERR_FILE fills MsgErrFileLoadErrFile.
                                    MessageCommon.MsgErrFileLoadErrFile = tmpText;
                                    break;

                                //取り込んだデータの整合性が正しくありません
                                case "MSG_ERR_FILE_LOAD_NOT_CONSISTENCY":
                                    MessageCommon.MsgErrFileLoadNotConsistency = tmpText;
                                    break;

                                //手持ち端末情報とファイルの情報が異なります\r\n(端末数、端末IDのいずれか)\r\n処理を続行してもよろしいですか？
                                case "MSG_CONF_FILE_LOAD":
                                    // For example, TEXT="A&#13;&#10;B" stores A, a CR LF pair,
                                    // then B. TEXT written across two physical lines in the file
                                    // stores A and B joined by a single space.
                                    MessageCommon.MsgConfFileLoad = tmpText;
                                    break;

                                //端末情報を保存できませんでした\r\nデータを修正してください
                                case "MSG_ERR_FILE_LOAD_FAILE":
                                    // MSG_ERR_FILE_LOAD_FAILE fills MsgErrFileLoadFaile, keeping
                                    // the FAILE spelling.
                                    MessageCommon.MsgErrFileLoadFaile = tmpText;
                                    break;

                                //既に読み込みを行っているファイルです。
                                case "MSG_WAR_FILE_LOAD_SAME":
                                    MessageCommon.MsgWarFileLoadSame = tmpText;
                                    break;

                                //システム拡張のファイルがあります\r\n処理を中止してください
                                case "MSG_ERR_FILE_LOAD_SYSTEM_EXTEND":
                                    // MSG_ERR_FILE_LOAD_SYSTEM_EXTEND and
                                    // MSG_WAR_SYSTEM_RESTORE_SYSTEM_EXTEND_ERR are different keys
                                    // for different fields.
                                    MessageCommon.MsgErrFileLoadSystemExtend = tmpText;
                                    break;

                                //PCアプリの設定　入力ミス
                                case "MSG_WAR_APP_SETTING_NO_INPUT_ID":
                                    // This key and the six APP_SETTING keys after it share the
                                    // same description. Only the key tells them apart, and each
                                    // fills a different field.
                                    MessageCommon.MsgWarAppSettingNoInputID = tmpText;
                                    break;

                                //PCアプリの設定　入力ミス
                                case "MSG_WAR_APP_SETTING_NO_INPUT_PW":
                                    // MSG_WAR_APP_SETTING_NO_INPUT_PW fills
                                    // MsgWarAppSettingNoInputPW, with PW in capitals.
                                    MessageCommon.MsgWarAppSettingNoInputPW = tmpText;
                                    break;

                                //PCアプリの設定　入力ミス
                                case "MSG_WAR_APP_SETTING_NO_INPUT_SYS_NAME":
                                    MessageCommon.MsgWarAppSettingNoInputSysName = tmpText;
                                    break;

                                //PCアプリの設定　入力ミス
                                case "MSG_WAR_APP_SETTING_LEN_OVER_SYS_NAME":
                                    // The LEN_OVER keys fill MsgWarAppSettingLenOver... fields. No
                                    // length is measured here.
                                    MessageCommon.MsgWarAppSettingLenOverSysName = tmpText;
                                    break;

                                //PCアプリの設定　入力ミス
                                case "MSG_WAR_APP_SETTING_LEN_OVER_COMP":
                                    MessageCommon.MsgWarAppSettingLenOverComp = tmpText;
                                    break;

                                //PCアプリの設定　入力ミス
                                case "MSG_WAR_APP_SETTING_LEN_OVER_DATA":
                                    MessageCommon.MsgWarAppSettingLenOverData = tmpText;
                                    break;
                                //PCアプリの設定　入力ミス

                                case "MSG_WAR_APP_SETTING_LEN_OVER_CALL":
                                    // MSG_WAR_APP_SETTING_LEN_OVER_CALL fills
                                    // MsgWarAppSettingLenOverCall, the last of the seven
                                    // APP_SETTING fields.
                                    MessageCommon.MsgWarAppSettingLenOverCall = tmpText;
                                    break;
                                //ファイルが選択されていません
                                case "MSG_WAR_ASSOC_NO_SELECT_FILE":
                                    // The key reads NO_SELECT_FILE, while the field is
                                    // MsgWarAssocNotSelectFile.
                                    MessageCommon.MsgWarAssocNotSelectFile = tmpText;
                                    break;

                                //MACアドレスが入力されていません
                                case "MSG_WAR_ASSOC_NO_INPUT_MAC":
                                    // MSG_WAR_ASSOC_NO_INPUT_MAC fills MsgWarAssocNoInputMAC, with
                                    // MAC in capitals. MSG_WAR_ASSOC_INPUT_MAC_ERR further down
                                    // fills MsgWarAssocInputMacErr, with Mac in mixed case.
                                    MessageCommon.MsgWarAssocNoInputMAC = tmpText;
                                    break;

                                //「関連付け実行」で関連付けたユニットが選択されていません
                                case "MSG_WAR_ASSOC_NOT_SELECT_TERM_EXEC":
                                    // The three NOT_SELECT_TERM keys end in EXEC, CANCEL and
                                    // RETRY, and each fills the matching field.
                                    MessageCommon.MsgWarAssocNotSelectTermExec = tmpText;
                                    break;

                                //「関連付け解除」で関連付けたユニットが選択されていません
                                case "MSG_WAR_ASSOC_NOT_SELECT_TERM_CANCEL":
                                    MessageCommon.MsgWarAssocNotSelectTermCancel = tmpText;
                                    break;

                                //「再送信」で関連付けたユニットが選択されていません
                                case "MSG_WAR_ASSOC_NOT_SELECT_TERM_RETRY":
                                    MessageCommon.MsgWarAssocNotSelectTermRetry = tmpText;
                                    break;

                                //実行失敗のユニットのみ「再送信」できます
                                case "MSG_WAR_ASSOC_RETRY_FAIL_ONLY":
                                    // MSG_WAR_ASSOC_RETRY_FAIL_ONLY fills
                                    // MsgWarAssocRetryFailOnly.
                                    MessageCommon.MsgWarAssocRetryFailOnly = tmpText;
                                    break;

                                //ユニットのIPアドレスを取得できませんでした
                                //※firmverで登録したIPが無かった時用（手入力が必要時）
                                case "MSG_WAR_ASSOC_NOT_FOUND_TERM":
                                    // MSG_WAR_ASSOC_NOT_FOUND_TERM and
                                    // MSG_WAR_ASSOC_NOT_EXIST_TERM are different keys with
                                    // different fields.
                                    MessageCommon.MsgWarAssocNotFoundTerm = tmpText;
                                    break;

                                //一部の端末のMACアドレスがすでに関連付けされています
                                case "MSG_WAR_ASSOC_OVERLAP_MAC":
                                    MessageCommon.MsgWarAssocOverlapMAC = tmpText;
                                    break;

                                //関連付けに失敗しました
                                case "MSG_ERR_ASSOC_FAIL":
                                    // MSG_ERR_ASSOC_FAIL fills MsgErrAssocFail.
                                    // MSG_TRANS_ASSOCIATION_EXEC and
                                    // MSG_ERR_TRANS_RESULT_ASSOCIATION are other keys with their
                                    // own fields.
                                    MessageCommon.MsgErrAssocFail = tmpText;
                                    break;

                                //関連付けを行いますか？
                                case "MSG_CONF_ASSOC_EXEC":
                                    // The association confirm texts MSG_CONF_ASSOC_EXEC, _CANCEL
                                    // and _RETRY each fill their own field. Of the three, only
                                    // CANCEL has a completion key, MSG_COMP_ASSOC_CANCEL.
                                    MessageCommon.MsgConfAssocExec = tmpText;
                                    break;

                                //関連付け解除を行いますか？
                                case "MSG_CONF_ASSOC_CANCEL":
                                    MessageCommon.MsgConfAssocCancel = tmpText;
                                    break;

                                //関連付け解除が完了しました
                                case "MSG_COMP_ASSOC_CANCEL":
                                    MessageCommon.MsgCompAssocCancel = tmpText;
                                    break;

                                //ファイル関連付けを再送信を行いますか？
                                case "MSG_CONF_ASSOC_RETRY":
                                    MessageCommon.MsgConfAssocRetry = tmpText;
                                    break;

                                //MACアドレス入力ミス
                                //MSG_WAR_ASSOC_INPUT_MAC_ERRファイルを読み込んでいる場合は、リストで選択されている端末だけ、ファイルは使用していない場合は、画面全ての行の端末が対象となる
                                case "MSG_WAR_ASSOC_INPUT_MAC_ERR":
                                    // The long description above this case is only a note. The
                                    // stored value is still just TEXT.
                                    MessageCommon.MsgWarAssocInputMacErr = tmpText;
                                    break;

                                //開発システムが同じか確認してください
                                case "MSG_WAR_ASSOC_DIFF_KIND":
                                    // MSG_WAR_ASSOC_DIFF_KIND and MSG_WAR_EXCHANGE_DIFF_KIND fill
                                    // separate fields.
                                    MessageCommon.MsgWarAssocDiffKind = tmpText;
                                    break;

                                //XXXXが関連付けが解除出来ませんでした
                                case "MSG_WAR_ASSOC_CANT_MAC":
                                    // MSG_WAR_ASSOC_CANT_MAC fills MsgWarAssocCantMac.
                                    MessageCommon.MsgWarAssocCantMac = tmpText;
                                    break;

                                //該当端末が見つかりません
                                case "MSG_WAR_ASSOC_NOT_EXIST_TERM":
                                    MessageCommon.MsgWarAssocNotExistTerm = tmpText;
                                    break;

                                //設定ファイルと選択した端末の内容が合致していません
                                case "MSG_WAR_ASSOC_NOT_SAME_COUNT_OF_MODEL":
                                    // The field name has no Assoc part, unlike its key and the
                                    // fields around it.
                                    MessageCommon.MsgWarNotSameCountOfModel = tmpText;
                                    break;

                                //関連付けが終了していない端末があります
                                case "MSG_WAR_ASSOC_NOT_FINISHED":
                                    // MSG_WAR_ASSOC_NOT_FINISHED fills MsgWarAssocNotFinished.
                                    MessageCommon.MsgWarAssocNotFinished = tmpText;
                                    break;
                                //古いファームウェアのユニット存在します
                                case "MSG_WAR_ASSOC_UPGRADE_FIRMWARE":
                                    // MSG_WAR_ASSOC_UPGRADE_FIRMWARE fills
                                    // MsgWarAssocUpgradeFirmware. No firmware version is checked
                                    // here.
                                    MessageCommon.MsgWarAssocUpgradeFirmware = tmpText;
                                    break;

                                //交換する端末が選択されていません
                                case "MSG_WAR_EXCHANGE_NOT_SELECT_TERM":
                                    // The EXCHANGE keys fill MsgWarExchange...,
                                    // MsgErrExchangeFail, MsgConfExchange and MsgCompExchange.
                                    MessageCommon.MsgWarExchangeNotSelectTerm = tmpText;
                                    break;

                                //新端末が選択されていません
                                case "MSG_WAR_EXCHANGE_NOT_SELECT_FIND_TERM":
                                    // MSG_WAR_EXCHANGE_NOT_SELECT_FIND_TERM is longer than the key
                                    // above and is matched on its own.
                                    MessageCommon.MsgWarExchangeNotSelectFindTerm = tmpText;
                                    break;

                                //XXXXXXXXXXXX
                                case "MSG_ERR_EXCHANGE_FAIL":
                                    // The description holds only placeholders. The stored text is
                                    // whatever TEXT holds.
                                    MessageCommon.MsgErrExchangeFail = tmpText;
                                    break;

                                //交換を行いますか？
                                case "MSG_CONF_EXCHANGE":
                                    MessageCommon.MsgConfExchange = tmpText;
                                    break;

                                //交換が完了しました
                                case "MSG_COMP_EXCHANGE":
                                    MessageCommon.MsgCompExchange = tmpText;
                                    break;

                                //機種が違う端末が交換されようとしています、おかしい場合はソフトを見直してください。
                                case "MSG_WAR_EXCHANGE_DIFF_KIND":
                                    MessageCommon.MsgWarExchangeDiffKind = tmpText;
                                    break;

                                //端末情報が変更されています。一覧を更新してください。
                                case "MSG_WAR_LIST_UPDATE":
                                    // MSG_WAR_LIST_UPDATE and MSG_WAR_LIST_UPDATE_RELATION are
                                    // separate exact keys.
                                    MessageCommon.MsgWarListUpdate = tmpText;
                                    break;

                                //同期対象の端末が削除されています。一覧を更新してください。
                                case "MSG_WAR_LIST_UPDATE_RELATION":
                                    // The field name contains an underscore:
                                    // MsgWarListUpdate_Relation.
                                    MessageCommon.MsgWarListUpdate_Relation = tmpText;
                                    break;
                                //端末番号が重複しないように、端末番号を変更し入力しなおしてください
                                case "MSG_WAR_TERMINAL_NUMBER_REPLACE":
                                    // MSG_WAR_TERMINAL_NUMBER_REPLACE fills
                                    // MsgWarTerminalNumberReplace.
                                    MessageCommon.MsgWarTerminalNumberReplace = tmpText;
                                    break;

                                //端末情報が変更された可能性があります。一覧を更新してください
                                case "MSG_WAR_TERM_UPDATE":
                                    // MSG_WAR_TERM_UPDATE differs from MSG_WAR_LIST_UPDATE only in
                                    // the middle word and fills its own field.
                                    MessageCommon.MsgWarTermUpdate = tmpText;
                                    break;

                                //指定IXとデータの機種が異なっている可能性があります。
                                //SDカードを確認してください
                                case "MSG_WAR_TERM_COPY_EXIST":
                                    // Its two-line description is one text in the file. A break
                                    // between the lines exists only if TEXT contains one as
                                    // character references.
                                    MessageCommon.MsgWarTermCopyExist = tmpText;
                                    break;

                                //SIFファイルが見つかりません。確認してください。
                                case "MSG_WAR_TERM_SIF_UPLOAD_FILE_EXIST":
                                    // The SIF upload texts use several key forms:
                                    // WAR_TERM_SIF_UPLOAD_FILE_EXIST, COMF_, COMP_ and
                                    // ERR_..._FAIL, plus MSG_TRANS_SIF_UPLOAD.
                                    MessageCommon.MsgWarTermSIFUploadFileExist = tmpText;
                                    break;

                                //SIFアップロードを行います。
                                case "MSG_COMF_TERM_SIF_UPLOAD":
                                    // The key is matched as spelled, COMF, while the field uses
                                    // Conf.
                                    MessageCommon.MsgConfTermSIFUpload = tmpText;
                                    break;

                                //SIFアップロードが完了しました。
                                case "MSG_COMP_TERM_SIF_UPLOAD":
                                    // MSG_COMP_TERM_SIF_UPLOAD fills MsgCompTermSIFUpload.
                                    MessageCommon.MsgCompTermSIFUpload = tmpText;
                                    break;

                                //SIFアップロードに失敗しました。
                                //XXXXXXXXXXX（SSExceptionメッセージ）
                                case "MSG_ERR_TERM_SIF_UPLPAD_FAIL":
                                    // The key is matched as spelled, UPLPAD, while the field is
                                    // MsgErrTermSIFUploadFail.
                                    MessageCommon.MsgErrTermSIFUploadFail = tmpText;
                                    break;

                                //SIFダウンロードを行います。
                                case "MSG_CONF_TERM_SIF_DOWNLOAD":
                                    // The SIF download keys follow one regular form: MSG_CONF_,
                                    // MSG_COMP_ and MSG_ERR_..._DOWNLOAD_FAIL.
                                    MessageCommon.MsgConfTermSIFDownload = tmpText;
                                    break;

                                //SIFダウンロードが完了しました。
                                case "MSG_COMP_TERM_SIF_DOWNLOAD":
                                    MessageCommon.MsgCompTermSIFDownload = tmpText;
                                    break;

                                //SIFダウンロードに失敗しました。
                                //XXXXXXXXXXX（SSExceptionメッセージ）
                                case "MSG_ERR_TERM_SIF_DOWNLOAD_FAIL":
                                    // The description ends with a placeholder for an exception
                                    // message. This method inserts none.
                                    MessageCommon.MsgErrTermSIFDownloadFail = tmpText;
                                    break;

                                //フォーマットを行いますか？
                                case "MSG_CONF_TERM_FORMAT":
                                    // MSG_CONF_TERM_FORMAT and MSG_COMP_TERM_FORMAT fill the
                                    // confirm and completion texts. MSG_TRANS_TERMINAL_FORMAT and
                                    // MSG_ERR_TRANS_RESULT_TERMINAL_FORMAT are separate keys.
                                    MessageCommon.MsgConfTermFormat = tmpText;
                                    break;

                                //フォーマットが完了しました
                                case "MSG_COMP_TERM_FORMAT":
                                    MessageCommon.MsgCompTermFormat = tmpText;
                                    break;

                                //MSG_ERR_TERM_DUPLICATION_ID
                                case "MSG_ERR_TERM_DUPLICATION_ID":
                                    // MSG_ERR_TERM_DUPLICATION_ID fills MsgErrTermDuplicationID.
                                    MessageCommon.MsgErrTermDuplicationID = tmpText;
                                    break;

                                //同じ内容が存在します
                                case "MSG_WAR_SETTING_DUPLICATE":
                                    MessageCommon.MsgWarSettingDuplicate = tmpText;
                                    break;

                                //コピーが完了しました
                                case "MSG_COMP_COPY_PARAMETER":
                                    // MSG_COMP_COPY_PARAMETER fills MsgCompCopyParameter.
                                    MessageCommon.MsgCompCopyParameter = tmpText;
                                    break;

                                //コピー元ユニットに繋がっていない、ユニット用のセンサ設定がコピーされます \r\n ※再度設定し直してください
                                case "MSG_WAR_COPY_CUSTOM_SOUND_VOLUME":
                                    // MSG_WAR_COPY_CUSTOM_SOUND_VOLUME fills
                                    // MsgWarCopyCustomSoundVolume.
                                    MessageCommon.MsgWarCopyCustomSoundVolume = tmpText;
                                    break;

                                //キー・コンタクトメッセージ警告
                                case "MSG_WAR_TERM_SHORTBUTTON_OPTRELAY_NO_TERM":
                                    // The five keys from here on share the same description but
                                    // fill separate fields.
                                    MessageCommon.MsgWarTermShortButtonOptRelayNoTerm = tmpText;
                                    break;

                                //キー・コンタクトメッセージ警告
                                case "MSG_WAR_TERM_NOT_EXIST_TERM":
                                    MessageCommon.MsgWarTermNotExistTerm = tmpText;
                                    break;

                                //キー・コンタクトメッセージ警告
                                case "MSG_WAR_TERM_NOT_SUPPORT_TYPE":
                                    // MSG_WAR_TERM_NOT_SUPPORT_TYPE and
                                    // MSG_WAR_TERM_DOORGROUP_NOT_SUPPORT_TYPE are different keys,
                                    // and the DOORGROUP part keeps them apart.
                                    MessageCommon.MsgWarTermNotSupportType = tmpText;
                                    break;

                                //キー・コンタクトメッセージ警告
                                case "MSG_WAR_TERM_OWN_TERM":
                                    // In the same way, MSG_WAR_TERM_OWN_TERM and its DOORGROUP
                                    // counterpart fill separate fields.
                                    MessageCommon.MsgWarTermOwnTerm = tmpText;
                                    break;

                                //キー・コンタクトメッセージ警告
                                case "MSG_WAR_TERM_NOT_ENTRY_IP":
                                    // MSG_WAR_TERM_NOT_ENTRY_IP fills MsgWarTermNotEntryIP,
                                    // separate from MsgWarTermDoorGroupNotEntryIP.
                                    MessageCommon.MsgWarTermNotEntryIP = tmpText;
                                    break;

                                //キー・コンタクトドアグループ警告
                                case "MSG_WAR_TERM_DOORGROUP_NOT_SUPPORT_TYPE":
                                    // The three DOORGROUP keys share the same description but fill
                                    // separate fields.
                                    MessageCommon.MsgWarTermDoorGroupNotSupportType = tmpText;
                                    break;

                                //キー・コンタクトドアグループ警告
                                case "MSG_WAR_TERM_DOORGROUP_OWN_TERM":
                                    MessageCommon.MsgWarTermDoorGroupOwnTerm = tmpText;
                                    break;

                                //キー・コンタクトドアグループ警告
                                case "MSG_WAR_TERM_DOORGROUP_NOT_ENTRY_IP":
                                    MessageCommon.MsgWarTermDoorGroupNotEntryIP = tmpText;
                                    break;

                                //キー・コンタクト警告
                                case "MSG_WAR_TERM_NOT_ASSOCIATION":
                                    // MSG_WAR_TERM_NOT_ASSOCIATION fills MsgWarTermNotAssociation.
                                    MessageCommon.MsgWarTermNotAssociation = tmpText;
                                    break;

                                //紐づけ情報が未入力です
                                case "MSG_WAR_TERM_NOT_DATA_COMBINATION":
                                    // MSG_WAR_TERM_NOT_DATA_COMBINATION fills
                                    // MsgWarTermNotDataCombination.
                                    MessageCommon.MsgWarTermNotDataCombination = tmpText;
                                    break;

                                //CSR作成を実行しますか
                                case "MSG_CONF_TERM_CSR_CREATE":
                                    // The CSR texts use MSG_CONF_TERM_CSR_CREATE,
                                    // MSG_COMP_TERM_CSR_CREATE and MSG_ERR_TERM_CSR_CREATE, plus
                                    // MSG_TRANS_CSR_CREATE further down.
                                    MessageCommon.MsgConfTermCsrCreate = tmpText;
                                    break;

                                //CSR作成が完了しました
                                case "MSG_COMP_TERM_CSR_CREATE":
                                    MessageCommon.MsgCompTermCsrCreate = tmpText;
                                    break;

                                //CSR作成に失敗しました
                                case "MSG_ERR_TERM_CSR_CREATE":
                                    // The key has no FAIL suffix, but the field ends in Fail.
                                    MessageCommon.MsgErrTermCsrCreateFail = tmpText;
                                    break;
                                // MSG_ERR_PRIVATE_KEY_FILE_MISSING and the _LIST key after it are
                                // both matched whole. An entry for the shorter key never fills the
                                // list field, and an entry for the _LIST key never fills this one.
                                case "MSG_ERR_PRIVATE_KEY_FILE_MISSING":
                                    MessageCommon.MsgErrPrivateKeyFileMissing = tmpText;
                                    break;
                                case "MSG_ERR_PRIVATE_KEY_FILE_MISSING_LIST":
                                    MessageCommon.MsgErrPrivateKeyFileMissingList = tmpText;
                                    break;

                                //サーバ証明書ファイルと秘密鍵ファイルを登録してください。
                                case "MSG_WAR_TERM_HTTPS_NO_INPUT_SERVER_CERTIFICATE":
                                    // The HTTPS keys fill MsgWarTermHttps...,
                                    // MsgConfTermHttpsUpload, MsgCompTermHttpsUpload and
                                    // MsgErrTermHttpsUploadFail.
                                    MessageCommon.MsgWarTermHttpsNoInputServerCertificate = tmpText;
                                    break;

                                //サーバ証明書ファイルと秘密鍵ファイルが重複しているか確認してから行ってください。
                                case "MSG_WAR_TERM_HTTPS_SERVER_CERTIFICATE_UPLOAD_FILE_EXIST":
                                    // The SERVER_CERTIFICATE and CA_CERTIFICATE upload keys differ
                                    // only in that word and fill separate fields.
                                    MessageCommon.MsgWarTermHttpsServerCertificateUploadFileExist = tmpText;
                                    break;

                                //中間証明書が重複しているか確認してから行ってください。
                                case "MSG_WAR_TERM_HTTPS_CA_CERTIFICATE_UPLOAD_FILE_EXIST":
                                    MessageCommon.MsgWarTermHttpsCaCertificateUploadFileExist = tmpText;
                                    break;

                                //ファイル転送を実行しますか？
                                case "MSG_CONF_TERM_HTTPS_UPLOAD":
                                    MessageCommon.MsgConfTermHttpsUpload = tmpText;
                                    break;

                                //ファイル転送が完了しました。
                                case "MSG_COMP_TERM_HTTPS_UPLOAD":
                                    MessageCommon.MsgCompTermHttpsUpload = tmpText;
                                    break;

                                //ファイル転送に失敗しました。 XXXXXXXXXXXXXXX
                                case "MSG_ERR_TERM_HTTPS_UPLOAD":
                                    // The key has no FAIL suffix, but the field ends in Fail.
                                    MessageCommon.MsgErrTermHttpsUploadFail = tmpText;
                                    break;

                                //「終了」または「×ボタン」でアプリを終了してください。
                                case "MSG_WAR_SYSTEM_SETTING1":
                                    // MSG_WAR_SYSTEM_SETTING1 and MSG_WAR_SYSTEM_SETTING2 end in a
                                    // bare digit with no underscore before it.
                                    MessageCommon.MsgWarSystemSetting1 = tmpText;
                                    break;

                                //下記の設定を保存します。よろしいですか？
                                case "MSG_WAR_SYSTEM_SETTING2":
                                    MessageCommon.MsgWarSystemSetting2 = tmpText;
                                    break;

                                //さらに登録するユニットがあった場合は、１行目から登録してください。
                                case "MSG_WAR_CONST_COMPANY":
                                    // The three _COMPANY keys, CONST, CREATE and CALL, fill
                                    // MsgWarConstCompany, MsgWarCreateCompany and
                                    // MsgWarCallCompany.
                                    MessageCommon.MsgWarConstCompany = tmpText;
                                    break;

                                //その後は小さい番号からIPアドレスを自動採番します。
                                case "MSG_WAR_CREATE_COMPANY":
                                    MessageCommon.MsgWarCreateCompany = tmpText;
                                    break;

                                //コール候補一覧は最大で20件まで登録可能です
                                case "MSG_WAR_CALL_COMPANY":
                                    // The limit of 20 in the description is only text. This method
                                    // enforces no count.
                                    MessageCommon.MsgWarCallCompany = tmpText;
                                    break;

                                //選択した曲情報を反映します。
                                case "MSG_USER_SOUND_01":
                                    // The key uses a number, 01, while the field is
                                    // MsgWarUserSoundSelect.
                                    MessageCommon.MsgWarUserSoundSelect = tmpText;
                                    break;

                                //変更を保存しますか？
                                case "MSG_EDIT_01":
                                    // The key uses a number, 01, while the field is MsgEdit.
                                    MessageCommon.MsgEdit = tmpText;
                                    break;

                                //画面の初期化が行われます。
                                case "MSG_EDIT_NOSAVE":
                                    // MSG_EDIT_NOSAVE fills MsgEditNoSave. MSG_EDIT_01 above is a
                                    // separate key for MsgEdit.
                                    MessageCommon.MsgEditNoSave = tmpText;
                                    break;

                                //通信処理で失敗しました。
                                case "MSG_TRANS":
                                    // MSG_TRANS is matched whole, so it does not take in the many
                                    // MSG_TRANS_ keys after it. Each of those fills its own
                                    // MsgTrans... field.
                                    MessageCommon.MsgTrans = tmpText;
                                    break;

                                //時刻を送信できませんでした
                                case "MSG_TRANS_DATE_REFLEC":
                                    // REFLEC in the key stays Reflec in the field name,
                                    // MsgTransDateReflec.
                                    MessageCommon.MsgTransDateReflec = tmpText;
                                    break;

                                //ネットワークカメラの探索に失敗しました、再度、実行ボタンで確認して下さい
                                case "MSG_TRANS_NETWORK_CAMERA_SEARCH":
                                    // MSG_TRANS_NETWORK_CAMERA_SEARCH and _EVENT fill separate
                                    // fields.
                                    MessageCommon.MsgTransNetworkCameraSearch = tmpText;
                                    break;

                                //ネットワークカメラの登録に失敗しました、再度、登録ボタンで確認して下さい
                                case "MSG_TRANS_NETWORK_CAMERA_EVENT":
                                    MessageCommon.MsgTransNetworkCameraEvent = tmpText;
                                    break;
                                //ビデオSSの取得に失敗しました
                                case "MSG_TRANS_GET_VIDEO_TYPE":
                                    // MSG_TRANS_GET_VIDEO_TYPE fills MsgTransGetVideoType.
                                    MessageCommon.MsgTransGetVideoType = tmpText;
                                    break;

                                //MSG_TRANS_FIRMWARE_VER_UPファームウェアの更新に失敗しました
                                case "MSG_TRANS_FIRMWARE_VER_UP":
                                    // MSG_TRANS_FIRMWARE_VER_UP fills MsgTransFirmwareVerUp. It
                                    // spells Firmware out where the FW_VER_UP keys above use FW.
                                    MessageCommon.MsgTransFirmwareVerUp = tmpText;
                                    break;

                                //MSG_TRANS_SETTING_FILE_DOWNLOAD設定ファイルのダウンロードに失敗しました
                                case "MSG_TRANS_SETTING_FILE_DOWNLOAD":
                                    // MSG_TRANS_SETTING_FILE_DOWNLOAD and _UPLOAD fill a pair of
                                    // separate fields.
                                    MessageCommon.MsgTransSettingFileDownload = tmpText;
                                    break;

                                //MSG_TRANS_SETTING_FILE_UPLOAD設定ファイルのアップロードに失敗しました
                                case "MSG_TRANS_SETTING_FILE_UPLOAD":
                                    MessageCommon.MsgTransSettingFileUpload = tmpText;
                                    break;

                                //MSG_TRANS_TERMINAL_SEARCH端末の探索に失敗しました\r\n詳細は、端末毎に表示しているエラーをご確認下さい
                                case "MSG_TRANS_TERMINAL_SEARCH":
                                    // MSG_TRANS_TERMINAL_SEARCH and
                                    // MSG_ERR_TRANS_RESULT_TERMINAL_SEARCH are separate keys with
                                    // separate fields.
                                    MessageCommon.MsgTransTerminalSearch = tmpText;
                                    break;
                                //MSG_TRANS_ASSOCIATION_EXEC関連付けを実行に失敗しました\r\n詳細は、端末毎に表示しているエラーをご確認下さい
                                case "MSG_TRANS_ASSOCIATION_EXEC":
                                    // MSG_TRANS_ASSOCIATION_EXEC and _RELEASE fill separate
                                    // fields.
                                    MessageCommon.MsgTransAssociationExec = tmpText;
                                    break;

                                //MSG_TRANS_ASSOCIATION_RELEASE関連付けを解除に失敗しました\r\n詳細は、端末毎に表示しているエラーをご確認下さい
                                case "MSG_TRANS_ASSOCIATION_RELEASE":
                                    MessageCommon.MsgTransAssociationRelease = tmpText;
                                    break;

                                //MSG_TRANS_TERMINAL_FORMAT端末のフォーマットに失敗しました\r\n詳細は、端末毎に表示しているエラーをご確認下さい
                                case "MSG_TRANS_TERMINAL_FORMAT":
                                    // MSG_TRANS_TERMINAL_FORMAT fills MsgTransTerminalFormat.
                                    MessageCommon.MsgTransTerminalFormat = tmpText;
                                    break;

                                //MSG_TRANS_SIF_UPLOADSIFアップロードに失敗しました
                                case "MSG_TRANS_SIF_UPLOAD":
                                    // MSG_TRANS_SIF_UPLOAD and MSG_TRANS_SIF_DOWNLOAD fill
                                    // MsgTransSIFUpload and MsgTransSIFDownload, with SIF in
                                    // capitals.
                                    MessageCommon.MsgTransSIFUpload = tmpText;
                                    break;

                                //MSG_TRANS_SIF_DOWNLOADSIFダウンロードに失敗しました
                                case "MSG_TRANS_SIF_DOWNLOAD":
                                    MessageCommon.MsgTransSIFDownload = tmpText;
                                    break;

                                //指定ディレクトリが存在しなかったため処理を完了できませんでした
                                case "MSG_TRANS_SECURITY_DELETE":
                                    // MSG_TRANS_SECURITY_DELETE and _UPDATE fill separate fields.
                                    MessageCommon.MsgTransSecurityDelete = tmpText;
                                    break;

                                //ファイルのアップデートに失敗しました
                                case "MSG_TRANS_SECURITY_UPDATE":
                                    MessageCommon.MsgTransSecurityUpdate = tmpText;
                                    break;

                                //接続確認に失敗しました
                                case "MSG_TRANS_MAIL_SEND_TEST":
                                    // MSG_TRANS_MAIL_SEND_TEST and
                                    // MSG_ERR_TRANS_RESULT_ZERO_MAIL_SEND_TEST are separate keys.
                                    MessageCommon.MsgTransMailSendTest = tmpText;
                                    break;

                                //MSG_TRANS_CSR_CREATEのCSR作成に失敗しました
                                case "MSG_TRANS_CSR_CREATE":
                                    // MSG_TRANS_CSR_CREATE fills MsgTransCsrCreate, with Csr in
                                    // mixed case.
                                    MessageCommon.MsgTransCsrCreate = tmpText;
                                    break;

                                //ファイルのアップデートに失敗しました
                                case "MSG_TRANS_HTTPS_UPLOAD":
                                    // This shares its description with MSG_TRANS_SECURITY_UPDATE
                                    // but fills a separate field.
                                    MessageCommon.MsgTransHttpsUpload = tmpText;
                                    break;

                                //端末探索に失敗しました。XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX再度、探索ボタンで確認して下さい
                                case "MSG_ERR_TRANS_RESULT_TERMINAL_SEARCH":
                                    // The MSG_ERR_TRANS_RESULT_ keys fill MsgErrTransResult...
                                    // fields. The long runs of X in their descriptions are
                                    // placeholders and are stored unchanged if TEXT contains them.
                                    MessageCommon.MsgErrTransResultTerminalSearch = tmpText;
                                    break;

                                //XXXXで同期対象端末が見つかりません
                                case "MSG_ERR_LOCAL_IXSOFT_SEARCH":
                                    // This field keeps IXSOFT in capitals,
                                    // MsgErrLocalIXSOFTSearch, while the mismatch keys below use
                                    // Ixsoft in their field names.
                                    MessageCommon.MsgErrLocalIXSOFTSearch = tmpText;
                                    break;

                                //MSG_ERR_TRANS_RESULT_TERMINAL_FORMATフォーマットに失敗しました。XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX
                                case "MSG_ERR_TRANS_RESULT_TERMINAL_FORMAT":
                                    MessageCommon.MsgErrTransResultTerminalFormat = tmpText;
                                    break;

                                //時刻を送信できませんでした。XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX
                                case "MSG_ERR_TRANS_RESULT_TIME_TIME_REFLECTION":
                                    // TIME_TIME in the key is kept in the field name as TimeTime.
                                    MessageCommon.MsgErrTransResultTimeTimeReflection = tmpText;
                                    break;

                                //ネットワークカメラの登録に失敗しました、再度、登録ボタンで確認して下さい。
                                case "MSG_ERR_TRANS_RESULT_NW_CAM_EVENT":
                                    // NW_CAM becomes NWCam in MsgErrTransResultNWCamEvent.
                                    MessageCommon.MsgErrTransResultNWCamEvent = tmpText;
                                    break;

                                //端末関連付けに失敗しました。XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX
                                case "MSG_ERR_TRANS_RESULT_ASSOCIATION":
                                    MessageCommon.MsgErrTransResultAssociation = tmpText;
                                    break;

                                //XXXXで設定したIPアドレスが異なります
                                case "MSG_ERR_IXSOFT_ADDRESS_MISMATCH":
                                    // The address and subnet mismatch keys fill separate fields,
                                    // MsgErrIxsoftAddressMismatch and MsgErrIxsoftSubnetMismatch.
                                    MessageCommon.MsgErrIxsoftAddressMismatch = tmpText;
                                    break;

                                //XXXXで設定したサブネットマスクが異なります
                                case "MSG_ERR_IXSOFT_SUBNET_MISMATCH":
                                    MessageCommon.MsgErrIxsoftSubnetMismatch = tmpText;
                                    break;

                                //テストメールに失敗しました。XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX
                                case "MSG_ERR_TRANS_RESULT_ZERO_MAIL_SEND_TEST":
                                    // MSG_ERR_TRANS_RESULT_ZERO_MAIL_SEND_TEST fills
                                    // MsgErrTransResultZeroMailSendTest.
                                    MessageCommon.MsgErrTransResultZeroMailSendTest = tmpText;
                                    break;

                                //システム復元を行いました。
                                case "MSG_COMP_SYSTEM_RESTORE":
                                    // MSG_COMP_SYSTEM_RESTORE and MSG_CONF_SYSTEM_RESTORE differ
                                    // only in COMP versus CONF and fill separate fields.
                                    MessageCommon.MsgCompSystemRestore = tmpText;
                                    break;
                                //システム復元を行いますか？
                                case "MSG_CONF_SYSTEM_RESTORE":
                                    MessageCommon.MsgConfSystemRestore = tmpText;
                                    break;

                                //バックアップ時と台数が異なります。
                                case "MSG_WAR_SYSTEM_RESTORE_INCONSISTENCY":
                                    // The MSG_WAR_SYSTEM_RESTORE_ keys fill MsgWarSystemRestore...
                                    // fields, and each is matched as a whole key.
                                    MessageCommon.MsgWarSystemRestoreInconsistency = tmpText;
                                    break;

                                //システム拡張のファイルがあります。
                                case "MSG_WAR_SYSTEM_RESTORE_SYSTEM_EXTEND_ERR":
                                    MessageCommon.MsgWarSystemRestoreSystemExtendErr = tmpText;
                                    break;

                                //チェックが選択されていません。
                                case "MSG_WAR_SYSTEM_RESTORE_NO_SELECT":
                                    MessageCommon.MsgWarSystemRestoreNoSelect = tmpText;
                                    break;

                                //IX内、SIP内データが保存してあるフォルダーに、データが存在しない端末が選択されているため、\r\n復元を実行できません。
                                case "MSG_WAR_SYSTEM_RESTORE_CNT":
                                    MessageCommon.MsgWarSystemRestoreCnt = tmpText;
                                    break;

                                //IP端末復元にIDかパスワードが入力されていません。
                                case "MSG_WAR_SYSTEM_RESTORE_NO_ID_PW":
                                    // NO_ID_PW becomes NoIDPW, and ERR_ID_PW becomes ErrIDPW, in
                                    // the field names.
                                    MessageCommon.MsgWarSystemRestoreNoIDPW = tmpText;
                                    break;

                                //IDまたは、パスワードが正しくありません。
                                case "MSG_WAR_SYSTEM_RESTORE_ERR_ID_PW":
                                    MessageCommon.MsgWarSystemRestoreErrIDPW = tmpText;
                                    break;

                                //端末番号が重複しています。
                                case "MSG_WAR_SYSTEM_RESTORE_OVERLAP_TERM_NUM":
                                    // OVERLAP_TERM_NUM and NULL_TERM_NUM fill separate fields.
                                    MessageCommon.MsgWarSystemRestoreOverlapTermNum = tmpText;
                                    break;

                                //端末番号が未入力です。
                                case "MSG_WAR_SYSTEM_RESTORE_NULL_TERM_NUM":
                                    MessageCommon.MsgWarSystemRestoreNullTermNum = tmpText;
                                    break;

                                //復元に必要な情報が保存ファイルにありません。
                                case "MSG_WAR_SYSTEM_RESTORE_NOT_FOUND_EXTEND_TERM":
                                    MessageCommon.MsgWarSystemRestoreNotFoundExtendTerm = tmpText;
                                    break;
                                // This entry and the _CLE entry below fill separate fields, and
                                // either can be missing from the file independently.
                                case "MSG_EXEC_SYSTEM_RESTORE":
                                    MessageCommon.MsgExecSystemRestore = tmpText;
                                    break;
                                case "MSG_EXEC_SYSTEM_RESTORE_CLE":
                                    MessageCommon.MsgExecSystemRestoreCle = tmpText;
                                    break;

                                //システム復元に失敗しました。XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX
                                case "MSG_WAR_SYSTEM_RESTORE_FAIL":
                                    // MSG_WAR_SYSTEM_RESTORE_FAIL is a WAR key for a failure text,
                                    // and the prefix does not change how it is stored.
                                    MessageCommon.MsgWarSystemRestoreFail = tmpText;
                                    break;
                                //スケジュールファイルが選択されていません。
                                case "MSG_WAR_SECURITY_DELETE_NOT_SELECT":
                                    // The SECURITY keys come in a DELETE set and an UPDATE set.
                                    // Each set has WAR, CONF, COMP_ERR and COMP keys.
                                    MessageCommon.MsgWarSecurityDeleteNotSelect = tmpText;
                                    break;
                                //証明書ファイルを削除しますか？
                                case "MSG_CONF_SECURITY_DELETE":
                                    MessageCommon.MsgConfSecurityDelete = tmpText;
                                    break;
                                //証明書ファイル削除に失敗しました。
                                case "MSG_COMP_ERR_SECURITY_DELETE":
                                    // MSG_COMP_ERR_SECURITY_DELETE and MSG_COMP_SECURITY_DELETE
                                    // differ only by ERR_ and fill separate fields.
                                    MessageCommon.MsgCompErrSecurityDelete = tmpText;
                                    break;
                                //証明書ファイル削除が完了しました。
                                case "MSG_COMP_SECURITY_DELETE":
                                    MessageCommon.MsgCompSecurityDelete = tmpText;
                                    break;
                                //スケジュールファイルが選択されていません。
                                case "MSG_WAR_SECURITY_UPDATE_NOT_SELECT":
                                    MessageCommon.MsgWarSecurityUpdateNotSelect = tmpText;
                                    break;
                                //証明書ファイルを更新しますか？
                                case "MSG_CONF_SECURITY_UPDATE":
                                    MessageCommon.MsgConfSecurityUpdate = tmpText;
                                    break;
                                //証明書ファイルの更新に失敗しました。
                                case "MSG_COMP_ERR_SECURITY_UPDATE":
                                    MessageCommon.MsgCompErrSecurityUpdate = tmpText;
                                    break;
                                //証明書ファイルを更新しました。
                                case "MSG_COMP_SECURITY_UPDATE":
                                    MessageCommon.MsgCompSecurityUpdate = tmpText;
                                    break;
                                //設定ファイルが存在しません。
                                case "MSG_WAR_SECURITY_FILE_NOT_SELECT":
                                    // MSG_WAR_SECURITY_FILE_NOT_SELECT fills
                                    // MsgWarSecurityFileNotSelect.
                                    MessageCommon.MsgWarSecurityFileNotSelect = tmpText;
                                    break;
                                //MSG_EXEC_INDIVIDUALSCHEDULE個別スケジュールを登録します
                                case "MSG_EXEC_INDIVIDUALSCHEDULE":
                                    // INDIVIDUALSCHEDULE is one word in the key and becomes
                                    // IndividualSchedule in the field name.
                                    MessageCommon.MsgExecIndividualSchedule = tmpText;
                                    break;
                                //表示を変更すると今まで入力した内容が破棄されますが、よろしいでしょうか。
                                case "MSG_COM_DISP_CHANGE":
                                    // MSG_COM_DISP_CHANGE and MSG_COM_LANG_CHANGE fill separate
                                    // fields.
                                    MessageCommon.MsgComDispChange = tmpText;
                                    break;
                                //言語を変更すると今まで入力した内容が破棄されますが、よろしいでしょうか。
                                case "MSG_COM_LANG_CHANGE":
                                    MessageCommon.MsgComLangChange = tmpText;
                                    break;
                                // すでに IP 端末に存在している端末が選択されているため、IP 端末の更新を行わないで続行しますか？
                                case "MSG_IPTERM_ADDRENTRY_UPDATE":
                                    // IPTERM_ADDRENTRY becomes IpTermAddrEntry in the field name.
                                    MessageCommon.MsgIpTermAddrEntryUpdate = tmpText;
                                    break;
                                //エクステンド機能が利用できる端末数の上限を超えているため、処理を完了できませんでした。
                                case "MSG_ERR_EXTSYSTEM_TERM_CNT_OVER":
                                    // The EXTSYSTEM keys fill MsgErrExtSystem... fields. The
                                    // limits they mention are not checked here.
                                    MessageCommon.MsgErrExtSystemTermCntOver = tmpText;
                                    break;
                                //エクステンド機能が利用できるグループ数の上限を超えているため、処理を完了できませんでした。
                                case "MSG_ERR_EXTSYSTEM_GRP_CNT_OVER":
                                    MessageCommon.MsgErrExtSystemGrpCntOver = tmpText;
                                    break;
                                //１端末あたりのエクステンド機能が利用できる機能数の上限を超えているため、処理を完了できませんでした。（IXの場合）
                                case "MSG_ERR_EXTSYSTEM_NO_LEN_OVER_ONE_TERM_IX":
                                    // The _IX and _NEWIX keys differ only in the last word, and
                                    // neither matches the other.
                                    MessageCommon.MsgErrExtSystemNoLenOverOneTermIX = tmpText;
                                    break;
                                //１端末あたりのエクステンド機能が利用できる機能数の上限を超えているため、処理を完了できませんでした。（新IXの場合）
                                case "MSG_ERR_EXTSYSTEM_NO_LEN_OVER_ONE_TERM_NEWIX":
                                    MessageCommon.MsgErrExtSystemNoLenOverOneTermNewIX = tmpText;
                                    break;
                                //復元対象のiniファイルが選択されていません。
                                case "MSG_WAR_INI_NOT_SELECT":
                                    // MSG_WAR_INI_NOT_SELECT fills MsgWarIniNotSelect.
                                    MessageCommon.MsgWarIniNotSelect = tmpText;
                                    break;
                                //サーバ証明書のみの削除はできません。
                                case "MSG_WAR_NOT_ONLY_DEL_SERVER_CERTIFICATE":
                                    // MSG_WAR_NOT_ONLY_DEL_SERVER_CERTIFICATE fills
                                    // MsgWarNotOnlyDelServerCertificate.
                                    MessageCommon.MsgWarNotOnlyDelServerCertificate = tmpText;
                                    break;
                                //ロケーショングループ確認メッセージタイトル
                                case "MSG_CONF_MSGBOX_LOCGROUP_TITLE":
                                    // MSG_CONF_MSGBOX_LOCGROUP_TITLE holds the title and
                                    // MSG_CONF_MSGBOX_LOCGROUP holds the body, as two separate
                                    // entries.
                                    MessageCommon.MsgConfMsgBoxLocGroupTitle = tmpText;
                                    break;
                                //ロケーショングループ確認メッセージ本文
                                case "MSG_CONF_MSGBOX_LOCGROUP":
                                    MessageCommon.MsgConfMsgBoxLocGroup = tmpText;
                                    break;
                                //ファイルが壊れて画面を開く事ができません
                                case "MSG_ERR_INVALID_IMAGE":
                                    // A new text needs its own case here, with the exact key and a
                                    // field to receive it. C# rejects two case labels with the
                                    // same string, so each key can be handled only once.
                                    MessageCommon.MsgErrInvalidImage = tmpText;
                                    break;


                                // Unknown keys are only logged. This includes keys whose spelling
                                // or case differs from the cases above, and the empty key from a
                                // CONFIG element without KEYNAME. No field changes, reading moves
                                // on to the next element, and the result is still true.
                                default:

                                    // With an unknown key FOO, the log line reads
                                    // Error::LanguageCommon::GetConfigMemberXML::strKey=[FOO]
                                    // Nothing. The method name is taken at run time, so the log
                                    // prefix follows any rename of this method.
                                    SSCommon.WriteLog("Error::LanguageCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                                        "::strKey=[" + strKey + "] Nothing");
                                    // After this break the while loop calls Read again, so one
                                    // unknown key never stops the remaining entries from loading.
                                    break;
                            }
                        }
                    }
                }
                // This is reached only after the reader has hit the end of the file. The result is
                // true even if the file held no CONFIG elements, or none of its keys matched.
                bolRtn = true;
            }
            catch (Exception)
            {
                // Errors from opening the file, such as IOException or
                // UnauthorizedAccessException, and XmlException from parsing are passed on to the
                // caller. Because this is a bare throw, the original stack trace is kept. Fields
                // assigned before the failure are not rolled back, so a partly read file leaves a
                // mix of new and previous texts.
                bolRtn = false;
                // The using blocks have already disposed the XmlReader and StreamReader by the
                // time this runs, so the file is closed before the exception reaches the caller.
                throw;
            }

            // The method returns false only from the missing-file branch above. Every other way
            // out of the method either returns true or throws.
            return bolRtn;
        }
        #endregion

    }
}
