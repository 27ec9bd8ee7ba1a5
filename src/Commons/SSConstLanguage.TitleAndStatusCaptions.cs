/*
 * Holds the user-facing caption strings for screen titles, labels, buttons, dialog titles,
 * file-dialog filters, context-menu entries and grid or result status texts, each as a read/write
 * string property over its own private backing field. Every property here is a plain pass-through:
 * the setter stores the assigned string and the getter returns it unchanged, with no validation,
 * trimming, defaulting, formatting or change notification. Text for a given language is therefore
 * present only after something assigns these properties. A caller that reads one before it is
 * assigned gets whatever the field already held. Nothing in the class enforces an order of calls
 * beyond assigning before reading.
 */
namespace SupportTool.Commons
{
    public partial class SSConstLanguage
    {
        #region パブリック属性宣言

        /// <summary>
        /// アップロード（現在日時設定実行ボタン）
        /// </summary>
        public string UpLoadLblText_4
        {
            // The getter returns whatever the field currently holds, with no substitution for null
            // or empty, so an unassigned caption reaches the caller as-is.
            get { return m_UpLoadLblText_4; }
            // The setter accepts any string, null and empty included, and overwrites the previous
            // caption. Nothing is raised on change, so anything that read the old value earlier
            // keeps showing it until it reads again.
            set { m_UpLoadLblText_4 = value; }
        }
        /// <summary>
        /// アップロード（現在日時設定実行ボタン）
        /// </summary>
        public string UpLoadDayTimeSetBtn
        {
            // The backing field is m_UpLoadLblDayTimeSetBtn, which carries an extra Lbl that the
            // property name lacks. The getter and setter both use that same field, so values
            // written through this property are read back through it.
            get { return m_UpLoadLblDayTimeSetBtn; }
            // This is a separate field from the one behind UpLoadLblText_4, even though both carry
            // the same summary. Assigning this caption does not change that one, and each must be
            // set on its own.
            set { m_UpLoadLblDayTimeSetBtn = value; }
        }
        /// <summary>
        /// データ読込み（表示タイトル）
        /// </summary>
        public string FileReadLblDisplayTitle
        {
            // The title of the data-load screen is stored as one complete string. Nothing here
            // composes it from other captions, so it changes only when this property is assigned.
            get { return m_FileReadLblDisplayTitle; }
            set { m_FileReadLblDisplayTitle = value; }
        }
        /// <summary>
        /// データ読込み（ファイル名）
        /// </summary>
        public string FileReadLblText_1
        {
            get { return m_FileReadLblText_1; }
            // The file-name label text is stored verbatim; any trailing colon or spacing has to be
            // part of the assigned value itself.
            set { m_FileReadLblText_1 = value; }
        }
        /// <summary>
        /// データ読込み（ファイル参照ボタン）
        /// </summary>
        public string FileReadBtnRefer
        {
            get { return m_FileReadBtnRefer; }
            set { m_FileReadBtnRefer = value; }
        }
        /// <summary>
        /// データ読込み（ファイル名：例）
        /// </summary>
        public string FileReadLblText_2
        {
            // The example file-name text is held as a single literal string. Nothing here inserts
            // a real file name, so whatever example appears is exactly what was assigned.
            get { return m_FileReadLblText_2; }
            set { m_FileReadLblText_2 = value; }
        }
        /// <summary>
        /// データ読込み（読込み実行ボタン）
        /// </summary>
        public string FileReadBtnStart
        {
            // The caption for the load-start button is the last value written through the setter
            // below; reading does not reset or consume it.
            get { return m_FileReadBtnStart; }
            set { m_FileReadBtnStart = value; }
        }
        /// <summary>
        /// ＳＳファイルの書き出し（表示タイトル）
        /// </summary>
        public string SSFileOutputLblDisplayTitle
        {
            // The title for the SS file write screen is independent of FileReadLblDisplayTitle,
            // and each has its own field, so the two screens can carry different wording.
            get { return m_SSFileOutputLblDisplayTitle; }
            set { m_SSFileOutputLblDisplayTitle = value; }
        }
        /// <summary>
        /// ＳＳファイルの書き出し（ファイル名）
        /// </summary>
        public string SSFileOutputLblText_1
        {
            get { return m_SSFileOutputLblText_1; }
            set { m_SSFileOutputLblText_1 = value; }
        }
        /// <summary>
        /// ＳＳファイルの書き出し（参照ボタン）
        /// </summary>
        public string SSFileOutputBtnRefer
        {
            get { return m_SSFileOutputBtnRefer; }
            set { m_SSFileOutputBtnRefer = value; }
        }
        /// <summary>
        /// ＳＳファイルの書き出し（書き出しボタン）
        /// </summary>
        public string SSFileOutputBtnOutput
        {
            get { return m_SSFileOutputBtnOutput; }
            // The caption for the write button is replaced wholesale on each assignment; there is
            // no concatenation with earlier text.
            set { m_SSFileOutputBtnOutput = value; }
        }
        /// <summary>
        /// システム画面（表示タイトル）
        /// </summary>
        public string SysLblDisplayTitle
        {
            // The system screen title is returned unchanged, so any system name shown alongside it
            // has to come from elsewhere, not from this property.
            get { return m_SysLblDisplayTitle; }
            set { m_SysLblDisplayTitle = value; }
        }
        /// <summary>
        /// システム画面（ファイル名）
        /// </summary>
        public string SysLblText_1
        {
            get { return m_SysLblText_1; }
            set { m_SysLblText_1 = value; }
        }
        /// <summary>
        /// システム画面（管理者ＩＤ）
        /// </summary>
        public string SysLblText_2
        {
            // SysLblText_2 and SysLblAdminId share the same summary but read different fields. A
            // value set on one is not visible through the other.
            get { return m_SysLblText_2; }
            set { m_SysLblText_2 = value; }
        }
        /// <summary>
        /// システム画面（管理者ＩＤ）
        /// </summary>
        public string SysLblAdminId
        {
            // This is the administrator-ID caption, backed by m_SysLblAdminId and independent of
            // SysLblText_2.
            get { return m_SysLblAdminId; }
            set { m_SysLblAdminId = value; }
        }
        /// <summary>
        /// システム画面（管理者ＰＷ）
        /// </summary>
        public string SysLblAdminPass
        {
            // Only caption text passes through here. No masking, encoding or trimming is applied
            // to what is stored or returned.
            get { return m_SysLblAdminPass; }
            set { m_SysLblAdminPass = value; }
        }
        /// <summary>
        /// システム画面（送信NIC IPアドレス）
        /// </summary>
        public string SysLblBroadcastNic
        {
            // The label for the sending NIC IP address is a plain caption string; no address is
            // parsed or checked by this property.
            get { return m_SysLblBroadcastNic; }
            set { m_SysLblBroadcastNic = value; }
        }
        /// <summary>
        /// システム画面（システム名）
        /// </summary>
        public string SysLblText_3
        {
            get { return m_SysLblText_3; }
            set { m_SysLblText_3 = value; }
        }
        /// <summary>
        /// システム画面（システム名テキストボックス）
        /// </summary>
        public string SysLblSysName
        {
            // SysLblSysName and SysLblText_4 carry the same summary but have separate fields.
            // Updating one leaves the other at its previous value.
            get { return m_SysLblSysName; }
            set { m_SysLblSysName = value; }
        }
        /// <summary>
        /// システム画面（通信方式）
        /// </summary>
        public string SysLblCommunication
        {
            // The communication-method caption for the system screen is separate from
            // RestoreLblCommunication, so the two screens can word it differently.
            get { return m_SysLblCommunication; }
            set { m_SysLblCommunication = value; }
        }
        /// <summary>
        /// システム画面（システム名テキストボックス）
        /// </summary>
        public string SysLblText_4
        {
            get { return m_SysLblText_4; }
            set { m_SysLblText_4 = value; }
        }
        /// <summary>
        /// システム画面（Composition）
        /// </summary>
        public string SysLblComp
        {
            get { return m_SysLblComp; }
            set { m_SysLblComp = value; }
        }
        /// <summary>
        /// システム画面（データ送受信）
        /// </summary>
        public string SysLblData
        {
            get { return m_SysLblData; }
            set { m_SysLblData = value; }
        }
        /// <summary>
        /// システム画面（発呼設定）
        /// </summary>
        public string SysLblCall
        {
            // The call-setting label is stored as given; an empty string stays empty and is not
            // replaced by a default.
            get { return m_SysLblCall; }
            set { m_SysLblCall = value; }
        }
        /// <summary>
        /// システム画面（ＯＫボタン）
        /// </summary>
        public string SysBtnOK
        {
            // The OK button caption for the system screen has its own field, distinct from the
            // message-box Yes and No captions further down.
            get { return m_SysBtnOK; }
            set { m_SysBtnOK = value; }
        }
        /// <summary>
        /// システム画面（備考）
        /// </summary>
        public string SysLblComment
        {
            get { return m_SysLblComment; }
            set { m_SysLblComment = value; }
        }
        /// <summary>
        /// 検索（表示タイトル）
        /// </summary>
        public string SearchLblDisplayTitle
        {
            // The search screen title is a plain stored string, returned without any directory or
            // result count attached.
            get { return m_SearchLblDisplayTitle; }
            set { m_SearchLblDisplayTitle = value; }
        }
        /// <summary>
        /// 検索（対象ディレクトリ）
        /// </summary>
        public string SearchLblText_1
        {
            // The target-directory label text is only a caption; the directory path itself is not
            // held here.
            get { return m_SearchLblText_1; }
            set { m_SearchLblText_1 = value; }
        }
        /// <summary>
        /// 検索（検索開始ボタン）
        /// </summary>
        public string SearchBtnStart
        {
            get { return m_SearchBtnStart; }
            set { m_SearchBtnStart = value; }
        }
        /// <summary>
        /// 検索（Ｉｘ－ＳＤＫ）
        /// </summary>
        public string SearchLocalIxsoftLblText
        {
            // The value is stored and returned exactly as assigned, with no alteration.
            get { return m_SearchLocalIxsoftLblText; }
            set { m_SearchLocalIxsoftLblText = value; }
        }
        /// <summary>
        /// データアソシエーション（タイトル）
        /// </summary>
        public string AssocLblDisplayTitle
        {
            // The association screen title is one of several Assoc captions that each keep their
            // own field, so they can be assigned in any order.
            get { return m_AssocLblDisplayTitle; }
            set { m_AssocLblDisplayTitle = value; }
        }
        /// <summary>
        /// データアソシエーション
        /// </summary>
        public string AssocLblText_1
        {
            get { return m_AssocLblText_1; }
            set { m_AssocLblText_1 = value; }
        }
        /// <summary>
        /// データアソシエーション
        /// </summary>
        /// <remarks>未使用</remarks>
        public string AssocLblText_2
        {
            // The property stays readable and writable like the others. Assigning it changes only
            // its own field.
            get { return m_AssocLblText_2; }
            set { m_AssocLblText_2 = value; }
        }
        /// <summary>
        /// データアソシエーション
        /// </summary>
        public string AssocRdoText_1
        {
            // AssocRdoText_1 and AssocRdoText_2 each keep a separate field, so the two option
            // captions are set and read independently.
            get { return m_AssocRdoText_1; }
            set { m_AssocRdoText_1 = value; }
        }
        /// <summary>
        /// データアソシエーション
        /// </summary>
        public string AssocRdoText_2
        {
            get { return m_AssocRdoText_2; }
            set { m_AssocRdoText_2 = value; }
        }
        /// <summary>
        /// データアソシエーション（実行ボタン）
        /// </summary>
        public string AssocBtnExec
        {
            get { return m_AssocBtnExec; }
            set { m_AssocBtnExec = value; }
        }
        /// <summary>
        /// データアソシエーション（ターミナル検索ボタン）
        /// </summary>
        public string AssocBtnTermSearch
        {
            // The terminal-search button caption is stored separately from FalChangeBtnReSearch,
            // even though both screens deal with searching for terminals.
            get { return m_AssocBtnTermSearch; }
            set { m_AssocBtnTermSearch = value; }
        }
        /// <summary>
        /// データアソシエーション
        /// </summary>
        public string AssocLblText_3
        {
            get { return m_AssocLblText_3; }
            set { m_AssocLblText_3 = value; }
        }
        /// <summary>
        /// データアソシエーション（関連解除ボタン）
        /// </summary>
        public string AssocBtnRelease
        {
            get { return m_AssocBtnRelease; }
            set { m_AssocBtnRelease = value; }
        }
        /// <summary>
        /// データアソシエーション（再アソシエーションボタン）
        /// </summary>
        public string AssocBtnRerun
        {
            get { return m_AssocBtnRerun; }
            set { m_AssocBtnRerun = value; }
        }
        /// <summary>
        /// データアソシエーション（設定ファイルリスト）
        /// </summary>
        public string AssocLblSettingFileList
        {
            get { return m_AssocLblSettingFileList; }
            set { m_AssocLblSettingFileList = value; }
        }
        /// <summary>
        /// データアソシエーション（サーチターミナルリスト）
        /// </summary>
        public string AssocLblTerSearchList
        {
            // The caption for the search terminal list in the association screen is independent of
            // FalChangeLblTerSearchList; each holds its own text.
            get { return m_AssocLblTerSearchList; }
            set { m_AssocLblTerSearchList = value; }
        }
        /// <summary>
        /// データアソシエーション（アソシエーションリスト）
        /// </summary>
        public string AssocLblAssocList
        {
            get { return m_AssocLblAssocList; }
            set { m_AssocLblAssocList = value; }
        }
        /// <summary>
        /// データアソシエーション（自動処理開始ボタン）
        /// </summary>
        public string AssocBtnAutomaticExec
        {
            get { return m_AssocBtnAutomaticExec; }
            set { m_AssocBtnAutomaticExec = value; }
        }
        /// <summary>
        /// データアソシエーション（別ネットワーク含むチェック）
        /// </summary>
        public string AssocChkAnotherNet
        {
            // The caption text for the checkbox is stored verbatim; the checkbox state itself is
            // not kept here.
            get { return m_AssocChkAnotherNet; }
            set { m_AssocChkAnotherNet = value; }
        }
        /// <summary>
        /// エラー変更（表示タイトル）
        /// </summary>
        public string FalChangeLblDisplayTitle
        {
            get { return m_FalChangeLblDisplayTitle; }
            set { m_FalChangeLblDisplayTitle = value; }
        }
        /// <summary>
        /// エラー変更（描画エラーになった画面種類名）
        /// </summary>
        public string FalChangeLblText_1
        {
            // The label text for the name of the screen type that failed to draw is a fixed
            // caption; no screen name is filled in by this property.
            get { return m_FalChangeLblText_1; }
            set { m_FalChangeLblText_1 = value; }
        }
        /// <summary>
        /// エラー変更（targetPath + \\ + 以下のファイルが存在しません。）
        /// </summary>
        public string FalChangeLblText_2
        {
            // Only the message text is stored. No target path or separator is joined here, so the
            // full message shown in the summary has to be assembled outside this getter.
            get { return m_FalChangeLblText_2; }
            set { m_FalChangeLblText_2 = value; }
        }
        /// <summary>
        /// エラー変更（サーチターミナルリスト）
        /// </summary>
        public string FalChangeLblTerSearchList
        {
            get { return m_FalChangeLblTerSearchList; }
            set { m_FalChangeLblTerSearchList = value; }
        }
        /// <summary>
        /// エラー変更（サーチターミナル表示方法）
        /// </summary>
        public string FalChangeLblTerSGrid_1
        {
            // The caption for the search terminal display method is held as one string, with no
            // per-column splitting.
            get { return m_FalChangeLblTerSGrid_1; }
            set { m_FalChangeLblTerSGrid_1 = value; }
        }
        /// <summary>
        /// エラー変更（再サーチボタン）
        /// </summary>
        public string FalChangeBtnReSearch
        {
            get { return m_FalChangeBtnReSearch; }
            set { m_FalChangeBtnReSearch = value; }
        }
        /// <summary>
        /// エラー変更（変更実行ボタン）
        /// </summary>
        public string FalChangeBtnExec
        {
            // The caption for the change-execute button is replaced on each assignment; the
            // previous text is not kept.
            get { return m_FalChangeBtnExec; }
            set { m_FalChangeBtnExec = value; }
        }
        /// <summary>
        /// バージョン（タイトル）
        /// </summary>
        public string VerLblDisplayTitle
        {
            get { return m_VerLblDisplayTitle; }
            set { m_VerLblDisplayTitle = value; }
        }
        /// <summary>
        /// バージョン（version）
        /// </summary>
        public string VerLblVersion
        {
            // The version caption is a stored label only; no version number is read from the
            // assembly or built from other data here.
            get { return m_VerLblVersion; }
            set { m_VerLblVersion = value; }
        }
        /// <summary>
        /// バージョン
        /// </summary>
        public string VerLblText_1
        {
            // The version screen text is returned exactly as assigned, including any embedded line
            // breaks the assigned string contains.
            get { return m_VerLblText_1; }
            set { m_VerLblText_1 = value; }
        }
        /// <summary>
        /// バージョン（copy right）
        /// </summary>
        public string VerLblCopy
        {
            get { return m_VerLblCopy; }
            set { m_VerLblCopy = value; }
        }
        /// <summary>
        /// バージョン（All Rights Reserved.）
        /// </summary>
        public string VerLblAllRights
        {
            // The backing field is named m_VerLblCopyAllRights rather than m_VerLblAllRights. The
            // getter and setter both use that same field, so the pair stays consistent.
            get { return m_VerLblCopyAllRights; }
            set { m_VerLblCopyAllRights = value; }
        }
        /// <summary>
        /// データ退避/リストア（表示タイトル）
        /// </summary>
        public string RestoreLblDisplayTitle
        {
            get { return m_RestoreLblDisplayTitle; }
            set { m_RestoreLblDisplayTitle = value; }
        }
        /// <summary>
        /// データ退避/リストア
        /// </summary>
        public string RestoreLblText_1
        {
            // The general restore-screen text lives in its own field, separate from
            // RestoreLblText_2.
            get { return m_RestoreLblText_1; }
            set { m_RestoreLblText_1 = value; }
        }
        /// <summary>
        /// データ退避/リストア（通信方式Lbl）
        /// </summary>
        public string RestoreLblCommunication
        {
            get { return m_RestoreLblCommunication; }
            set { m_RestoreLblCommunication = value; }
        }
        /// <summary>
        /// データ退避/リストア（ターミナルリストLbl）
        /// </summary>
        public string RestoreLblText_2
        {
            // The terminal-list label text is kept apart from RestoreLblText_1, so changing one
            // caption does not affect the other.
            get { return m_RestoreLblText_2; }
            set { m_RestoreLblText_2 = value; }
        }
        /// <summary>
        /// データ退避/リストア（検索ボタン）
        /// </summary>
        public string RestoreBtnSearch
        {
            get { return m_RestoreBtnSearch; }
            set { m_RestoreBtnSearch = value; }
        }
        /// <summary>
        /// データ退避/リストア（備考）
        /// </summary>
        public string RestoreLblNotes
        {
            // The notes caption is returned unchanged; its length and content are whatever the
            // caller assigned.
            get { return m_RestoreLblNotes; }
            set { m_RestoreLblNotes = value; }
        }
        /// <summary>
        /// データ退避/リストア（リストアボタン）
        /// </summary>
        public string RestoreBtnRestore
        {
            get { return m_RestoreBtnRestore; }
            set { m_RestoreBtnRestore = value; }
        }
        /// <summary>
        /// データ退避/リストア（ターミナルリストグリッドラベルID）
        /// </summary>
        public string RestoreGridId
        {
            // The grid header caption for the ID column is text only; no grid or cell values are
            // stored here.
            get { return m_RestoreGridId; }
            set { m_RestoreGridId = value; }
        }
        /// <summary>
        /// データ退避/リストア（ターミナルリストグリッドラベルパスワード）
        /// </summary>
        public string RestoreGridPassword
        {
            // The grid header caption for the password column is only a label string and holds no
            // password values.
            get { return m_RestoreGridPassword; }
            set { m_RestoreGridPassword = value; }
        }
        /// <summary>
        /// 親機指定（表示タイトル）
        /// </summary>
        public string SelCameraLblDisplayTitle
        {
            get { return m_SelCameraLblDisplayTitle; }
            set { m_SelCameraLblDisplayTitle = value; }
        }
        /// <summary>
        /// 親機指定
        /// </summary>
        public string SelCameraLblText_1
        {
            // The parent-unit selection text has its own field, separate from both
            // SelCameraLblDisplayTitle and DlgTitleCameraEvent.
            get { return m_SelCameraLblText_1; }
            set { m_SelCameraLblText_1 = value; }
        }
        /// <summary>
        /// メッセージボックス（はいボタン）
        /// </summary>
        public string MsgBoxLblBtnYes
        {
            // The Yes caption is independent of SysBtnOK and MsgBoxLblBtnNo, so all three must be
            // assigned for a fully translated dialog.
            get { return m_MsgBoxLblBtnYes; }
            set { m_MsgBoxLblBtnYes = value; }
        }
        /// <summary>
        /// メッセージボックス（いいえボタン）
        /// </summary>
        public string MsgBoxLblBtnNo
        {
            get { return m_MsgBoxLblBtnNo; }
            set { m_MsgBoxLblBtnNo = value; }
        }
        /// <summary>
        /// ヘルプ（表示タイトル）
        /// </summary>
        /// <remarks>未使用</remarks>
        public string InitializeLblText_1
        {
            // The field is still settable and readable; using the property has no side effect
            // beyond that field.
            get { return m_InitializeLblText_1; }
            set { m_InitializeLblText_1 = value; }
        }
        /// <summary>
        /// ヘルプ（表示タイトル）
        /// </summary>
        public string HelpTitle
        {
            // HelpTitle, HelpMove and InitializeLblText_1 all share the same summary but read
            // three distinct fields, so they can hold different text.
            get { return m_HelpTitle; }
            set { m_HelpTitle = value; }
        }
        /// <summary>
        /// ヘルプ（表示タイトル）
        /// </summary>
        public string HelpMove
        {
            // HelpMove reads m_HelpMove, a different field from HelpTitle, so it is not an alias
            // for HelpTitle.
            get { return m_HelpMove; }
            set { m_HelpMove = value; }
        }
        /// <summary>
        /// ヘルプ（説明）
        /// </summary>
        public string HelpDesc
        {
            get { return m_HelpDesc; }
            set { m_HelpDesc = value; }
        }
        /// <summary>
        /// ヘルプ（値）
        /// </summary>
        public string HelpValue
        {
            // The help value column caption is independent of HelpInit, which holds the separate
            // default-value caption.
            get { return m_HelpValue; }
            set { m_HelpValue = value; }
        }
        /// <summary>
        /// ヘルプ（規定値）
        /// </summary>
        public string HelpInit
        {
            get { return m_HelpInit; }
            set { m_HelpInit = value; }
        }
        /// <summary>
        /// ヘルプ（備考）
        /// </summary>
        public string HelpRemark
        {
            get { return m_HelpRemark; }
            set { m_HelpRemark = value; }
        }
        /// <summary>
        /// ダイアログ（新規システム作成）
        /// </summary>
        public string DlgTitleNewSystem
        {
            // The title for the new-system dialog is the last value written; nothing here adds a
            // system name to it.
            get { return m_DlgTitleNewSystem; }
            set { m_DlgTitleNewSystem = value; }
        }
        /// <summary>
        /// ダイアログ（バージョン画面）
        /// </summary>
        public string DlgTitleVersion
        {
            get { return m_DlgTitleVersion; }
            set { m_DlgTitleVersion = value; }
        }
        /// <summary>
        /// ダイアログ（ＩＰアドレスの自動振り分け）
        /// </summary>
        public string DlgTitleAutoIp
        {
            get { return m_DlgTitleAutoIp; }
            set { m_DlgTitleAutoIp = value; }
        }
        /// <summary>
        /// ダイアログ（マルチ番号）の自動振り分け
        /// </summary>
        public string DlgTitleAutoMulti
        {
            // The title for the automatic multi-number assignment dialog has its own field,
            // separate from DlgTitleAutoIp.
            get { return m_DlgTitleAutoMulti; }
            set { m_DlgTitleAutoMulti = value; }
        }
        /// <summary>
        /// ダイアログ（親機指定）
        /// </summary>
        public string DlgTitleCameraEvent
        {
            get { return m_DlgTitleCameraEvent; }
            set { m_DlgTitleCameraEvent = value; }
        }
        /// <summary>
        /// ダイアログ（親機検索）
        /// </summary>
        public string DlgTitleCameraSearch
        {
            get { return m_DlgTitleCameraSearch; }
            set { m_DlgTitleCameraSearch = value; }
        }
        /// <summary>
        /// ダイアログ（状態表示）
        /// </summary>
        public string DlgTitleLogin
        {
            get { return m_DlgTitleLogin; }
            set { m_DlgTitleLogin = value; }
        }
        /// <summary>
        /// ダイアログ（支援ソフト動作設定）
        /// </summary>
        public string DlgTitleSupportSoftSetting
        {
            get { return m_DlgTitleSupportSoftSetting; }
            set { m_DlgTitleSupportSoftSetting = value; }
        }
        /// <summary>
        /// ダイアログ（ウィザード実行画面ステップ２）
        /// </summary>
        public string DlgTitleWizardStep2
        {
            // Each wizard step title (steps 1-2, 2, 3 and 4) has its own field, so a step is shown
            // untranslated if only the others were assigned.
            get { return m_DlgTitleWizardStep2; }
            set { m_DlgTitleWizardStep2 = value; }
        }
        /// <summary>
        /// ダイアログ（ウィザード実行画面ステップ３）
        /// </summary>
        public string DlgTitleWizardStep3
        {
            get { return m_DlgTitleWizardStep3; }
            set { m_DlgTitleWizardStep3 = value; }
        }
        /// <summary>
        /// ダイアログ（ウィザード実行画面ステップ４）
        /// </summary>
        public string DlgTitleWizardStep4
        {
            get { return m_DlgTitleWizardStep4; }
            set { m_DlgTitleWizardStep4 = value; }
        }
        /// <summary>
        /// ダイアログ（ウィザード実行画面ステップ１－２）
        /// </summary>
        public string DlgTitleWizardStep1_2
        {
            get { return m_DlgTitleWizardStep1_2; }
            set { m_DlgTitleWizardStep1_2 = value; }
        }
        /// <summary>
        /// ダイアログ（ウィザード）
        /// </summary>
        public string DlgTitleWizard
        {
            get { return m_DlgTitleWizard; }
            set { m_DlgTitleWizard = value; }
        }
        /// <summary>
        /// ダイアログ（システム選択）
        /// </summary>
        public string DlgTitleSysSelect
        {
            get { return m_DlgTitleSysSelect; }
            set { m_DlgTitleSysSelect = value; }
        }
        /// <summary>
        /// ダイアログ（システム選択　システム削除）
        /// </summary>
        public string DlgTitleSysDelete
        {
            // The title for system deletion is separate from DlgTitleSysSelect, even though
            // deletion happens from the system selection screen.
            get { return m_DlgTitleSysDelete; }
            set { m_DlgTitleSysDelete = value; }
        }
        /// <summary>
        /// ダイアログ（ロケーションと親機・グループ準拠の設定）
        /// </summary>
        public string DlgTitleLocationGroup
        {
            get { return m_DlgTitleLocationGroup; }
            set { m_DlgTitleLocationGroup = value; }
        }
        /// <summary>
        /// ダイアログ（ロケーションと親機・使用サウンドの設定）
        /// </summary>
        public string DlgTitleUserSound
        {
            get { return m_DlgTitleUserSound; }
            set { m_DlgTitleUserSound = value; }
        }
        /// <summary>
        /// ダイアログ（ロケーションと親機・グループの設定）
        /// </summary>
        public string DlgTitleGroupSelect
        {
            get { return m_DlgTitleGroupSelect; }
            set { m_DlgTitleGroupSelect = value; }
        }
        /// <summary>
        /// ダイアログ（ロケーションと親機・トリガ番号の設定）
        /// </summary>
        public string DlgTitleTriggerSelect
        {
            // The backing field is spelled m_DlgTitleTrigerSelect, and both accessors use it, so
            // reads and writes through DlgTitleTriggerSelect match.
            get { return m_DlgTitleTrigerSelect; }
            set { m_DlgTitleTrigerSelect = value; }
        }
        /// <summary>
        /// ダイアログ（送受信ファイルローカルパスの指定）
        /// </summary>
        public string DlgTitleScheduleSelect
        {
            // DlgTitleScheduleSelect, DlgTitleFwSelect and DlgTitleSifSelect share the same
            // summary but read three separate fields.
            get { return m_DlgTitleScheduleSelect; }
            set { m_DlgTitleScheduleSelect = value; }
        }
        /// <summary>
        /// ダイアログ（送受信ファイルローカルパスの指定）
        /// </summary>
        public string DlgTitleFwSelect
        {
            // This is a separate field from the schedule and SIF variants, so each dialog title
            // has to be assigned on its own.
            get { return m_DlgTitleFwSelect; }
            set { m_DlgTitleFwSelect = value; }
        }
        /// <summary>
        /// ダイアログ（送受信ファイルローカルパスの指定）
        /// </summary>
        public string DlgTitleSifSelect
        {
            get { return m_DlgTitleSifSelect; }
            set { m_DlgTitleSifSelect = value; }
        }
        /// <summary>
        /// ダイアログ（サウンドセレクト）
        /// </summary>
        public string DlgTitleSoundSelect
        {
            get { return m_DlgTitleSoundSelect; }
            set { m_DlgTitleSoundSelect = value; }
        }
        /// <summary>
        /// ダイアログ（ファイルを選択）
        /// </summary>
        public string DlgCmnTitleFileSelect
        {
            get { return m_DlgCmnTitleFileSelect; }
            set { m_DlgCmnTitleFileSelect = value; }
        }
        /// <summary>
        /// ダイアログ（ターミナルのIPアドレス）
        /// </summary>
        public string DlgTitleIPTermAddress
        {
            // DlgTitleIPTermAddress and DlgTitlePictureSelect carry the same summary but are
            // backed by different fields and hold independent text.
            get { return m_DlgTitleIPTermAddress; }
            set { m_DlgTitleIPTermAddress = value; }
        }
        /// <summary>
        /// ダイアログ（ターミナルのIPアドレス）
        /// </summary>
        public string DlgTitlePictureSelect
        {
            get { return m_DlgTitlePictureSelect; }
            set { m_DlgTitlePictureSelect = value; }
        }
        /// <summary>
        /// メニュー（ファイルよみこみ）
        /// </summary>
        public string DlgTitleFileLoadSelect
        {
            get { return m_DlgTitleFileLoadSelect; }
            set { m_DlgTitleFileLoadSelect = value; }
        }
        /// <summary>
        /// メニュー（名前をつけて保存）
        /// </summary>
        public string DlgTitleSaveAsFile
        {
            get { return m_DlgTitleSaveAsFile; }
            set { m_DlgTitleSaveAsFile = value; }
        }
        /// <summary>
        /// 親機指定
        /// </summary>
        public string DlgTitleNWCameraSelect
        {
            // DlgTitleNWCameraSelect and DlgTitleSSFileOutput share a summary yet read separate
            // fields, so neither mirrors the other.
            get { return m_DlgTitleNWCameraSelect; }
            set { m_DlgTitleNWCameraSelect = value; }
        }
        /// <summary>
        /// 親機指定
        /// </summary>
        public string DlgTitleSSFileOutput
        {
            get { return m_DlgTitleSSFileOutput; }
            set { m_DlgTitleSSFileOutput = value; }
        }
        /// <summary>
        /// HTTPSサーバー証明書ファイルダイアログタイトル
        /// </summary>
        public string TitleHttpsServerCertificateFileSelect
        {
            // The titles for the server-certificate and root-certificate file dialogs are kept in
            // two fields, so the two pickers can be labelled differently.
            get { return m_TitleHttpsServerCertificateFileSelect; }
            set { m_TitleHttpsServerCertificateFileSelect = value; }
        }
        /// <summary>
        /// HTTPSルート証明書ファイルダイアログタイトル
        /// </summary>
        public string TitleHttpsCaCertificateFileSelect
        {
            get { return m_TitleHttpsCaCertificateFileSelect; }
            set { m_TitleHttpsCaCertificateFileSelect = value; }
        }
        /// <summary>
        /// 日時設定タイトル
        /// </summary>
        public string TitleDateTimeSetting
        {
            get { return m_TitleDateTimeSetting; }
            set { m_TitleDateTimeSetting = value; }
        }
        /// <summary>
        /// 登録親機情報画面タイトル
        /// </summary>
        public string TitleResistedCamera
        {
            get { return m_TitleResistedCamera; }
            set { m_TitleResistedCamera = value; }
        }
        /// <summary>
        /// ターミナルサーチ画面タイトル
        /// </summary>
        public string TitleTerSearch
        {
            get { return m_TitleTerSearch; }
            set { m_TitleTerSearch = value; }
        }
        /// <summary>
        /// エラー表示変更画面タイトル
        /// </summary>
        public string TitleErrorChange
        {
            get { return m_TitleErrorChange; }
            set { m_TitleErrorChange = value; }
        }
        /// <summary>
        /// アソシエーション失敗端末画面タイトル
        /// </summary>
        public string TitleFailTerminal
        {
            get { return m_TitleFailTerminal; }
            set { m_TitleFailTerminal = value; }
        }
        /// <summary>
        /// ダウンロード画面のタイトル
        /// </summary>
        public string TitleDownload
        {
            get { return m_TitleDownload; }
            set { m_TitleDownload = value; }
        }
        /// <summary>
        /// アップロード画面のタイトル
        /// </summary>
        public string TitleUpload
        {
            get { return m_TitleUpload; }
            set { m_TitleUpload = value; }
        }
        /// <summary>
        /// データ読込画面のタイトル
        /// </summary>
        public string TitleLoad
        {
            get { return m_TitleLoad; }
            set { m_TitleLoad = value; }
        }
        /// <summary>
        /// メインタイトルの文言(ユニット型番名)
        /// </summary>
        public string MainTitleUnitTypeName
        {
            // MainTitleUnitTypeName, MainTitleHelpDisplayName and MainTitleUnitType are three
            // separate fields. No main title is composed from them here.
            get { return m_MainTitleUnitTypeName; }
            set { m_MainTitleUnitTypeName = value; }
        }
        /// <summary>
        /// 通信方式名の文言(ユニット型番名)
        /// </summary>
        public string MainTitleHelpDisplayName
        {
            get { return m_MainTitleHelpDisplayName; }
            set { m_MainTitleHelpDisplayName = value; }
        }
        /// <summary>
        /// ユニット型番(通信方式名)
        /// </summary>
        public string MainTitleUnitType
        {
            // The unit model caption is returned verbatim; nothing in this class maps it from or
            // to a communication method.
            get { return m_MainTitleUnitType; }
            set { m_MainTitleUnitType = value; }
        }
        /// <summary>
        /// SIFダウンロード画面のタイトル
        /// </summary>
        public string TitleSIFDownload
        {
            get { return m_TitleSIFDownload; }
            set { m_TitleSIFDownload = value; }
        }
        /// <summary>
        /// SIFアップロード画面のタイトル
        /// </summary>
        public string TitleSIFUpload
        {
            get { return m_TitleSIFUpload; }
            set { m_TitleSIFUpload = value; }
        }
        /// <summary>
        /// コンテキストメニュー（コピー）
        /// </summary>
        public string ContextCopy
        {
            // The Copy context-menu caption is stored separately from ContextPaste; neither is
            // generated from the other.
            get { return m_ContextCopy; }
            set { m_ContextCopy = value; }
        }
        /// <summary>
        /// コンテキストメニュー（貼り付け）
        /// </summary>
        public string ContextPaste
        {
            get { return m_ContextPaste; }
            set { m_ContextPaste = value; }
        }

        /// <summary>
        /// オープンファイルダイアログ（AllSelectDialog）
        /// </summary>
        public string DlgFilterAllSelectDialog
        {
            // The filter text is returned exactly as assigned. Any description and pattern syntax
            // a file dialog expects must be present in the value itself, because nothing here
            // builds or checks it.
            get { return m_DlgFilterAllSelectDialog; }
            set { m_DlgFilterAllSelectDialog = value; }
        }
        /// <summary>
        /// オープンファイルダイアログ（iniSelectDialog）
        /// </summary>
        public string DlgFilterIniSelectDialog
        {
            // The ini-file filter string is stored as one value; pattern separators are not
            // inserted or validated by this property.
            get { return m_DlgFilterIniSelectDialog; }
            set { m_DlgFilterIniSelectDialog = value; }
        }
        /// <summary>
        /// オープンファイルダイアログ（wavSelectDialog）
        /// </summary>
        public string DlgFilterWavSelectDialog
        {
            get { return m_DlgFilterWavSelectDialog; }
            set { m_DlgFilterWavSelectDialog = value; }
        }
        /// <summary>
        /// オープンファイルダイアログ（txtSelectDialog）
        /// </summary>
        public string DlgFilterTxtSelectDialog
        {
            get { return m_DlgFilterTxtSelectDialog; }
            set { m_DlgFilterTxtSelectDialog = value; }
        }
        /// <summary>
        /// オープンファイルダイアログ（pngSelectDialog）
        /// </summary>
        public string DlgFilterPngSelectDialog
        {
            // The png filter is independent of the other filter captions, so each file type's
            // filter must be assigned separately.
            get { return m_DlgFilterPngSelectDialog; }
            set { m_DlgFilterPngSelectDialog = value; }
        }
        /// <summary>
        /// グリッドオブジェクトのstatus（未実行）
        /// </summary>
        public string StGridNotExec
        {
            // Each grid status caption (not executed, connected, running, finished, failed,
            // applied, not possible, not selected, no SD card) has its own field. The text shown
            // for a status is whichever string was last assigned here.
            get { return m_StGridNotExec; }
            set { m_StGridNotExec = value; }
        }
        /// <summary>
        /// グリッドオブジェクトのstatus（通信接続完了）
        /// </summary>
        public string StGridComp
        {
            get { return m_StGridComp; }
            set { m_StGridComp = value; }
        }
        /// <summary>
        /// グリッドオブジェクトのstatus（実行中）
        /// </summary>
        public string StGridExec
        {
            get { return m_StGridExec; }
            set { m_StGridExec = value; }
        }
        /// <summary>
        /// グリッドオブジェクトのstatus（処理完了）
        /// </summary>
        public string StGridFin
        {
            get { return m_StGridFin; }
            set { m_StGridFin = value; }
        }
        /// <summary>
        /// グリッドオブジェクトのstatus（失敗）
        /// </summary>
        public string StGridFailure
        {
            get { return m_StGridFailure; }
            set { m_StGridFailure = value; }
        }
        /// <summary>
        /// グリッドオブジェクトのstatus（反映完了）
        /// </summary>
        public string StGridRefrectComp
        {
            // The backing field is m_StGridRefrectComp, and both accessors use that name, so the
            // value round-trips correctly.
            get { return m_StGridRefrectComp; }
            set { m_StGridRefrectComp = value; }
        }
        /// <summary>
        /// グリッドオブジェクトのstatus（実行不可）
        /// </summary>
        public string StGridImpossible
        {
            get { return m_StGridImpossible; }
            set { m_StGridImpossible = value; }
        }
        /// <summary>
        /// グリッドオブジェクトのstatus（未選択）
        /// </summary>
        public string StGridNotSelect
        {
            get { return m_StGridNotSelect; }
            set { m_StGridNotSelect = value; }
        }
        /// <summary>
        /// グリッドオブジェクトのstatus（SDカードなし）
        /// </summary>
        public string StGridNoSDCard
        {
            // The no-SD-card status caption is plain text; no card state is detected or stored by
            // this property.
            get { return m_StGridNoSDCard; }
            set { m_StGridNoSDCard = value; }
        }
        /// <summary>
        /// 交換ウォッチ確認　結果ＯＫ
        /// </summary>
        public string StWatchOk
        {
            // StWatchOk and StWatchNg are independent fields, so an untranslated OK text does not
            // affect the NG text.
            get { return m_StWatchOk; }
            set { m_StWatchOk = value; }
        }
        /// <summary>
        /// 交換ウォッチ確認　結果ＮＧ
        /// </summary>
        public string StWatchNg
        {
            get { return m_StWatchNg; }
            set { m_StWatchNg = value; }
        }
        /// <summary>
        /// ステータス結果失敗
        /// </summary>
        public string StExecResultFailure
        {
            // The general failure result caption is kept apart from the authentication and
            // communication failure captions, so each failure kind can have its own wording.
            get { return m_StExecResultFailure; }
            set { m_StExecResultFailure = value; }
        }
        /// <summary>
        /// ステータス認証失敗
        /// </summary>
        public string StCertificationFailure
        {
            get { return m_StCertificationFailure; }
            set { m_StCertificationFailure = value; }
        }
        /// <summary>
        /// ステータス通信失敗
        /// </summary>
        public string StCommunicationFailure
        {
            // The communication failure status is one of three failure captions, each separately
            // assignable and returned unchanged.
            get { return m_StCommunicationFailure; }
            set { m_StCommunicationFailure = value; }
        }
        /// <summary>
        /// ステータス要交換
        /// </summary>
        public string StChangeRequired
        {
            get { return m_StChangeRequired; }
            // The change-required status caption follows the same pass-through pattern: it stores
            // the assigned string, null or empty included, and replaces any previous value.
            set { m_StChangeRequired = value; }
        }
        #endregion
    }
}
