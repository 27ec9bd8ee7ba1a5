using SupportTool.Commons;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;

namespace SupportTool.ConfigFiles
{
    #region 入力文字種データ 

    //! 入力文字種
    public class InputStyleList
    {
        /// <summary>
        /// All four limits start at -1, a value no length or count can take, and keep it until
        /// something assigns them.
        /// </summary>
        private int m_MaxInput  = -1; //!< 入力最大値
        private int m_MinInput  = -1; //!< 入力最小値
        private int m_MaxLength = -1; //!< 最大文字列長
        private int m_MinLength = -1; //!< 最小文字列長
        private string m_DataType = string.Empty; //!< データ型
        private bool m_Required; //!< 必須チェック
        private int m_CopyKind; //! コピーグループID
        /// <summary>
        /// Unlike the numeric fields this flag is a string, so its starting "-1" has to be compared
        /// as text.
        /// </summary>
        private string m_ItemFlag = "-1"; //!< 項目チェックフラグ
        private bool m_Consistency; //! 整合性チェックフラグ
        private bool m_Duplicate; //! 重複チェックフラグ

        //! キー名とデータ型の対応辞書
        public Dictionary<string, string> DataTypeList = new Dictionary<string, string>();

        #region プロパティ
        public int MaxInput
        {
            get { return m_MaxInput; }
            set { m_MaxInput = value; }
        }
        public int MinInput
        {
            get { return m_MinInput; }
            set { m_MinInput = value; }
        }
        public int MaxLength
        {
            get { return m_MaxLength; }
            set { m_MaxLength = value; }
        }
        public int MinLength
        {
            get { return m_MinLength; }
            set { m_MinLength = value; }
        }
        public string DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; }
        }
        public bool InputRequired
        {
            get { return m_Required; }
            set { m_Required = value; }
        }
        public int CopyKind
        {
            get { return m_CopyKind; }
            set { m_CopyKind = value; }
        }
        public string ItemFlag
        {
            get { return m_ItemFlag; }
            set { m_ItemFlag = value; }
        }

        //! 整合性チェックフラグ
        public bool Consistency
        {
            get { return m_Consistency; }
            set { m_Consistency = value; }
        }

        //! 重複チェックフラグ
        public bool Duplicate
        {
            get { return m_Duplicate; }
            set { m_Duplicate = value; }
        }
        #endregion

        /// <summary>
        /// Every instance builds the full pattern table, so each entry in MainDataList.InputStyle
        /// holds its own copy. Keys must be unique, because Dictionary.Add throws ArgumentException
        /// on a repeated key.
        /// </summary>
        public InputStyleList()
        {
            // Replaces the dictionary from the field initializer, so the table is always empty
            // before the Add calls below.
            this.DataTypeList = new Dictionary<string, string>();
            // ｦ-ﾟ is the half-width katakana block; space and the listed symbols are also allowed.
            this.DataTypeList.Add("LettersAndKana", "^[0-9A-Za-zｦ-ﾟ \"+!$%&()./:;?@_-]+$");
            this.DataTypeList.Add("LettersAndNumbers", "^[0-9A-Za-z]+$");
            // The ranges !-/, :-@, [-` and {-~ together cover the printable ASCII symbols, and ¥
            // is added on its own.
            this.DataTypeList.Add("LettersAndSymbols", "^[a-zA-Z0-9!-/:-@¥[-`{-~]+$");
            //文字は入力の方法で切り分ける
            this.DataTypeList.Add("StringText", "");
            // An empty pattern matches any text, so the StringText types are told apart only by
            // how the value is entered.
            this.DataTypeList.Add("StringTextFile", "");//Fileも
            this.DataTypeList.Add("StringTextAll", "");//半角スペース含めすべてのキーボードから入力出来る指定がない場合はこちら
            //DirでStringと分ける
            this.DataTypeList.Add("Dir", "[:\\/\\\"]");

            // Dir, above, is the only pattern without ^ and $. It matches when ':', '/' or '"'
            // appears anywhere, so for Dir a match means the text holds one of them, the reverse
            // of the other entries. NodeNo, Numeric and UInt share one pattern but are separate
            // keys, so changing one leaves the others unchanged.
            this.DataTypeList.Add("NodeNo", "^[0-9]+$");
            this.DataTypeList.Add("Numeric", "^[0-9]+$");
            this.DataTypeList.Add("Bit", "^[0-1]+$");
            this.DataTypeList.Add("BinaryNumber", "^[0-1]+$");
            this.DataTypeList.Add("UInt", "^[0-9]+$");
            // These patterns check characters, not layout: '-' may appear anywhere, so "5-" passes
            // Int, and "1..2" passes IPv4 and Decimal.
            this.DataTypeList.Add("Int", "^[0-9\\-]+$");
            this.DataTypeList.Add("IPv4", "^[0-9.]+$");
            this.DataTypeList.Add("IPv6", "^[0-9A-Fa-f:]+$");
            this.DataTypeList.Add("IPv6Server", "^[0-9A-Fa-f.:]+$");
            this.DataTypeList.Add("IPv6Multi", "^[0-9A-Fa-f:]+$");
            this.DataTypeList.Add("HostIPv4", "^[0-9A-Za-z.-]+$");
            this.DataTypeList.Add("HostSymIPv4", "^[0-9A-Za-z\"!#\\$%&\\*\\.\\/\\?\\^_`\\{\\|\\}~\\+\\-=]+$");
            this.DataTypeList.Add("HostIPv6Server", "^[0-9A-Za-z.:-]+$");
            this.DataTypeList.Add("HostIPv6Client", "^[0-9A-Za-z.:-]+$");
            // Same as HostSymIPv4 plus ':'.
            this.DataTypeList.Add("HostSymIPv6Server", "^[0-9A-Za-z:\"!#\\$%&\\*\\.\\/\\?\\^_`\\{\\|\\}~\\+\\-=]+$");

            this.DataTypeList.Add("Host", "^[0-9A-Za-z.-]+$");
            // Only uppercase A-F and lowercase x are allowed, so "0x1F" passes and "0x1f" does
            // not.
            this.DataTypeList.Add("HEXA", "^[0-9A-Fx]+$");
            this.DataTypeList.Add("Decimal", "^[0-9.]+$");
            this.DataTypeList.Add("Letters1", "^[a-zA-Z0-9\"!#$%&()*,./:;?@\\[\\]^_`{|}~+<=>-]+$");
            this.DataTypeList.Add("Mac", "^[0-9A-Fa-f:]+$");

            this.DataTypeList.Add("SmtpServerIX", "^[a-zA-Z0-9\"!$%&*./?^_`{|}~+=-]+$");
            this.DataTypeList.Add("Letters", "^[A-Za-z]+$");
            // Identical to Letters1 except for the space after '#'.
            this.DataTypeList.Add("LettersAndSymbols2", "^[a-zA-Z0-9\"!# $%&()*,./:;?@\\[\\]^_`{|}~+<=>-]+$");
            // Differs from SmtpServerIX only by allowing ':' and '#'.
            this.DataTypeList.Add("SmtpServer", "^[0-9A-Za-z:\"!#\\$%&\\*\\.\\/\\?\\^_`\\{\\|\\}~\\+\\-=]+$");
            // Inside the brackets, (\x20) adds literal '(', ')' and a space; it does not form a
            // group.
            this.DataTypeList.Add("UserAgent", "^[a-zA-Z0-9(\\x20)\"!#$%&()*,./:;?@\\[\\]^_`{|}~+<=>-]+$");
            // The UserAgent set plus apostrophe and backslash.
            this.DataTypeList.Add("SipNwCameraIDPass", "^[a-zA-Z0-9(\\x20)\"!#$%&()*,./:;?@\\[\\]^_`{|}~+<=>\\-\\'\\\\]+$");
            this.DataTypeList.Add("StringTextUploadFile", "");

        }
    }
    #endregion

    #region カレンダー表示制御データ
    /// <summary>
    /// Stored in MainDataList.HeaderCaptions. Every field starts empty, not null.
    /// </summary>
    public class ListHeaderData
    {
        private string m_StrCode1 = ""; //!< コード1
        private string m_StrCode2 = ""; //!< コード2
        private string m_StrCode3 = ""; //!< コード3
        private string m_StrCode4 = ""; //!< コード4
        private string m_StrCode5 = ""; //!< コード5
        private string m_StrKeyName = ""; //!< カレンダー識別キー名

        public string Code1
        {
            get { return m_StrCode1; }
            set { m_StrCode1 = value; }
        }
        public string Code2
        {
            get { return m_StrCode2; }
            set { m_StrCode2 = value; }
        }
        public string Code3
        {
            get { return m_StrCode3; }
            set { m_StrCode3 = value; }
        }
        public string Code4
        {
            get { return m_StrCode4; }
            set { m_StrCode4 = value; }
        }
        public string Code5
        {
            get { return m_StrCode5; }
            set { m_StrCode5 = value; }
        }
        public string KeyName
        {
            get { return m_StrKeyName; }
            set { m_StrKeyName = value; }
        }
    }
    #endregion

    #region リストヘッダスタイルデータ
    /*! リストヘッダスタイルデータ
     * 01-18 リストヘッダ、列のスタイル、情報を定義する
     */
    public class ListHeaderStyle
    {
        private string m_StrKeyName         = SSConst.DEFAULT_KEYNAME; //!< リストの識別キー
        private int m_IntWidth              = 100;   //!< 列，ヘッダの横幅
        private Color m_BackColor           = SSConst.DEFAULT_BACKCOLOR; //!< 背景色
        private bool m_BlnVisible; //!< 表示・非表示フラグ(true:表示、false:非表示。初期値は非表示)
        private bool m_BlnEdit      = true; //!< 編集可/不可フラグ(true:編集可、false:編集不可。初期値は編集可)
        private bool m_BlnIndispensable; //!< 必須入力フラグ
        private string m_SetControl = SSConst.DEFAULT_SETCONTROL; //!< 入力方法

        #region プロパティ
        public string KeyName
        {
            get { return m_StrKeyName; }
            set { m_StrKeyName = value; }
        }
        public int Width
        {
            get { return m_IntWidth; }
            set { m_IntWidth = value; }
        }
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }
        public bool Visible
        {
            get { return m_BlnVisible; }
            set { m_BlnVisible = value; }
        }
        public bool Edit
        {
            get { return m_BlnEdit; }
            set { m_BlnEdit = value; }
        }

        //! 必須入力フラグ
        public bool Indispensable
        {
            get { return m_BlnIndispensable; }
            set { m_BlnIndispensable = value; }
        }

        //! 入力方法
        public string SetControl
        {
            get { return m_SetControl; }
            set { m_SetControl = value; }
        }
        #endregion
    }
    #endregion

    #region 参考文献データ
    /*! 参考文献データ定義クラス
    */
    public class ListHelpData
    {
        /// <summary>
        /// This stays null until CreateHelpData first runs. After that it is never null, even when
        /// the file is missing.
        /// </summary>
        public static Dictionary<string, ListHelpData> HelpDataList;

        private string m_StrNodeName    = ""; //!< ノード名
        private string m_StrDescription = ""; //!< 説明
        private string m_StrValue       = ""; //!< 値
        private string m_StrInitial     = ""; //!< 初期値
        private string m_StrRemark      = ""; //!< 備考

        #region プロパティ
        public string NodeName
        {
            get { return m_StrNodeName; }
            set { m_StrNodeName = value; }
        }
        public string Description
        {
            get { return m_StrDescription; }
            set { m_StrDescription = value; }
        }
        public string Value
        {
            get { return m_StrValue; }
            set { m_StrValue = value; }
        }
        public string Initial
        {
            get { return m_StrInitial; }
            set { m_StrInitial = value; }
        }
        public string Remark
        {
            get { return m_StrRemark; }
            set { m_StrRemark = value; }
        }
        #endregion

        /*! ListHelpDataを作成する
         *  - Config フォルダのヘルプデータファイルを読み込む
         * @retval 0以上 読み込んだ件数
         * @retval -1 ファイルなし
         */
        public static int CreateHelpData()
        {
            int iRet = -1;

            try
            {
                SSCommon.WriteLog("Response::ListHelpData::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");
                // No separator is added after "\\Config", so g_FileHelpDataList must start with
                // one for the file to sit inside that folder.
                string xmlFilePath = SSCommon.g_ApplicationPath + "\\Config" + SSCommon.g_FileHelpDataList;

                // Clearing in place keeps any reference held elsewhere pointing at the refilled
                // dictionary.
                if (HelpDataList != null)
                {
                    HelpDataList.Clear();
                }
                else
                {
                    HelpDataList = new Dictionary<string, ListHelpData>();
                }

                // ファイルが存在するかチェック。
                if (!System.IO.File.Exists(xmlFilePath))
                {
                    SSCommon.WriteLog("Error::ListHelpData::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::xmlFilePath=[" +xmlFilePath+ "] Nothing");
                    // The list is left empty at this point, and -1 tells the caller the file was
                    // absent rather than merely empty.
                    return iRet;
                }

                using (System.IO.FileStream fs = new System.IO.FileStream(xmlFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (XmlTextReader xtr = new XmlTextReader(fs))
                    {
                        // This is declared outside the loop and never reset. An element without
                        // KEYNAME reuses the previous key, and the Add then throws on the
                        // duplicate.
                        string strKeyName = string.Empty;

                        // From here the result counts only successful Adds, so 0 means the file
                        // exists but yields no entries.
                        iRet = 0;

                        while (xtr.Read())
                        {
                            // Skips whitespace, comments and declarations so the checks below see
                            // the next element or text node.
                            xtr.MoveToContent();

                            ListHelpData tmpHelpData = new ListHelpData();
                            // Only attributed elements other than "Style" become entries, and the
                            // root counts too if it has attributes. End tags never qualify because
                            // their NodeType is EndElement.
                            if (xtr.LocalName != "Style" &&
                                xtr.NodeType == XmlNodeType.Element && xtr.HasAttributes)
                            {
                                for (int iCnt = 0; iCnt < xtr.AttributeCount; iCnt++)
                                {
                                    xtr.MoveToAttribute(iCnt);
                                    switch (xtr.Name)
                                    {
                                        case "KEYNAME":
                                            strKeyName = xtr.Value;
                                            break;
                                        case "NODE_NAME":
                                            tmpHelpData.NodeName = xtr.Value;
                                            break;
                                        case "DESCRIPTION":
                                            tmpHelpData.Description = xtr.Value;
                                            break;
                                        case "VALUE":
                                            tmpHelpData.Value = xtr.Value;
                                            break;
                                        case "INITIAL":
                                            tmpHelpData.Initial = xtr.Value;
                                            break;
                                        case "REMARK":
                                            tmpHelpData.Remark = xtr.Value;
                                            break;
                                        case "MAX":
                                            SSCommon.TryParseInt32(xtr.Value);
                                            break;
                                        default:
                                            // An unknown attribute is only logged; the element is
                                            // still added.
                                            SSCommon.WriteLog("Error::ListHelpData::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::xtr.Name=[" + xtr.Name + "] Nothing");
                                            break;
                                    }
                                }

                                // ListHelpData.HelpDataListに参考文献を挿入
                                HelpDataList.Add(strKeyName, tmpHelpData);
                                iRet++;
                            }
                        }
                    }
                }
                SSCommon.WriteLog("Response::ListHelpData::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // Entries added before the failure stay in HelpDataList, and the exception still
                // reaches the caller.
                SSCommon.MessageError("ListHelpData", System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            // 読み込んだ件数を返します
            return iRet;
        }
    }
    #endregion

    #region グループ装置管理データ
    /*! ファイル読込情報格納クラス
     */
    public static class MainDataList
    {
        //! ツールを管理する情報
        public static SupportSoftData SupportData = new SupportSoftData();

        //! システムを管理する情報
        public static SystemSettingData SystemData = new SystemSettingData();

        //! 選択端末ファイル
        public static List<string> TerminalFileList = new List<string>();

        //! グループ装置管理情報、端末情報設定、拡張部基本情報設定で扱う
        public static TerminalDataList TerminalList = new TerminalDataList();

        //! ネットワーク端末管理, モジュール管理で扱う
        public static SortedDictionary<string, TerminalBaseDataList> TerminalBaseList = new SortedDictionary<string, TerminalBaseDataList>();

        //! テーブル番号の変更管理
        public static Dictionary<string, string> TermNoList = new Dictionary<string, string>();

        //! グループ装置管理で扱う テーブル名
        public static Dictionary<string, string> TableList = new Dictionary<string, string>();

        //! FQDN用 IPアドレスを変換前の古い情報を保存するリスト最初に読込で作られ、変わることはない
        public static SortedDictionary<string, TerminalBaseDataList> IPTerminalList = new SortedDictionary<string, TerminalBaseDataList>();

        public static Dictionary<string, ListHeaderStyle> HeaderStyles = new Dictionary<string, ListHeaderStyle>();
        public static Dictionary<string, ListHeaderData> HeaderCaptions = new Dictionary<string, ListHeaderData>();
        public static Dictionary<string, TreeMenuData> TreeMenuNodes = new Dictionary<string, TreeMenuData>();
        public static Dictionary<string, string> MainMenuItems = new Dictionary<string, string>();

        public static Dictionary<string, DeviceTypeData> DeviceTypes = new Dictionary<string, DeviceTypeData>();

        /// <summary>
        /// There is one shared instance, so a selection stored here is seen by every form that
        /// reads MainDataList.SelectPanelData.
        /// </summary>
        public static SelectPanelTerminal SelectPanelData = new SelectPanelTerminal();

        //! 入力制御
        public static Dictionary<string, InputStyleList> InputStyle = new Dictionary<string, InputStyleList>();

        //! ユーザー定義のグループ装置検索の結果受信定義
        public static Dictionary<int, object> TerminalSearchRecieve = new Dictionary<int, object>();

        /*! ロケーションリスト
         */
        public static List<string> Locations = new List<string>();

        //! スケジュール表示文言
        public static ScheduleDispData SchedData = new ScheduleDispData();

    }

    #endregion
}
