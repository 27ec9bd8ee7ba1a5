/*
 * Keeps process-wide state for the support tool as public static fields: paths, device counts,
 * display formats and UI flags that any part of the program reads and writes. It also holds the
 * helpers for the busy/message dialog and for choosing terminal numbers. To show a dialog,
 * CreateMessageThread or CreateMessageCntThread first closes any open dialog through
 * ThreadDialogEnd. It then shows the new dialog on the calling thread under Mono, or starts a
 * worker thread elsewhere. ThreadDialogEnd always leaves g_MsgForm null and g_EndFormFlag true,
 * and Chgtimer_Tick animates the dialog text with the shared m_iTimerCnt. The terminal-number
 * helpers turn device type names into key numbers through GetKeyNo, sending IX-SOFT and derived
 * models to a base model. g_MsgForm, g_MsgFormThread and g_EndFormFlag are shared across threads
 * without a lock in this code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Net;
using System.Net.NetworkInformation;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    /// <summary>
    /// サポートソフトで使用する標準モジュール
    /// </summary>
    public static partial class  SSCommon
    {
        #region メンバ変数
        /// <summary>操作端末の番号</summary>
        public static string g_TerminalNumber = string.Empty;
        /// <summary>ノード番号</summary>
        public static string g_NodeKey = string.Empty;
        /// <summary>exeパス</summary>
        public static string g_ApplicationPath = string.Empty;
        /// <summary> サポートツールで使用しているプロジェクトファイルパス(グローバル) </summary>
        public static string g_LoadSystemDirectry = string.Empty;
        /// <summary>ファイルフォーマットエンコーディング</summary>
        public static Encoding g_FileFormatEncoding = Encoding.UTF8;

        #region カレンダー範囲指定Formのパラメータ
        /// <summary>カレンダー日付</summary>
        public static DateTime g_dtCalendarDate = DateTime.Today;
        #endregion

        #region 再送信フラグ
        /// <summary>再送信フラグ(true:再送信指示）</summary>
        public static bool g_CheckClick = false;
        #endregion

        #region デフォルトフォント
        /// <summary>デフォルトフォント</summary>
        public static string g_DefaultFont = "Arial";
        #endregion

        #region 範囲検索時の区切り文字
        /// <summary> 範囲検索時の区切り文字 </summary>
        public static string g_ADD_RANGE = "-";
        #endregion

        #region 禁止文字
        /// <summary>
        /// 禁止文字;テキストがフォルダ名として解釈されてしまうと不正が発生する為
        /// /: ルートディレクトリ
        /// \: 親ディレクトリ
        /// :: ドライブ名
        /// *: 任意の文字
        /// ?: 任意の１文字
        /// ": パス指定名用
        /// <: パス指定名用
        /// >: パス指定名用
        /// |: パス指定名用
        /// </summary>
        public static char[] g_FraudStrings = new char[] { '/', '\\', ':', '*', '?', '"', '<', '>', '|'};
        #endregion

        #region シナリオ編集状態フラグ
        /// <summary> シナリオ編集状態フラグ(グローバル) </summary>
        private static bool m_EditFlag = false;
        #endregion

        #region ノード番号切り替え確認
        /// <summary>
        /// ノード番号切り替え確認
        /// </summary>
        private static bool m_ChangeNodeNoFlag = false;
        #endregion

        #region 端末数
        /// <summary> 端末数(グローバル) </summary>
        public static int g_TerminalCount = 0;
        #endregion

        #region コントロール更新後の値を取得する
        /// <summary>
        /// コントロール更新後の値を取得する
        /// true: 取得する
        /// false: 取得しない
        /// </summary>
        private static bool m_ControlUpdateValue = false;
        #endregion

        #region 設定キーの設定を行う/行わないを判別する
        /// <summary>
        /// 設定キーの設定を行う/行わないを判別する
        /// true: 行わない
        /// false: 行う
        /// </summary>
        private static bool m_SkipSettingKey = false;
        #endregion

        /// <summary>終了時に使用する</summary>
        public static bool g_EndFormFlag = false;

        /// <summary>ダイアログ表示中フラグ</summary>
        /// 表示後から閉じ終わるまでtrue
        public static bool g_Opening = false;

        #region 強制終了メッセージ閉じる時用の
        /// <summary>TCPメッセージ向け認証用データ</summary>
        // The per-station worker threads share it: every access locks this dictionary.
        private static Dictionary<string, string[]> m_TcpMsgIdPw = new Dictionary<string, string[]>();

        /// <summary>
        /// 未使用
        /// </summary>
        private static string m_WorkFormTitle = string.Empty;
        #endregion

        #region キャンセルフラグ
        /// <summary>処理キャンセルフラグ</summary>
        public static bool g_isProcessCancel = false;
        #endregion

        #region 圧縮ファイルのパス用グローバル変数定義
        /// <summary> MV端末データファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_Down = string.Empty;
        /// <summary> VALBETO DAデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_DA = string.Empty;
        /// <summary> VALBETO BAデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_BA = string.Empty;
        /// <summary> VALBETO MVデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_MV = string.Empty;
        /// <summary> VALBETO MV7データファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_MV7 = string.Empty;
        /// <summary> VALBETO SOFTデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_SOFT = string.Empty;
        /// <summary> VALBETO RSデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_RS = string.Empty;
        /// <summary> VALBETO WMAデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_WMA = string.Empty;
        /// <summary> VALBETO SPMICデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_SPMIC = string.Empty;
        /// <summary> VALBETO DVデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_DV = string.Empty;
        /// <summary> VALBETO SSデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_SS = string.Empty;
        /// <summary> VALBETO EAデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_EA = string.Empty;
        /// <summary> VALBETO DVMデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_DVM = string.Empty;
        /// <summary> VALBETO FAデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_FA = string.Empty;
        /// <summary> VALBETO SS_2Gデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_SS2G = string.Empty;
        /// <summary> VALBETO DBTデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_DBT = string.Empty;
        /// <summary> VALBETO BBTデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_BBT = string.Empty;
        /// <summary> VALBETO MV7Tデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_MV7T = string.Empty;
        /// <summary> VALBETO RSTデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_RST = string.Empty;
        /// <summary> VALBETO DVTデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_DVT = string.Empty;
        /// <summary> VALBETO SS_2GTデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_SS2GT = string.Empty;
        /// <summary> VALBETO EATデータファイル圧縮パス(グローバル) </summary>
        public static string g_TempSettingFilePath_EAT = string.Empty;
        #endregion

        #region 端末種別一覧のパス用グローバル変数定義
        /// <summary>リストヘッダーキャプチャ項目ファイルパス(グローバル)</summary>
        public static string g_FileHeaderCaptionList = string.Empty;
        /// <summary>リストヘッダースタイル項目ファイルパス(グローバル)</summary>
        public static string g_FileHeaderStyleList = string.Empty;
        /// <summary>オペレーションフォーム表示キャプチャ項目ファイルパス(グローバル)</summary>
        public static string g_FileDetailCaptionList = string.Empty;
        /// <summary>入力ダイアログキャプチャファイルパス(グローバル)</summary>
        public static string g_FileDialogCaptionList = string.Empty;
        /// <summary>ツリーメニュー定義ファイルパス(グローバル)</summary>
        public static string g_FileTreeMenu = string.Empty;
        /// <summary>メニューバー定義ファイルパス(グローバル)</summary>
        public static string g_FileMenuBar = string.Empty;
        /// <summary>コンボボックス項目制御用定義ファイルパス(グローバル)</summary>
        public static string g_FileComboItems = string.Empty;
        /// <summary>機器種別制御用定義ファイルパス(グローバル)</summary>
        public static string g_FileDeviceType = string.Empty;
        /// <summary>端末設定キャプチャ定義ファイルパス(グローバル)</summary>
        public static string g_FileConfigCaptionList = string.Empty;
        /// <summary>ヘルプデータリスト定義ファイルパス(グローバル)</summary>
        public static string g_FileHelpDataList = string.Empty;
        /// <summary>更新ボタン定義ファイルパス(グローバル)</summary>
        public static string g_ImageUpdateButton = string.Empty;
        /// <summary>入力ボタン定義ファイルパス(グローバル)</summary>
        public static string g_ImageEnterButton = string.Empty;
        /// <summary>参照ボタン定義ファイルパス(グローバル)</summary>
        public static string g_ImageReferButton = string.Empty;
        /// <summary>グループ選択ボタン定義ファイルパス(グローバル)</summary>
        public static string g_ImageGroupSelectButton = string.Empty;
        /// <summary>端末選択ボタン定義ファイルパス(グローバル)</summary>
        public static string g_ImageTermSelectButton = string.Empty;
        /// <summary>IX-SOFT共用エリアヘッダー定義ファイルパス(グローバル)</summary>
        public static string g_ImageSupportSoftHeader = string.Empty;
        /// <summary>削除ボタン定義ファイルパス(グローバル)</summary>
        public static string g_ImageDeleteButton = string.Empty;
        /// <summary>カメラ選択ボタン定義ファイルパス(グローバル)</summary>
        public static string g_ImageCamSelectButton = string.Empty;
        /// <summary>テストメール送信ボタン定義ファイルパス(グローバル)</summary>
        public static string g_ImageMailSendTestButton = string.Empty;
        #endregion

        #region 日付取得形式文字列格納用
        /// <summary>ローカル日付形式格納用</summary>
        public static System.Globalization.CultureInfo g_CultureInfo = null;
        /// <summary>日付表示形式切替用</summary>
        public static string g_DateDayFormat = string.Empty;
        /// <summary>月名日表示形式切替用</summary>
        public static string g_MonthDayFormat = string.Empty;
        #endregion

        #region プログラムデータ用保存パスグローバル変数定義
        /// <summary>プログラムデータ用保存パスグローバル変数定義</summary>
        public static string g_ProgramDataPath = string.Empty;
        #endregion

        #region 音色一覧コード変換辞書
        /// <summary>音色一覧コード変換辞書</summary>
        public static Dictionary<string, string> g_SoundNameJPN = new Dictionary<string, string>();
        #endregion

        #region スレッド関連グローバル変数の定義
        /// <summary>メッセージ表示フォーム</summary>
        public static System.Windows.Forms.Form g_MsgForm = null;
        /// <summary>メッセージ表示のスレッド</summary>
        public static Thread g_MsgFormThread = null;
        /// <summary>ダイアログ表示のタイマー</summary>
        public static System.Windows.Forms.Timer g_MsgcchgTimer = null;
        /// <summary>プログレスバータイマーのカウンター</summary>
        static int m_iTimerCnt = 0;
        /// <summary>スレッド数</summary>
        public static int m_ThreadCnt = 0;
        /// <summary>スレッドの状態</summary>
        public enum THREAD_STATUS { STOP = 0, RUN = 1, CLOSE_REQUEST = 2 }
        /// <summary>スレッドの状態</summary>
        static THREAD_STATUS m_iThreadStatus = THREAD_STATUS.STOP;
        /// <summary>ロック用オブジェクト(スレッド状態)</summary>
        static object m_lockThreadStatusObject = new object();
        #endregion

        #region 対象機器設定台数用オフセット値
        /// <summary>対象機器設定台数用オフセット値(行方向)</summary>
        public static int g_TerminalDispRowsOffset = 0;
        /// <summary>対象機器設定台数用オフセット値(列方向:IX-CON関連)</summary>
        public static int g_TerminalDispColsOffset = 0;
        /// <summary>対象機器設定台数用オフセット値(列方向:IX-SOFT関連)</summary>
        public static int g_TerminalDispCols2Offset = 0;
        #endregion

        /// <summary>次表示端末名</summary>
        public static string g_NextSelectName = string.Empty;

        /// <summary>次表示端末タグ</summary>
        public static string g_NextSelectTag = string.Empty;

        /// <summary>選択ボタン種別</summary>
        public enum SelectButton { Prev = 0, Next = 1, Disp = 2, Start = 3, End = 4 }

        /// <summary>列定義一覧</summary>
        /// 0: 予備1
        /// 1: IX-CON
        /// 2: IX-SOFT
        /// 3: 予備2
        public static List<string> g_ColNumberList = new List<string>();

        /// <summary>HELPフォームのポインタ</summary>
        public static Form frmHelp = null;

        /// <summary>SIF_共通キー項目一覧</summary>
        static List<string> g_SIFSameKeyNameList = new List<string>()
        {
            "FU_SIF_CALL_START",                            //ID:01020    //呼出し開始
            "FU_SIF_TALK_START",                            //ID:01020    //通話開始
            "FU_SIF_UNLOCK_OPERATION",                      //ID:01020    //解錠操作
            "FU_SIF_TALK_END",                              //ID:01020    //通話終了
            "FU_SIF_CONTACT_CHANGE",                        //ID:01020    //可聴接点変化
            "FU_SIF_DATALINK_ERROR",                        //ID:01020    //データリンクエラー
            "FU_SIF_PAGING_SEND_START",                     //ID:01020    //ページング放送開始
            "FU_SIF_PAGING_SEND_END",                       //ID:01020    //ページング放送終了
            "FU_SIF_TRANSFER_START",                        //ID:01020    //転送開始
            "FU_SIF_TRANSFER_END",                          //ID:01020    //転送終了
            "FU_SIF_PERIODIC_SEND",                         //ID:01020    //定時発報
            "FU_SIF_INITIALIZATION",                        //ID:01020    //初期化
            "FU_SIF_CALL_END",                              //ID:01020    //呼出し終了
            "FU_SIF_CALL_RECEIVE_START",                    //ID:02020    //呼出し受信開始
            "FU_SIF_CALL_RECEIVE_END",                      //ID:02020    //呼出し受信終了
            "FU_SIF_CALL_RECOVERY",                         //ID:02020    //呼出しリカバリー
            "FU_SIF_CALL_CHANGE",                           //ID:02020    //呼出し切替
            "FU_SIF_CALL_FAIL",                             //ID:02020    //呼出し失敗
            "FU_SIF_RECEIVE_TRANSFER",                      //ID:02020    //受信転送
            "FU_SIF_RESERVE_RECEIVE_START",                 //ID:03020    //予約受付開始
            "FU_SIF_RESERVE_RECEIVE_END",                   //ID:03020    //予約受付終了
            "FU_SIF_PAGING_RECEIVE_START",                  //ID:04020    //ページング受信開始
            "FU_SIF_PAGING_RECEIVE_END",                    //ID:04020    //ページング受信終了
            "FU_SIF_PAGING_FAIL",                           //ID:04020    //ページング失敗
            "FU_SIF_MONITORING_START",                      //ID:05020    //モニタリング開始
            "FU_SIF_MONITORING_END",                        //ID:05020    //モニタリング終了
            "FU_SIF_MONITORING_FAIL",                       //ID:05020    //モニタリング失敗
            "FU_SIF_MONITORING_RECEIVE_START",              //ID:06020    //モニタリング受信開始
            "FU_SIF_MONITORING_RECEIVE_END",                //ID:06020    //モニタリング受信終了
            "FU_SIF_REPLY_OPERATION",                       //ID:07020    //応答操作
            "FU_SIF_PRIVACY_START",                         //ID:07020    //プライバシー開始
            "FU_SIF_PRIVACY_END",                           //ID:07020    //プライバシー終了
            "FU_SIF_TENKEY_INPUT",                          //ID:07020    //テンキー入力
            "FU_SIF_REDUCTION_BTN_OPERATION",               //ID:07020    //減光ボタン操作
            "FU_SIF_REC_START",                             //ID:08020    //録音開始
            "FU_SIF_REC_END",                               //ID:08020    //録音終了
            "FU_SIF_REC_FULL",                              //ID:08020    //録音フル
            "FU_SIF_LINE_SUPERVISION_NORMAL",               //ID:09020    //回線監視正常
            "FU_SIF_LINE_SUPERVISION_ABNORMAL",             //ID:09020    //回線監視異常
            "FU_SIF_TROUBLE_SUPERVISION_NORMAL",            //ID:10020    //ゲート監視正常
            "FU_SIF_TROUBLE_SUPERVISION_ABNORMAL",          //ID:10020    //ゲート監視異常
            "FU_SIF_SD_ERROR",                              // SDエラー
            "FU_SIF_SIP_REGISTER_ERROR",                    // SIP登録エラー
            "FU_SIF_IPCAMERA_EVENT",                        // IPカメライベント
        };

        /// <summary>WAVEファイルヘッダー情報</summary>
        private struct WaveHeaderArgs
        {
            /// <summary>RIFFヘッダー</summary>
            public string RiffHeader;
            /// <summary>ファイルサイズ</summary>
            public int FileSize;
            /// <summary>WAVEヘッダー</summary>
            public string WaveHeader;
            /// <summary>フォーマットチャンク</summary>
            public string FormatChunk;
            /// <summary>フォーマットチャンクサイズ</summary>
            public int FormatChunkSize;
            /// <summary>フォーマットID</summary>
            public short FormatID;
            /// <summary>チャンネル数</summary>
            public short Channel;
            /// <summary>サンプリングレート</summary>
            public int SampleRate;
            /// <summary>1秒あたりのバイト数</summary>
            public int BytePerSec;
            /// <summary>ブロックサイズ</summary>
            public short BlockSize;
            /// <summary>1サンプルあたりのビット数</summary>
            public short BitPerSample;
            /// <summary>拡張フォーマットサイズ</summary>
            public short ExtraFormatSize;
            /// <summary>データチャンク</summary>
            public string DataChunk;
            /// <summary>データチャンクサイズ</summary>
            public int DataChunkSize;
            /// <summary>再生時間(秒)</summary>
            public int PlayTimeSec;
        }
        #endregion

        #region 近距離通信を制御する
        /// <summary>システム名称</summary>
        public static string g_SystemName = string.Empty;
        /// <summary>配信方法</summary>
        public static string g_TransMethod = string.Empty;
        /// <summary>拡張モード</summary>
        public static bool g_ExtMode = false;
        #endregion

        #region 端末機器数
        /// <summary>MV7           台数</summary>
        public static string g_MV7_Cnt = String.Empty;
        /// <summary>MV            台数</summary>
        public static string g_MV_Cnt = String.Empty;
        /// <summary>DV            台数</summary>
        public static string g_DV_Cnt = String.Empty;
        // MVシリーズ割当アップ対応 Start
        /// <summary>DVM           台数</summary>
        public static string g_DVM_Cnt = String.Empty;
        // MVシリーズ割当アップ対応 End
        /// <summary>EA            台数</summary>
        public static string g_EA_Cnt = String.Empty;
        /// <summary>DA            台数</summary>
        public static string g_DA_Cnt = String.Empty;
        /// <summary>SSA           台数</summary>
        public static string g_SSA_Cnt = String.Empty;
        /// <summary>SS_2G         台数</summary>
        public static string g_SS_2G_Cnt = String.Empty;
        // Valela、フラットフランジ対応 Start
        /// <summary>FA            台数</summary>
        public static string g_FA_Cnt = String.Empty;
        // Valela、フラットフランジ対応 End
        /// <summary>SPMIC         台数</summary>
        public static string g_SPMIC_Cnt = String.Empty;
        /// <summary>BA            台数</summary>
        public static string g_BA_Cnt = String.Empty;
        /// <summary>RS            台数</summary>
        public static string g_RS_Cnt = String.Empty;
        /// <summary>MA            台数</summary>
        public static string g_MA_Cnt = String.Empty;
        /// <summary>IX-SOFT       台数</summary>
        public static string g_SOFT_Cnt = String.Empty;
        /// <summary>DBT           台数</summary>
        public static string g_DBT_Cnt = String.Empty;
        /// <summary>BBT           台数</summary>
        public static string g_BBT_Cnt = String.Empty;
        /// <summary>MV7T          台数</summary>
        public static string g_MV7T_Cnt = String.Empty;
        /// <summary>RST           台数</summary>
        public static string g_RST_Cnt = String.Empty;
        /// <summary>DVT           台数</summary>
        public static string g_DVT_Cnt = String.Empty;
        /// <summary>SS_2GT        台数</summary>
        public static string g_SS_2GT_Cnt = String.Empty;
        /// <summary>EAT           台数</summary>
        public static string g_EAT_Cnt = String.Empty;
        #endregion

        /// <summary> ntpサーバ </summary>
        public static string g_DefNtpServerP = "ntp.jst.mfeed.ad.jp";
        /// <summary>
        /// Static lock object; like the two below, it serializes work only among callers that lock
        /// on this same instance.
        /// </summary>
        static object m_lockWriteTerminalList = new object();
        /// <summary>書込みデータ作成操作は同時に行わない</summary>
        static object m_lockMakeWriteData = new object();
        /// <summary>WriteLogを同時に実行しない</summary>
        static object m_lockWriteLog = new object();
        #region メソッド
        #region スレッド
        /// <summary>
        /// ダイアログの終了処理
        /// </summary>
        /// <param name="m_Thread">スレッド</param>
        public static void ThreadDialogEnd(Thread m_Thread)
        {
            // The three catch branches differ: OutOfMemoryException is logged, shown as the busy
            // warning and rethrown; ThreadStateException is logged and swallowed; any other
            // exception is logged and rethrown. The finally block runs in every case.
            try
            {
                // With no dialog open the try body does nothing, yet the finally block still sets
                // g_EndFormFlag to true and g_MsgForm to null, so calling this with nothing to
                // close is harmless and still resets the flags.
                if (g_MsgForm != null)
                {
                    if (m_Thread != null)
                    {
                        // Only a running message thread is touched. Marking it as background means
                        // it no longer keeps the process alive at exit. Setting IsBackground on a
                        // dead thread throws ThreadStateException; the IsAlive test avoids that,
                        // and the catch below absorbs it if the thread ends in between.
                        if (m_Thread.IsAlive == true)
                        {
                            //メッセージ表示スレッドをバックグラウンドにします。
                            m_Thread.IsBackground = true;
                            m_Thread = null;
                        }
                        // Clearing the parameter changes only this method's local copy; the
                        // caller's reference, such as g_MsgFormThread, still points at the thread.
                        m_Thread = null;
                    }

                    // One 100 ms pause comes before g_EndFormFlag is raised and MsgDialogEnd is
                    // called, and a second comes after. Both block the calling thread, so closing
                    // an open dialog costs at least 200 ms.
                    Thread.Sleep(100);
                    // Lets the close through fResult_FormClosing: on Mono only a closed (not hidden)
                    // modal dialog re-enables the forms its ShowDialog disabled.
                    g_EndFormFlag = true;
                    // Reached only when g_MsgForm is non-null. It runs on whichever thread called
                    // ThreadDialogEnd; the create methods route that call through Invoke when
                    // g_MsgForm belongs to another thread.
                    MsgDialogEnd();
                    Thread.Sleep(100);
                }
            }
            catch (OutOfMemoryException oex)
            {
                // The method name comes from reflection. The bare throw rethrows the same
                // exception with its original stack trace.
                WriteLog("OutOfMemoryException::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + oex);
                MessageWarning(MessageCommon.MsgWarSystemIsBusy);
                throw;
            }
            catch (ThreadStateException te)
            {
                // A ThreadStateException is treated as non-fatal: it is logged with the NoThrow
                // marker, and the method returns normally after the finally block.
                m_Thread = null;
                WriteLog("ThreadStateException::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::NoThrow::" + te);
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            finally
            {
                // These assignments run on success and on every exception path. After any call,
                // g_MsgForm is null and g_EndFormFlag is true, and the next dialog starts from
                // that cleared state.
                g_EndFormFlag = true;
                m_Thread = null;
                g_MsgForm = null;
            }
        }

        /// <summary>
        /// ダイアログ終了処理用デリゲート
        /// </summary>
        /// <param name="m_Thread">スレッド</param>
        public delegate void ThreadDialogEndDelegate(Thread m_Thread);

        /// <summary>
        /// ダイアログ表示用デリゲート
        /// </summary>
        /// <param name="strChgMsg">表示メッセージ</param>
        public delegate void ShowDialogDelegate(string strChgMsg);

        /// <summary>
        /// スレッドの初期化
        /// </summary>
        /// <param name="objMsg">オブジェクト</param>
        public static void CreateMessageThread(params Object[] objMsg)
        {
            // The null check catches only an explicit null. params turns a call with no arguments
            // into an empty array, which passes this check. The expected layout is objMsg[0] the
            // owner Form, and [1] and [2] strings, which the Mono branch passes to
            // CreateShowDialog.
            try
            {
                if (objMsg == null)
                {
                    WriteLog("Debug::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::objMsg = null");
                    return;
                }

                // An open dialog is closed before a new one is made, because g_MsgForm and
                // g_MsgFormThread can track only one dialog at a time.
                if (g_MsgForm != null)
                {
                    // When g_MsgForm was created on another thread, ThreadDialogEnd is called
                    // through Invoke on the owner form objMsg[0]. It runs on that form's thread,
                    // and this caller blocks until it returns. g_EndFormFlag is raised before the
                    // call is queued.
                    if (g_MsgForm.InvokeRequired)
                    {
                        Form frm = (Form)objMsg[0];
                        g_EndFormFlag = true;
                        frm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), g_MsgFormThread);
                    }
                    else
                    {
                        // On the dialog's own thread the close runs directly, with no marshalling.
                        ThreadDialogEnd(g_MsgFormThread);
                    }
                }

                // Mono's X11 driver is not safe with a second thread pumping events (the main
                // thread's scroll waits for an event that thread takes), so there the dialog is
                // shown on the calling thread.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    // No worker thread exists on this path, so g_MsgFormThread is cleared. A later
                    // ThreadDialogEnd then skips the thread handling and closes only g_MsgForm.
                    g_MsgFormThread = null;
                    g_MsgForm = CreateShowDialog((Form)objMsg[0], (string)objMsg[1], (string)objMsg[2]);
                    // Show is modeless, so control returns to the caller at once. Refresh paints
                    // the dialog now instead of at the next message-loop pass, which matters
                    // because the calling thread goes straight back to work.
                    g_MsgForm.Show();
                    g_MsgForm.Refresh();
                    return;
                }

                // The whole objMsg array is passed unchanged as the start argument of
                // MsgFormThread.
                g_MsgFormThread = new Thread(new ParameterizedThreadStart(MsgFormThread));
                g_MsgFormThread.Start(objMsg);

                // Thread.Start returns without waiting for the new thread to build its form. The
                // caller then blocks for 100 ms before going on.
                Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller gets no exception if the dialog
                // fails to appear. CreateMessageCntThread rethrows instead.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
        }

        /// <summary>
        /// スレッドの初期化
        /// </summary>
        /// <param name="objMsg">オブジェクト</param>
        public static void CreateMessageCntThread(Object[] objMsg)
        {
            // Takes a plain array, not params. objMsg[0] is the owner Form, and [1] to [3] are
            // strings that the Mono branch passes to CreateCountDialog.
            try
            {
                if (objMsg == null)
                {
                    WriteLog("Debug::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::objMsg = null");
                    return;
                }

                // The close step before showing matches CreateMessageThread, including raising
                // g_EndFormFlag before the Invoke.
                if (g_MsgForm != null)
                {
                    if (g_MsgForm.InvokeRequired)
                    {
                        Form frm = (Form)objMsg[0];
                        g_EndFormFlag = true;
                        frm.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), g_MsgFormThread);
                    }
                    else
                    {
                        ThreadDialogEnd(g_MsgFormThread);
                    }
                }

                // On Mono the dialog is shown on the calling thread, as in CreateMessageThread.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    g_MsgFormThread = null;
                    // The count dialog reads one more string than the message dialog. With fewer
                    // than four elements, objMsg[3] throws IndexOutOfRangeException, which the
                    // catch below rethrows.
                    g_MsgForm = CreateCountDialog((Form)objMsg[0], (string)objMsg[1], (string)objMsg[2], (string)objMsg[3]);
                    g_MsgForm.Show();
                    g_MsgForm.Refresh();
                    return;
                }

                // Elsewhere, MsgFormCntThread runs on a new thread and receives the array
                // unchanged.
                g_MsgFormThread = new Thread(new ParameterizedThreadStart(MsgFormCntThread));
                g_MsgFormThread.Start(objMsg);

                Thread.Sleep(100);
            }
            catch (Exception)
            {
                // Unlike CreateMessageThread, failures are not logged here. The bare throw passes
                // them to the caller with the original stack trace.
                throw;
            }
        }

        #region スレッド停止までの時間
        /*************************************************
        * メソッド：Chgtimer_Tick                         *
        * 機能　　：処理中ダイアログをリフレッシュする。  *
        * 引数　　：sender,e                              *
        * 返り値　：なし                                  *
        *************************************************/
        private static void Chgtimer_Tick(System.Object sender, EventArgs e)
        {
            // The timer's Tag must hold the base message. A non-string Tag throws
            // InvalidCastException, which is logged below. A null Tag casts to null, and the
            // concatenation then shows only the dots.
            try
            {
                string str = (string)((System.Windows.Forms.Timer)sender).Tag;
                string assembly = string.Empty;

                //ダイアログの右側が切れないように調整
                switch (m_iTimerCnt % 4)
                {
                    // Each suffix is three characters, so the text width stays constant while the
                    // dots move. Example: base text "Saving" with m_iTimerCnt at 5 gives 5 % 4 = 1
                    // and shows "Saving. .".
                    case 0:
                        assembly = " ..";
                        break;
                    case 1:
                        assembly = ". .";
                        break;
                    case 2:
                        assembly = ".. ";
                        break;
                    case 3:
                        assembly = "...";
                        break;
                    // Reached only when m_iTimerCnt has wrapped past int.MaxValue to a negative
                    // value in an unchecked context and the remainder is -1, -2 or -3. The suffix
                    // is then empty.
                    default:
                        assembly = "";
                        break;
                }

                // ShowFormChgTimer receives the full composed text on every tick.
                ShowFormChgTimer(str + assembly);

                // The counter advances only after ShowFormChgTimer returns. A tick that throws
                // before this line leaves the count unchanged, and the next tick repeats the same
                // suffix.
                m_iTimerCnt++;
            }
            catch (Exception ex)
            {
                // Logging here keeps any exception from leaving the Tick handler.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
        }
        #endregion スレッド停止までの時間

        #region DialogDelegate
        /// <summary>
        /// カウント更新用Delegate
        /// ファイル書込処理、ファイル送信等の処理でユーザーの
        /// クリック処理が遅い時に使用する為、未使用
        /// </summary>
        /// <param name="strRate">更新カウント</param>
        public delegate void CountDialogDelegate(string strRate);
        #endregion

        #endregion スレッド

        #region 機器チェック
        /// <summary>
        /// MVシリーズ台数(最大96台-ノード番号+1)算出
        /// </summary>
        public static int AllPagingTermCnt()
        {
            // Counts the entries of MainDataList.TerminalBaseList whose BI_DEVICE_TYPE value
            // differs from the string GetKeyNo returns for "IXW-MA", then subtracts one. Example:
            // 12 entries with 2 matching give 10, returned as 9. An empty list returns -1.
            int iCnt = 0;

            try
            {
                string strName = string.Empty;

                //ノード番号取得
                string strNodeNo = GetKeyNo("IXW-MA");

                //端末数分
                foreach (string key in MainDataList.TerminalBaseList.Keys)
                {
                    //機種名称取得
                    strName = TBDataListRead(MainDataList.TerminalBaseList[key],
                                                "BI_DEVICE_TYPE");

                    //MA以外であれば
                    if (strNodeNo.Equals(strName) == false)
                    {
                        //ページング台数加算
                        iCnt++;
                    }
                }

                //平常時はノードがいるためページング台数を１減らす
                iCnt--;
            }
            catch (Exception)
            {
                // The bare rethrow hands any failure to the caller. That includes a
                // NullReferenceException from Equals if GetKeyNo returns null.
                throw;
            }

            return iCnt;
        }

        /// <summary>
        /// IPアドレスの書式をチェックする
        /// </summary>
        /// <param name="ipaddr">IPアドレス</param>
        /// <returns>true：問題ない, falase：問題あり</returns>
        public static bool Ipv4FormatCheck(string ipaddr)
        {
            // Only text that IPAddress.TryParse accepts as an IPv4 address passes. IPv6 text such
            // as "::1", an empty string and null all return false.
            System.Net.IPAddress ip;

            if (System.Net.IPAddress.TryParse(ipaddr, out ip) == false)
            {
                return false;
            }

            // Every address family other than InterNetwork is rejected, so the two remaining
            // branches give the same result.
            if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
            {
                return true;
            }
            else if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
            {
                return false;
            }
            else
            {
                return false;
            }
        }

        #region 送信端末番号を選択する（通話先データ保存用）

        /// <summary>
        /// 送信可能端末番号を取得する
        /// Evolution⇒ValelaはDKey.MV7で保存
        /// </summary>
        /// <param name="strTermTypeName">端末機器</param>
        public static string UpdateContactTerminalNo(string strTermTypeName)
        {
            // Returns a key number for the device type, using another model's number where the
            // device is stored under it. For example, "IX-SOFT" yields GetKeyNo("IX-MV7").
            string strTerminalNo = string.Empty;

            //IX-SOFTの場合
            if (strTermTypeName == "IX-SOFT")
            {
                //MV7の番号を使用する
                strTerminalNo = GetKeyNo("IX-MV7");
            }
            else
            {
                //型番-型番エリア
                if (Device.CompatibleDevice.ContainsKey(strTermTypeName) == true)
                {
                    // A name found in Device.CompatibleDevice is swapped for its mapped name
                    // before the lookup. The IX-SOFT test comes first, so IX-SOFT never reaches
                    // this table.
                    strTerminalNo = GetKeyNo(Device.CompatibleDevice[strTermTypeName]);
                }
                else
                {
                    // Names in neither case are passed to GetKeyNo as given, unknown ones
                    // included.
                    strTerminalNo = GetKeyNo(strTermTypeName);
                }
            }

            return strTerminalNo;
        }

        #endregion

        #region 送信端末番号を選択する（宛先データ保存用）

        /// <summary>
        /// 送信可能端末番号を取得する
        /// Evolution⇒ValelaはDKey.MV7で保存
        /// </summary>
        /// <param name="strTempKeyName">端末機器</param>
        /// <param name="strKeyName">中継先機器</param>
        public static string UpdateAdressTerminalNo(string strTempKeyName, string strKeyName)
        {
            // The order of the tests decides the result. A compatible-device mapping wins even
            // when the relay target is IX-SOFT, so the switch below sees only names absent from
            // Device.CompatibleDevice.
            string strTerminalNo = string.Empty;

            //型番-型番エリア
            if (Device.CompatibleDevice.ContainsKey(strTempKeyName) == true)
            {
                strTerminalNo = GetKeyNo(Device.CompatibleDevice[strTempKeyName]);
            }
            else if (strKeyName != "IX-SOFT"
                  && strTempKeyName == "IX-SOFT")
            {
                //中継先がSOFT以外で端末がSOFTの場合は
                //MV7の番号を使用する
                strTerminalNo = GetKeyNo("IX-MV7");
            }
            else if (strKeyName == "IX-SOFT")
            {
                // With IX-SOFT as the relay target, each listed derived model uses its base
                // model's number. For example, ("IX-DBT", "IX-SOFT") returns GetKeyNo("IX-DA").
                // When both arguments are "IX-SOFT" and no mapping caught it earlier, the default
                // case looks up "IX-SOFT" itself.
                switch (strTempKeyName)
                {
                    //DVM、EATはEAの番号を使用する
                    case "IX-DVM":
                    case "IX-EAT":
                        strTerminalNo = GetKeyNo("IX-EA");
                        break;
                    //DBTはDAの番号を使用する
                    case "IX-DBT":
                        strTerminalNo = GetKeyNo("IX-DA");
                        break;
                    //BBTはBAの番号を使用する
                    case "IX-BBT":
                        strTerminalNo = GetKeyNo("IX-BA");
                        break;
                    //MV7TはMV7の番号を使用する
                    case "IX-MV7T":
                        strTerminalNo = GetKeyNo("IX-MV7");
                        break;
                    case "IX-RST":
                        strTerminalNo = GetKeyNo("IX-RS");
                        break;
                    case "IX-DVT":
                        strTerminalNo = GetKeyNo("IX-DV");
                        break;
                    case "IX-SS-2GT":
                        strTerminalNo = GetKeyNo("IX-SS-2G");
                        break;
                    default:
                        strTerminalNo = GetKeyNo(strTempKeyName);
                        break;
                }
            }
            else
            {
                // This covers a relay target other than IX-SOFT with a device that is neither
                // mapped nor IX-SOFT; the device's own number is used.
                strTerminalNo =  GetKeyNo(strTempKeyName);
            }

            return strTerminalNo;
        }

        #endregion

        #region 接点情報の設定

        /// <summary>
        /// IP端末一覧に指定端末を追加する
        /// </summary>
        /// <param name="bRestore">書き戻し可能であればtrue</param>
        /// <param name="strTerm">端末番号</param>
        private static void setIpTerminalList(bool bRestore, string strTerm)
        {
            //書き戻し可能かつ指定端末が未設定であれば
            if (bRestore == true
             && MainDataList.TerminalBaseList.ContainsKey(strTerm) == false
             && MainDataList.IPTerminalList.ContainsKey(strTerm) == false)
            {
                // Reached only when bRestore is true and strTerm is a key in neither
                // TerminalBaseList nor IPTerminalList. The new entry holds just the
                // SI_IP_TERMINAL_NO item, set to strTerm.
                TerminalBaseDataList tbd = new TerminalBaseDataList();

                //自IPであることを識別する
                TBDataAdd(ref tbd, "SI_IP_TERMINAL_NO", strTerm);

                // The ContainsKey test above keeps this Add from meeting a duplicate key within
                // one call. A false bRestore, or an entry already in either list, leaves both
                // lists untouched.
                MainDataList.IPTerminalList.Add(strTerm, tbd);
            }
        }

#endregion 接点情報の設定
        #endregion 機器チェック
    }
    #endregion メソッド
}
