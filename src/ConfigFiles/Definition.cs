/*
 * Holds the tool's configuration records in memory and the static place where they are kept.
 * InputStyleList holds one item's input limits and flags, plus a table that maps data type names
 * to regular-expression text. ListHeaderStyle and ListHeaderData hold column style and five code
 * strings under a key name. ListHelpData.CreateHelpData reads the help XML file under the Config
 * folder into the static HelpDataList, which stays null until that method first runs. MainDataList
 * is a static class of public fields, created at type initialization and shared by the whole
 * program, plus string constants whose text is their own name.
 */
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
        /// Starts at -1, as do the other three numeric limits. This class stores whatever is
        /// assigned and never compares the limits with each other or with DataType, so a pair such
        /// as MinInput 10 and MaxInput 5 is kept as given.
        /// </summary>
        private int m_MaxInput  = -1; //!< 入力最大値
        private int m_MinInput  = -1; //!< 入力最小値
        /// <summary>
        /// The length limits are kept apart from the value limits above, so one item can carry both
        /// a numeric range and a text length range. Both start at -1.
        /// </summary>
        private int m_MaxLength = -1; //!< 最大文字列長
        private int m_MinLength = -1; //!< 最小文字列長
        /// <summary>
        /// Meant to name one of the DataTypeList keys. The setter does not check the text against
        /// that table, so an unknown name is stored unchanged.
        /// </summary>
        private string m_DataType = string.Empty; //!< データ型
        /// <summary>
        /// Defaults to false (the bool default), so a new instance is not marked required until a
        /// value is assigned.
        /// </summary>
        private bool m_Required; //!< 必須チェック
        /// <summary>
        /// Defaults to 0 (the int default). Nothing in this class reads it; it is only exposed
        /// through CopyKind.
        /// </summary>
        private int m_CopyKind; //! コピーグループID
        /// <summary>
        /// Held as text, not as a number. Code that compares it must compare the string "-1", not
        /// the integer -1.
        /// </summary>
        private string m_ItemFlag = "-1"; //!< 項目チェックフラグ
        /// <summary>
        /// Defaults to false, like m_Duplicate below; both flags are plain storage behind their
        /// properties.
        /// </summary>
        private bool m_Consistency; //! 整合性チェックフラグ
        private bool m_Duplicate; //! 重複チェックフラグ

        //! キー名とデータ型の対応辞書
        public Dictionary<string, string> DataTypeList = new Dictionary<string, string>();

        #region プロパティ
        /// <summary>
        /// Plain get/set over m_MaxInput with no range check, so negative values other than -1 are
        /// also kept.
        /// </summary>
        public int MaxInput
        {
            get { return m_MaxInput; }
            set { m_MaxInput = value; }
        }
        /// <summary>
        /// Plain get/set over m_MinInput. No ordering against MaxInput is enforced here.
        /// </summary>
        public int MinInput
        {
            get { return m_MinInput; }
            set { m_MinInput = value; }
        }
        /// <summary>
        /// Plain get/set over m_MaxLength; it starts at -1 like the value limits.
        /// </summary>
        public int MaxLength
        {
            get { return m_MaxLength; }
            set { m_MaxLength = value; }
        }
        /// <summary>
        /// Plain get/set over m_MinLength; any int is accepted, including one above MaxLength.
        /// </summary>
        public int MinLength
        {
            get { return m_MinLength; }
            set { m_MinLength = value; }
        }
        /// <summary>
        /// The property name differs from the field it wraps; it returns m_DataType exactly as
        /// stored, so an empty initial value stays empty until set.
        /// </summary>
        public string DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; }
        }
        /// <summary>
        /// Exposes m_Required under a different name, InputRequired; code that serializes by
        /// property name sees InputRequired.
        /// </summary>
        public bool InputRequired
        {
            get { return m_Required; }
            set { m_Required = value; }
        }
        /// <summary>
        /// Any int is accepted; the class assigns no meaning to particular numbers.
        /// </summary>
        public int CopyKind
        {
            get { return m_CopyKind; }
            set { m_CopyKind = value; }
        }
        /// <summary>
        /// Returns the stored string itself. Because it is text, "-1" and "-01" are different
        /// values here.
        /// </summary>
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
        /// Replaces the dictionary created by the field initializer, so every instance starts with
        /// exactly the entries added below. Dictionary.Add throws ArgumentException on a repeated
        /// key, so any new entry must use a name not already in the list. The default comparer is
        /// case-sensitive, so "numeric" would not find "Numeric".
        /// </summary>
        public InputStyleList()
        {
            this.DataTypeList = new Dictionary<string, string>();
            // Anchored with ^ and $ and quantified with +, so the whole value must consist of at
            // least one allowed character. The allowed set is ASCII digits and letters, the
            // half-width katakana range ｦ-ﾟ, space, and the listed punctuation. For example "AB
            // 12" matches, while "AB#12" fails because # is not in the set.
            this.DataTypeList.Add("LettersAndKana", "^[0-9A-Za-zｦ-ﾟ \"+!$%&()./:;?@_-]+$");
            // ASCII digits and letters only. "Abc123" matches, while "Abc 123" fails on the space.
            this.DataTypeList.Add("LettersAndNumbers", "^[0-9A-Za-z]+$");
            // The ranges !-/, :-@, [-` and {-~ cover the ASCII punctuation blocks, and ¥ is added
            // on its own. No space is allowed, so "a b" fails.
            this.DataTypeList.Add("LettersAndSymbols", "^[a-zA-Z0-9!-/:-@¥[-`{-~]+$");
            //文字は入力の方法で切り分ける
            this.DataTypeList.Add("StringText", "");
            // StringText, StringTextFile and StringTextAll, with StringTextUploadFile at the end,
            // carry no pattern text. Their entries only make the names present in the table.
            this.DataTypeList.Add("StringTextFile", "");//Fileも
            this.DataTypeList.Add("StringTextAll", "");//半角スペース含めすべてのキーボードから入力出来る指定がない場合はこちら
            //DirでStringと分ける
            this.DataTypeList.Add("Dir", "[:\\/\\\"]");

            // NodeNo, Numeric and UInt share the digits-only pattern. It checks characters, not
            // size, so "007" and a 30-digit string both match; no numeric range is expressed in
            // this table.
            this.DataTypeList.Add("NodeNo", "^[0-9]+$");
            this.DataTypeList.Add("Numeric", "^[0-9]+$");
            // Bit and BinaryNumber accept any run of 0 and 1 of any length, e.g. "0101".
            this.DataTypeList.Add("Bit", "^[0-1]+$");
            this.DataTypeList.Add("BinaryNumber", "^[0-1]+$");
            this.DataTypeList.Add("UInt", "^[0-9]+$");
            // Digits and the hyphen may appear in any order, so "-5", "5-" and "1-2" all match.
            // Sign placement is not checked by this pattern.
            this.DataTypeList.Add("Int", "^[0-9\\-]+$");
            this.DataTypeList.Add("IPv4", "^[0-9.]+$");
            // Hex digits in either case and colons, so "fe80::1" matches. There is no dot, so a
            // form with an embedded dotted part fails; IPv6Server on the next line adds the dot.
            // IPv6Multi uses the same set as this line.
            this.DataTypeList.Add("IPv6", "^[0-9A-Fa-f:]+$");
            this.DataTypeList.Add("IPv6Server", "^[0-9A-Fa-f.:]+$");
            this.DataTypeList.Add("IPv6Multi", "^[0-9A-Fa-f:]+$");
            // Letters, digits, dot and hyphen; the same pattern is used again for Host.
            this.DataTypeList.Add("HostIPv4", "^[0-9A-Za-z.-]+$");
            // Letters and digits plus the escaped symbols listed, but no colon. HostSymIPv6Server
            // and SmtpServer use this same set with a colon added.
            this.DataTypeList.Add("HostSymIPv4", "^[0-9A-Za-z\"!#\\$%&\\*\\.\\/\\?\\^_`\\{\\|\\}~\\+\\-=]+$");
            // HostIPv6Server and HostIPv6Client share one set: letters, digits, dot, colon and
            // hyphen. The trailing hyphen in the class is literal.
            this.DataTypeList.Add("HostIPv6Server", "^[0-9A-Za-z.:-]+$");
            this.DataTypeList.Add("HostIPv6Client", "^[0-9A-Za-z.:-]+$");
            this.DataTypeList.Add("HostSymIPv6Server", "^[0-9A-Za-z:\"!#\\$%&\\*\\.\\/\\?\\^_`\\{\\|\\}~\\+\\-=]+$");

            // Identical to HostIPv4, so a value valid for one is valid for the other.
            this.DataTypeList.Add("Host", "^[0-9A-Za-z.-]+$");
            // Uppercase hex digits and lowercase x only. "0x1F" matches, but "0x1f" fails because
            // lowercase a-f are not in the set.
            this.DataTypeList.Add("HEXA", "^[0-9A-Fx]+$");
            // Same character set as IPv4, so "1.2.3" matches. The number of dots is not limited.
            this.DataTypeList.Add("Decimal", "^[0-9.]+$");
            // Letters, digits and the listed punctuation, with no space. LettersAndSymbols2 uses
            // the same set with a space added after #.
            this.DataTypeList.Add("Letters1", "^[a-zA-Z0-9\"!#$%&()*,./:;?@\\[\\]^_`{|}~+<=>-]+$");
            // Same pattern as IPv6: hex digits in either case and colons. "00:1A:2b:3C:4d:5E"
            // matches, while hyphen-separated forms fail.
            this.DataTypeList.Add("Mac", "^[0-9A-Fa-f:]+$");

            // Compared with SmtpServer, this set has no # and no colon, so "mail:25" fails here
            // but matches there.
            this.DataTypeList.Add("SmtpServerIX", "^[a-zA-Z0-9\"!$%&*./?^_`{|}~+=-]+$");
            // ASCII letters only, so "abc1" fails on the digit.
            this.DataTypeList.Add("Letters", "^[A-Za-z]+$");
            // The same set as Letters1 plus a space, so "a b" matches here but not there.
            this.DataTypeList.Add("LettersAndSymbols2", "^[a-zA-Z0-9\"!# $%&()*,./:;?@\\[\\]^_`{|}~+<=>-]+$");
            this.DataTypeList.Add("SmtpServer", "^[0-9A-Za-z:\"!#\\$%&\\*\\.\\/\\?\\^_`\\{\\|\\}~\\+\\-=]+$");
            // Inside the brackets, ( and ) are literal and \x20 is a space. The resulting set is
            // the same as LettersAndSymbols2's, with the space written as an escape.
            this.DataTypeList.Add("UserAgent", "^[a-zA-Z0-9(\\x20)\"!#$%&()*,./:;?@\\[\\]^_`{|}~+<=>-]+$");
            // The UserAgent set with three more escaped characters: hyphen, single quote and
            // backslash. For example "it's\a" matches here but fails for UserAgent.
            this.DataTypeList.Add("SipNwCameraIDPass", "^[a-zA-Z0-9(\\x20)\"!#$%&()*,./:;?@\\[\\]^_`{|}~+<=>\\-\\'\\\\]+$");
            // Another entry with no pattern text, added last. Adding it twice would throw from
            // Dictionary.Add.
            this.DataTypeList.Add("StringTextUploadFile", "");

        }
    }
    #endregion

    #region カレンダー表示制御データ
    /// <summary>
    /// A key name plus five code strings, all starting as "". Reading them gives an empty string
    /// rather than null unless null is assigned.
    /// </summary>
    public class ListHeaderData
    {
        /// <summary>
        /// The five code fields are independent; this class puts no meaning or order on them beyond
        /// their numbering.
        /// </summary>
        private string m_StrCode1 = ""; //!< コード1
        private string m_StrCode2 = ""; //!< コード2
        private string m_StrCode3 = ""; //!< コード3
        private string m_StrCode4 = ""; //!< コード4
        private string m_StrCode5 = ""; //!< コード5
        /// <summary>
        /// The key under which this record is identified; the class itself does not check that it
        /// is unique.
        /// </summary>
        private string m_StrKeyName = ""; //!< カレンダー識別キー名

        /// <summary>
        /// Plain get/set; no trimming or validation is applied to the stored code.
        /// </summary>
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
        /// <summary>
        /// Returns m_StrKeyName as stored, which is "" until assigned.
        /// </summary>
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
        /// <summary>
        /// Starts from SSConst.DEFAULT_KEYNAME, so every style built with new and never assigned
        /// carries that same key.
        /// </summary>
        private string m_StrKeyName         = SSConst.DEFAULT_KEYNAME; //!< リストの識別キー
        /// <summary>
        /// 100 is the width every new style starts with. Any int can be assigned, including 0 or a
        /// negative value.
        /// </summary>
        private int m_IntWidth              = 100;   //!< 列，ヘッダの横幅
        /// <summary>
        /// Color is a struct, so the getter and setter copy the value. Changing a returned Color
        /// does not change this style.
        /// </summary>
        private Color m_BackColor           = SSConst.DEFAULT_BACKCOLOR; //!< 背景色
        /// <summary>
        /// Together with m_BlnEdit being true, a new style starts hidden but editable.
        /// </summary>
        private bool m_BlnVisible; //!< 表示・非表示フラグ(true:表示、false:非表示。初期値は非表示)
        private bool m_BlnEdit      = true; //!< 編集可/不可フラグ(true:編集可、false:編集不可。初期値は編集可)
        /// <summary>
        /// Defaults to false, so a column is not marked required until set.
        /// </summary>
        private bool m_BlnIndispensable; //!< 必須入力フラグ
        /// <summary>
        /// Takes its start text from SSConst.DEFAULT_SETCONTROL, the same for every new instance.
        /// </summary>
        private string m_SetControl = SSConst.DEFAULT_SETCONTROL; //!< 入力方法

        #region プロパティ
        public string KeyName
        {
            get { return m_StrKeyName; }
            set { m_StrKeyName = value; }
        }
        /// <summary>
        /// Plain get/set over m_IntWidth with no bounds check.
        /// </summary>
        public int Width
        {
            get { return m_IntWidth; }
            set { m_IntWidth = value; }
        }
        /// <summary>
        /// Returns a copy of the stored Color, as noted on the field.
        /// </summary>
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }
        /// <summary>
        /// Exposes m_BlnVisible; false hides the column.
        /// </summary>
        public bool Visible
        {
            get { return m_BlnVisible; }
            set { m_BlnVisible = value; }
        }
        /// <summary>
        /// Exposes m_BlnEdit; it starts true.
        /// </summary>
        public bool Edit
        {
            get { return m_BlnEdit; }
            set { m_BlnEdit = value; }
        }

        //! 必須入力フラグ
        public bool Indispensable
        {
            // Plain accessor over m_BlnIndispensable.
            get { return m_BlnIndispensable; }
            set { m_BlnIndispensable = value; }
        }

        //! 入力方法
        public string SetControl
        {
            // Plain accessor over m_SetControl; any string is accepted.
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
        /// Static and shared by every caller. It stays null until CreateHelpData first runs. Later
        /// runs clear the same instance instead of replacing it, so references held elsewhere see
        /// the reloaded contents.
        /// </summary>
        public static Dictionary<string, ListHelpData> HelpDataList;

        /// <summary>
        /// The five text fields all start as "", so a help entry whose XML element lacks an
        /// attribute keeps "" for that field.
        /// </summary>
        private string m_StrNodeName    = ""; //!< ノード名
        private string m_StrDescription = ""; //!< 説明
        private string m_StrValue       = ""; //!< 値
        private string m_StrInitial     = ""; //!< 初期値
        private string m_StrRemark      = ""; //!< 備考

        #region プロパティ
        /// <summary>
        /// Set from the NODE_NAME attribute while loading.
        /// </summary>
        public string NodeName
        {
            get { return m_StrNodeName; }
            set { m_StrNodeName = value; }
        }
        /// <summary>
        /// Set from the DESCRIPTION attribute.
        /// </summary>
        public string Description
        {
            get { return m_StrDescription; }
            set { m_StrDescription = value; }
        }
        /// <summary>
        /// Set from the VALUE attribute.
        /// </summary>
        public string Value
        {
            get { return m_StrValue; }
            set { m_StrValue = value; }
        }
        /// <summary>
        /// Set from the INITIAL attribute.
        /// </summary>
        public string Initial
        {
            get { return m_StrInitial; }
            set { m_StrInitial = value; }
        }
        /// <summary>
        /// Set from the REMARK attribute.
        /// </summary>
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
            // Remains -1 only on the missing-file return. Once the file is opened it is reset to 0
            // and counts added entries.
            int iRet = -1;

            try
            {
                // Logs START on entry; a matching END line is written only when the method reaches
                // the end of the try block.
                SSCommon.WriteLog("Response::ListHelpData::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");
                // The file name value is appended directly after "\Config"; no separator is
                // inserted here, so the path is correct only if that value starts with one.
                string xmlFilePath = SSCommon.g_ApplicationPath + "\\Config" + SSCommon.g_FileHelpDataList;

                // The dictionary is emptied or created before the file check. A missing file
                // therefore leaves HelpDataList non-null and empty, not holding stale entries.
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
                    // A missing file is logged and not thrown, so callers must check for -1 to
                    // detect it.
                    SSCommon.WriteLog("Error::ListHelpData::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::xmlFilePath=[" +xmlFilePath+ "] Nothing");
                    // Returns early, so no END log line is written on this path.
                    return iRet;
                }

                // Opened read-only with FileMode.Open. The nested using blocks close the reader
                // and stream on normal exit and when an exception leaves them.
                using (System.IO.FileStream fs = new System.IO.FileStream(xmlFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (XmlTextReader xtr = new XmlTextReader(fs))
                    {
                        // Declared outside the loop, so the key persists from one element to the
                        // next. An element without KEYNAME reuses the previous element's key, or
                        // the initial value for the first element.
                        string strKeyName = string.Empty;

                        // Set only after the file has opened, so 0 means the file was read but
                        // produced no entries.
                        iRet = 0;

                        // Read advances one node at a time until the end of the document. After
                        // the attribute loop, the next Read moves past the current element.
                        while (xtr.Read())
                        {
                            // MoveToContent skips whitespace, comments and processing
                            // instructions, so the checks below see an element, text or end node.
                            xtr.MoveToContent();

                            // A fresh record is made for every node read. It is only kept when the
                            // element test below passes, so no record is shared between entries.
                            ListHelpData tmpHelpData = new ListHelpData();
                            // Only elements whose local name is not "Style" and that carry
                            // attributes become entries. Any other element name qualifies,
                            // including the root if it has attributes.
                            if (xtr.LocalName != "Style" &&
                                xtr.NodeType == XmlNodeType.Element && xtr.HasAttributes)
                            {
                                // Attributes are visited by index from 0 to AttributeCount-1, so
                                // their order in the file does not matter except that a later
                                // KEYNAME overrides an earlier one.
                                for (int iCnt = 0; iCnt < xtr.AttributeCount; iCnt++)
                                {
                                    // Moves the reader onto the attribute, so Name and Value below
                                    // refer to that attribute rather than the element.
                                    xtr.MoveToAttribute(iCnt);
                                    // Attribute names are matched exactly and case-sensitively;
                                    // "keyname" would fall to the default branch.
                                    switch (xtr.Name)
                                    {
                                        // The key is stored in strKeyName rather than in the
                                        // record; it becomes the dictionary key when the element
                                        // is added.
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
                                        // An unknown attribute is logged and skipped. The element
                                        // is still added with its other fields.
                                        default:
                                            SSCommon.WriteLog("Error::ListHelpData::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::xtr.Name=[" + xtr.Name + "] Nothing");
                                            break;
                                    }
                                }

                                // ListHelpData.HelpDataListに参考文献を挿入
                                HelpDataList.Add(strKeyName, tmpHelpData);
                                // Reached only after Add succeeds, so the count equals the number
                                // of entries added. A repeated key makes Add throw
                                // ArgumentException; it goes to the catch below, which stops the
                                // load with the entries added so far left in the dictionary.
                                iRet++;
                            }
                        }
                    }
                }
                // Written only when the whole file has been read without an exception.
                SSCommon.WriteLog("Response::ListHelpData::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // Reports the method name and exception through SSCommon.MessageError before it
                // leaves.
                SSCommon.MessageError("ListHelpData", System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // The bare throw rethrows the same exception with its stack trace, so the caller
                // must handle read and parse failures as well as duplicate keys.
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

        /// <summary>
        /// This and the following maps are public, static and not readonly. Any code can change
        /// their contents or replace them outright, and every reader sees the change.
        /// </summary>
        public static Dictionary<string, ListHeaderStyle> HeaderStyles = new Dictionary<string, ListHeaderStyle>();
        /// <summary>
        /// Holds ListHeaderData records by string key; created empty at type initialization.
        /// </summary>
        public static Dictionary<string, ListHeaderData> HeaderCaptions = new Dictionary<string, ListHeaderData>();
        /// <summary>
        /// Created empty when the type is first used; the TreeMenuData values are not described in
        /// this file.
        /// </summary>
        public static Dictionary<string, TreeMenuData> TreeMenuNodes = new Dictionary<string, TreeMenuData>();
        /// <summary>
        /// A string-to-string map created empty.
        /// </summary>
        public static Dictionary<string, string> MainMenuItems = new Dictionary<string, string>();

        /// <summary>
        /// Created empty; DeviceTypeData is not described in this file.
        /// </summary>
        public static Dictionary<string, DeviceTypeData> DeviceTypes = new Dictionary<string, DeviceTypeData>();

        /// <summary>
        /// A single SelectPanelTerminal instance shared by the whole program. Its copy target
        /// starts at -1 and AllCopy starts true, as set in that class.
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

        #region 設定キー・列名（値はキー名そのもの）
        /// <summary>
        /// Each constant's text is spelled exactly as its name. As const fields, the values are
        /// compiled into the code that uses them, so a changed value reaches other assemblies only
        /// after they are rebuilt.
        /// </summary>
        public const string CONS_NUMBER = "CONS_NUMBER";
        /// <summary>
        /// The BI_ keys on this and the next three lines each name one setting of their own;
        /// nothing here links them to each other.
        /// </summary>
        public const string BI_NODE_NO = "BI_NODE_NO";
        public const string BI_DEVICE_NAME = "BI_DEVICE_NAME";
        public const string BI_LOCATION = "BI_LOCATION";
        public const string BI_DEVICE_TYPE = "BI_DEVICE_TYPE";
        /// <summary>
        /// This unlock key name and CU_CONTACT_OUTPUT_2_UNLOCK_KEY further down are the only two
        /// output unlock keys in this list.
        /// </summary>
        public const string CU_CONTACT_OUTPUT_1_UNLOCK_KEY = "CU_CONTACT_OUTPUT_1_UNLOCK_KEY";
        public const string FU_UNLOCK_KEY = "FU_UNLOCK_KEY";
        /// <summary>
        /// The constants in this region are plain strings; grouping them by prefix is only a naming
        /// convention and is not enforced by the code.
        /// </summary>
        public const string GRP_GROUP_SOUND = "GRP_GROUP_SOUND";
        public const string SI_CALL_GROUP_INFO_GROUP_NO = "SI_CALL_GROUP_INFO_GROUP_NO";
        /// <summary>
        /// The three GRP_ROW_ keys differ only in their suffix: GROUP_NO, GROUP_NAME and
        /// GROUP_KANA.
        /// </summary>
        public const string GRP_ROW_GROUP_NO = "GRP_ROW_GROUP_NO";
        public const string GRP_ROW_GROUP_NAME = "GRP_ROW_GROUP_NAME";
        public const string GRP_ROW_GROUP_KANA = "GRP_ROW_GROUP_KANA";
        /// <summary>
        /// Plain _TNO keys exist here for buttons 1 to 6, and for 7 and 8 further down; no button
        /// above 8 has a plain _TNO key.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_1_TNO = "DS_SPEEDDIAL_BTN_1_TNO";
        public const string DS_SPEEDDIAL_BTN_2_TNO = "DS_SPEEDDIAL_BTN_2_TNO";
        public const string DS_SPEEDDIAL_BTN_3_TNO = "DS_SPEEDDIAL_BTN_3_TNO";
        public const string DS_SPEEDDIAL_BTN_4_TNO = "DS_SPEEDDIAL_BTN_4_TNO";
        public const string DS_SPEEDDIAL_BTN_5_TNO = "DS_SPEEDDIAL_BTN_5_TNO";
        public const string DS_SPEEDDIAL_BTN_6_TNO = "DS_SPEEDDIAL_BTN_6_TNO";
        /// <summary>
        /// This text equals TS_WEEKLY_SCHED_TRANSFER_SUN followed by "_DST_NODE_NO01". Sunday is
        /// the only day with a key of this form here.
        /// </summary>
        public const string TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO01 = "TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO01";
        /// <summary>
        /// The SIF_EVENT_NODE_NO keys run from output 1 to output 10, and a matching _BTN key for
        /// each follows further down.
        /// </summary>
        public const string CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO = "CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO";
        public const string CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO = "CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO";
        public const string CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO = "CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO";
        public const string CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO = "CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO";
        public const string CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO = "CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO";
        public const string CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO = "CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO";
        public const string CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO = "CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO";
        public const string CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO = "CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO";
        public const string CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO = "CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO";
        public const string CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO = "CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO";
        /// <summary>
        /// _MON_TNO keys cover buttons 1 to 8 only, while the _MON_SEL keys further down go up to
        /// 50.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_1_MON_TNO = "DS_SPEEDDIAL_BTN_1_MON_TNO";
        public const string DS_SPEEDDIAL_BTN_2_MON_TNO = "DS_SPEEDDIAL_BTN_2_MON_TNO";
        public const string DS_SPEEDDIAL_BTN_3_MON_TNO = "DS_SPEEDDIAL_BTN_3_MON_TNO";
        public const string DS_SPEEDDIAL_BTN_4_MON_TNO = "DS_SPEEDDIAL_BTN_4_MON_TNO";
        public const string DS_SPEEDDIAL_BTN_5_MON_TNO = "DS_SPEEDDIAL_BTN_5_MON_TNO";
        public const string DS_SPEEDDIAL_BTN_6_MON_TNO = "DS_SPEEDDIAL_BTN_6_MON_TNO";
        public const string DS_SPEEDDIAL_BTN_7_MON_TNO = "DS_SPEEDDIAL_BTN_7_MON_TNO";
        public const string DS_SPEEDDIAL_BTN_8_MON_TNO = "DS_SPEEDDIAL_BTN_8_MON_TNO";
        /// <summary>
        /// The output 2 counterpart of CU_CONTACT_OUTPUT_1_UNLOCK_KEY; there are no unlock keys for
        /// other outputs.
        /// </summary>
        public const string CU_CONTACT_OUTPUT_2_UNLOCK_KEY = "CU_CONTACT_OUTPUT_2_UNLOCK_KEY";
        public const string FU_IP_UNLOCK_SET_KEY = "FU_IP_UNLOCK_SET_KEY";
        public const string ELECT_LOCK_UNLOCK = "ELECT_LOCK_UNLOCK";
        public const string DLG_UNLOCK_SET = "DLG_UNLOCK_SET";
        public const string DS_SCAN_MONITORING_TNO = "DS_SCAN_MONITORING_TNO";
        /// <summary>
        /// MON_TNO has no button number. It is a separate key, not part of the numbered
        /// DS_SPEEDDIAL series.
        /// </summary>
        public const string MON_TNO = "MON_TNO";
        /// <summary>
        /// These names hold only key text; no setting value is stored in this class.
        /// </summary>
        public const string FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD = "FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD";
        public const string BI_ADMIN_PASS = "BI_ADMIN_PASS";
        public const string DLG_NW_CAMERA_PASS = "DLG_NW_CAMERA_PASS";
        public const string SI_OTHER_PRODUCT_BOOK_PW = "SI_OTHER_PRODUCT_BOOK_PW";
        public const string NCLE_PASSWD = "NCLE_PASSWD";
        public const string ADR_NC_PASS = "ADR_NC_PASS";
        /// <summary>
        /// CONS_SELECT, like CONS_NUMBER at the top, is an ordinary string key of the same form as
        /// the rest.
        /// </summary>
        public const string CONS_SELECT = "CONS_SELECT";
        public const string BI_ADMIN_ID = "BI_ADMIN_ID";
        public const string SI_ADDRESS_ASSO_IPCAMERA_SELECT = "SI_ADDRESS_ASSO_IPCAMERA_SELECT";
        public const string DS_SCAN_MONITORING_SELECT = "DS_SCAN_MONITORING_SELECT";
        public const string DS_SCAN_MONITORING_CAMERA_LIST = "DS_SCAN_MONITORING_CAMERA_LIST";
        public const string FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT = "FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT";
        /// <summary>
        /// This text ends in an underscore. Appending "SUN" gives "TS_WEEKLY_SCHED_TRANSFER_SUN",
        /// the same text as the constant defined further down.
        /// </summary>
        public const string TS_WEEKLY_SCHED_TRANSFER_ = "TS_WEEKLY_SCHED_TRANSFER_";
        /// <summary>
        /// The individual schedule has one _DST_NODE_NO_BTN key and one _RE_DST_NODE_NO_BTN key,
        /// with no day in the name.
        /// </summary>
        public const string TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO_BTN = "TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO_BTN";
        public const string TS_INDIVIDUAL_SCHED_TRANSFER_RE_DST_NODE_NO_BTN = "TS_INDIVIDUAL_SCHED_TRANSFER_RE_DST_NODE_NO_BTN";
        /// <summary>
        /// The ten _BTN keys on this and the next nine lines pair one to one with the
        /// SIF_EVENT_NODE_NO keys of outputs 1 to 10.
        /// </summary>
        public const string CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO_BTN = "CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO_BTN";
        public const string CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO_BTN = "CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO_BTN";
        public const string CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO_BTN = "CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO_BTN";
        public const string CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO_BTN = "CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO_BTN";
        public const string CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO_BTN = "CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO_BTN";
        public const string CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO_BTN = "CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO_BTN";
        public const string CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO_BTN = "CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO_BTN";
        public const string CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO_BTN = "CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO_BTN";
        public const string CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO_BTN = "CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO_BTN";
        public const string CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO_BTN = "CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO_BTN";
        /// <summary>
        /// This camera key and SI_ADDRESS_ASSO_IPCAMERA on the next line have matching _SELECT and
        /// _LIST keys defined above.
        /// </summary>
        public const string DS_SCAN_MONITORING_CAMERA = "DS_SCAN_MONITORING_CAMERA";
        public const string SI_ADDRESS_ASSO_IPCAMERA = "SI_ADDRESS_ASSO_IPCAMERA";
        /// <summary>
        /// _TNO_SEL keys run without gaps from button 1 to button 50. For buttons 7 and 8 the plain
        /// _TNO key sits right next to the _SEL key.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_1_TNO_SEL = "DS_SPEEDDIAL_BTN_1_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_2_TNO_SEL = "DS_SPEEDDIAL_BTN_2_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_3_TNO_SEL = "DS_SPEEDDIAL_BTN_3_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_4_TNO_SEL = "DS_SPEEDDIAL_BTN_4_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_5_TNO_SEL = "DS_SPEEDDIAL_BTN_5_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_6_TNO_SEL = "DS_SPEEDDIAL_BTN_6_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_7_TNO_SEL = "DS_SPEEDDIAL_BTN_7_TNO_SEL";
        /// <summary>
        /// The plain _TNO key for button 7, placed between the _SEL keys. Its text follows the same
        /// pattern as buttons 1 to 6.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_7_TNO = "DS_SPEEDDIAL_BTN_7_TNO";
        public const string DS_SPEEDDIAL_BTN_8_TNO_SEL = "DS_SPEEDDIAL_BTN_8_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_8_TNO = "DS_SPEEDDIAL_BTN_8_TNO";
        public const string DS_SPEEDDIAL_BTN_9_TNO_SEL = "DS_SPEEDDIAL_BTN_9_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_10_TNO_SEL = "DS_SPEEDDIAL_BTN_10_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_11_TNO_SEL = "DS_SPEEDDIAL_BTN_11_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_12_TNO_SEL = "DS_SPEEDDIAL_BTN_12_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_13_TNO_SEL = "DS_SPEEDDIAL_BTN_13_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_14_TNO_SEL = "DS_SPEEDDIAL_BTN_14_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_15_TNO_SEL = "DS_SPEEDDIAL_BTN_15_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_16_TNO_SEL = "DS_SPEEDDIAL_BTN_16_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_17_TNO_SEL = "DS_SPEEDDIAL_BTN_17_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_18_TNO_SEL = "DS_SPEEDDIAL_BTN_18_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_19_TNO_SEL = "DS_SPEEDDIAL_BTN_19_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_20_TNO_SEL = "DS_SPEEDDIAL_BTN_20_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_21_TNO_SEL = "DS_SPEEDDIAL_BTN_21_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_22_TNO_SEL = "DS_SPEEDDIAL_BTN_22_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_23_TNO_SEL = "DS_SPEEDDIAL_BTN_23_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_24_TNO_SEL = "DS_SPEEDDIAL_BTN_24_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_25_TNO_SEL = "DS_SPEEDDIAL_BTN_25_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_26_TNO_SEL = "DS_SPEEDDIAL_BTN_26_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_27_TNO_SEL = "DS_SPEEDDIAL_BTN_27_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_28_TNO_SEL = "DS_SPEEDDIAL_BTN_28_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_29_TNO_SEL = "DS_SPEEDDIAL_BTN_29_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_30_TNO_SEL = "DS_SPEEDDIAL_BTN_30_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_31_TNO_SEL = "DS_SPEEDDIAL_BTN_31_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_32_TNO_SEL = "DS_SPEEDDIAL_BTN_32_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_33_TNO_SEL = "DS_SPEEDDIAL_BTN_33_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_34_TNO_SEL = "DS_SPEEDDIAL_BTN_34_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_35_TNO_SEL = "DS_SPEEDDIAL_BTN_35_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_36_TNO_SEL = "DS_SPEEDDIAL_BTN_36_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_37_TNO_SEL = "DS_SPEEDDIAL_BTN_37_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_38_TNO_SEL = "DS_SPEEDDIAL_BTN_38_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_39_TNO_SEL = "DS_SPEEDDIAL_BTN_39_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_40_TNO_SEL = "DS_SPEEDDIAL_BTN_40_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_41_TNO_SEL = "DS_SPEEDDIAL_BTN_41_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_42_TNO_SEL = "DS_SPEEDDIAL_BTN_42_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_43_TNO_SEL = "DS_SPEEDDIAL_BTN_43_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_44_TNO_SEL = "DS_SPEEDDIAL_BTN_44_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_45_TNO_SEL = "DS_SPEEDDIAL_BTN_45_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_46_TNO_SEL = "DS_SPEEDDIAL_BTN_46_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_47_TNO_SEL = "DS_SPEEDDIAL_BTN_47_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_48_TNO_SEL = "DS_SPEEDDIAL_BTN_48_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_49_TNO_SEL = "DS_SPEEDDIAL_BTN_49_TNO_SEL";
        public const string DS_SPEEDDIAL_BTN_50_TNO_SEL = "DS_SPEEDDIAL_BTN_50_TNO_SEL";
        /// <summary>
        /// For GRP, each of buttons 1 to 8 has both a _SEL and a _GNO key, listed in pairs.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_1_GRP_SEL = "DS_SPEEDDIAL_BTN_1_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_1_GRP_GNO = "DS_SPEEDDIAL_BTN_1_GRP_GNO";
        public const string DS_SPEEDDIAL_BTN_2_GRP_SEL = "DS_SPEEDDIAL_BTN_2_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_2_GRP_GNO = "DS_SPEEDDIAL_BTN_2_GRP_GNO";
        public const string DS_SPEEDDIAL_BTN_3_GRP_SEL = "DS_SPEEDDIAL_BTN_3_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_3_GRP_GNO = "DS_SPEEDDIAL_BTN_3_GRP_GNO";
        public const string DS_SPEEDDIAL_BTN_4_GRP_SEL = "DS_SPEEDDIAL_BTN_4_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_4_GRP_GNO = "DS_SPEEDDIAL_BTN_4_GRP_GNO";
        public const string DS_SPEEDDIAL_BTN_5_GRP_SEL = "DS_SPEEDDIAL_BTN_5_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_5_GRP_GNO = "DS_SPEEDDIAL_BTN_5_GRP_GNO";
        public const string DS_SPEEDDIAL_BTN_6_GRP_SEL = "DS_SPEEDDIAL_BTN_6_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_6_GRP_GNO = "DS_SPEEDDIAL_BTN_6_GRP_GNO";
        public const string DS_SPEEDDIAL_BTN_7_GRP_SEL = "DS_SPEEDDIAL_BTN_7_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_7_GRP_GNO = "DS_SPEEDDIAL_BTN_7_GRP_GNO";
        public const string DS_SPEEDDIAL_BTN_8_GRP_SEL = "DS_SPEEDDIAL_BTN_8_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_8_GRP_GNO = "DS_SPEEDDIAL_BTN_8_GRP_GNO";
        /// <summary>
        /// From button 9 to 50 only the GRP _SEL key exists; asking for DS_SPEEDDIAL_BTN_9_GRP_GNO
        /// would find no constant here.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_9_GRP_SEL = "DS_SPEEDDIAL_BTN_9_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_10_GRP_SEL = "DS_SPEEDDIAL_BTN_10_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_11_GRP_SEL = "DS_SPEEDDIAL_BTN_11_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_12_GRP_SEL = "DS_SPEEDDIAL_BTN_12_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_13_GRP_SEL = "DS_SPEEDDIAL_BTN_13_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_14_GRP_SEL = "DS_SPEEDDIAL_BTN_14_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_15_GRP_SEL = "DS_SPEEDDIAL_BTN_15_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_16_GRP_SEL = "DS_SPEEDDIAL_BTN_16_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_17_GRP_SEL = "DS_SPEEDDIAL_BTN_17_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_18_GRP_SEL = "DS_SPEEDDIAL_BTN_18_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_19_GRP_SEL = "DS_SPEEDDIAL_BTN_19_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_20_GRP_SEL = "DS_SPEEDDIAL_BTN_20_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_21_GRP_SEL = "DS_SPEEDDIAL_BTN_21_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_22_GRP_SEL = "DS_SPEEDDIAL_BTN_22_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_23_GRP_SEL = "DS_SPEEDDIAL_BTN_23_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_24_GRP_SEL = "DS_SPEEDDIAL_BTN_24_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_25_GRP_SEL = "DS_SPEEDDIAL_BTN_25_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_26_GRP_SEL = "DS_SPEEDDIAL_BTN_26_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_27_GRP_SEL = "DS_SPEEDDIAL_BTN_27_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_28_GRP_SEL = "DS_SPEEDDIAL_BTN_28_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_29_GRP_SEL = "DS_SPEEDDIAL_BTN_29_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_30_GRP_SEL = "DS_SPEEDDIAL_BTN_30_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_31_GRP_SEL = "DS_SPEEDDIAL_BTN_31_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_32_GRP_SEL = "DS_SPEEDDIAL_BTN_32_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_33_GRP_SEL = "DS_SPEEDDIAL_BTN_33_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_34_GRP_SEL = "DS_SPEEDDIAL_BTN_34_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_35_GRP_SEL = "DS_SPEEDDIAL_BTN_35_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_36_GRP_SEL = "DS_SPEEDDIAL_BTN_36_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_37_GRP_SEL = "DS_SPEEDDIAL_BTN_37_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_38_GRP_SEL = "DS_SPEEDDIAL_BTN_38_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_39_GRP_SEL = "DS_SPEEDDIAL_BTN_39_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_40_GRP_SEL = "DS_SPEEDDIAL_BTN_40_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_41_GRP_SEL = "DS_SPEEDDIAL_BTN_41_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_42_GRP_SEL = "DS_SPEEDDIAL_BTN_42_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_43_GRP_SEL = "DS_SPEEDDIAL_BTN_43_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_44_GRP_SEL = "DS_SPEEDDIAL_BTN_44_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_45_GRP_SEL = "DS_SPEEDDIAL_BTN_45_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_46_GRP_SEL = "DS_SPEEDDIAL_BTN_46_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_47_GRP_SEL = "DS_SPEEDDIAL_BTN_47_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_48_GRP_SEL = "DS_SPEEDDIAL_BTN_48_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_49_GRP_SEL = "DS_SPEEDDIAL_BTN_49_GRP_SEL";
        public const string DS_SPEEDDIAL_BTN_50_GRP_SEL = "DS_SPEEDDIAL_BTN_50_GRP_SEL";
        /// <summary>
        /// The GPA series has the same shape as GRP: _SEL and _GNO for buttons 1 to 8, then _SEL
        /// alone up to 50.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_1_GPA_SEL = "DS_SPEEDDIAL_BTN_1_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_1_GPA_GNO = "DS_SPEEDDIAL_BTN_1_GPA_GNO";
        public const string DS_SPEEDDIAL_BTN_2_GPA_SEL = "DS_SPEEDDIAL_BTN_2_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_2_GPA_GNO = "DS_SPEEDDIAL_BTN_2_GPA_GNO";
        public const string DS_SPEEDDIAL_BTN_3_GPA_SEL = "DS_SPEEDDIAL_BTN_3_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_3_GPA_GNO = "DS_SPEEDDIAL_BTN_3_GPA_GNO";
        public const string DS_SPEEDDIAL_BTN_4_GPA_SEL = "DS_SPEEDDIAL_BTN_4_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_4_GPA_GNO = "DS_SPEEDDIAL_BTN_4_GPA_GNO";
        public const string DS_SPEEDDIAL_BTN_5_GPA_SEL = "DS_SPEEDDIAL_BTN_5_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_5_GPA_GNO = "DS_SPEEDDIAL_BTN_5_GPA_GNO";
        public const string DS_SPEEDDIAL_BTN_6_GPA_SEL = "DS_SPEEDDIAL_BTN_6_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_6_GPA_GNO = "DS_SPEEDDIAL_BTN_6_GPA_GNO";
        public const string DS_SPEEDDIAL_BTN_7_GPA_SEL = "DS_SPEEDDIAL_BTN_7_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_7_GPA_GNO = "DS_SPEEDDIAL_BTN_7_GPA_GNO";
        public const string DS_SPEEDDIAL_BTN_8_GPA_SEL = "DS_SPEEDDIAL_BTN_8_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_8_GPA_GNO = "DS_SPEEDDIAL_BTN_8_GPA_GNO";
        /// <summary>
        /// Button 9 is where the GPA series switches to _SEL-only keys.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_9_GPA_SEL = "DS_SPEEDDIAL_BTN_9_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_10_GPA_SEL = "DS_SPEEDDIAL_BTN_10_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_11_GPA_SEL = "DS_SPEEDDIAL_BTN_11_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_12_GPA_SEL = "DS_SPEEDDIAL_BTN_12_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_13_GPA_SEL = "DS_SPEEDDIAL_BTN_13_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_14_GPA_SEL = "DS_SPEEDDIAL_BTN_14_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_15_GPA_SEL = "DS_SPEEDDIAL_BTN_15_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_16_GPA_SEL = "DS_SPEEDDIAL_BTN_16_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_17_GPA_SEL = "DS_SPEEDDIAL_BTN_17_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_18_GPA_SEL = "DS_SPEEDDIAL_BTN_18_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_19_GPA_SEL = "DS_SPEEDDIAL_BTN_19_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_20_GPA_SEL = "DS_SPEEDDIAL_BTN_20_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_21_GPA_SEL = "DS_SPEEDDIAL_BTN_21_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_22_GPA_SEL = "DS_SPEEDDIAL_BTN_22_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_23_GPA_SEL = "DS_SPEEDDIAL_BTN_23_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_24_GPA_SEL = "DS_SPEEDDIAL_BTN_24_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_25_GPA_SEL = "DS_SPEEDDIAL_BTN_25_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_26_GPA_SEL = "DS_SPEEDDIAL_BTN_26_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_27_GPA_SEL = "DS_SPEEDDIAL_BTN_27_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_28_GPA_SEL = "DS_SPEEDDIAL_BTN_28_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_29_GPA_SEL = "DS_SPEEDDIAL_BTN_29_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_30_GPA_SEL = "DS_SPEEDDIAL_BTN_30_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_31_GPA_SEL = "DS_SPEEDDIAL_BTN_31_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_32_GPA_SEL = "DS_SPEEDDIAL_BTN_32_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_33_GPA_SEL = "DS_SPEEDDIAL_BTN_33_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_34_GPA_SEL = "DS_SPEEDDIAL_BTN_34_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_35_GPA_SEL = "DS_SPEEDDIAL_BTN_35_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_36_GPA_SEL = "DS_SPEEDDIAL_BTN_36_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_37_GPA_SEL = "DS_SPEEDDIAL_BTN_37_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_38_GPA_SEL = "DS_SPEEDDIAL_BTN_38_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_39_GPA_SEL = "DS_SPEEDDIAL_BTN_39_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_40_GPA_SEL = "DS_SPEEDDIAL_BTN_40_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_41_GPA_SEL = "DS_SPEEDDIAL_BTN_41_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_42_GPA_SEL = "DS_SPEEDDIAL_BTN_42_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_43_GPA_SEL = "DS_SPEEDDIAL_BTN_43_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_44_GPA_SEL = "DS_SPEEDDIAL_BTN_44_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_45_GPA_SEL = "DS_SPEEDDIAL_BTN_45_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_46_GPA_SEL = "DS_SPEEDDIAL_BTN_46_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_47_GPA_SEL = "DS_SPEEDDIAL_BTN_47_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_48_GPA_SEL = "DS_SPEEDDIAL_BTN_48_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_49_GPA_SEL = "DS_SPEEDDIAL_BTN_49_GPA_SEL";
        public const string DS_SPEEDDIAL_BTN_50_GPA_SEL = "DS_SPEEDDIAL_BTN_50_GPA_SEL";
        /// <summary>
        /// The MPA series repeats the same shape again: pairs for buttons 1 to 8, then _SEL only
        /// through 50.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_1_MPA_SEL = "DS_SPEEDDIAL_BTN_1_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_1_MPA_GNO = "DS_SPEEDDIAL_BTN_1_MPA_GNO";
        public const string DS_SPEEDDIAL_BTN_2_MPA_SEL = "DS_SPEEDDIAL_BTN_2_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_2_MPA_GNO = "DS_SPEEDDIAL_BTN_2_MPA_GNO";
        public const string DS_SPEEDDIAL_BTN_3_MPA_SEL = "DS_SPEEDDIAL_BTN_3_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_3_MPA_GNO = "DS_SPEEDDIAL_BTN_3_MPA_GNO";
        public const string DS_SPEEDDIAL_BTN_4_MPA_SEL = "DS_SPEEDDIAL_BTN_4_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_4_MPA_GNO = "DS_SPEEDDIAL_BTN_4_MPA_GNO";
        public const string DS_SPEEDDIAL_BTN_5_MPA_SEL = "DS_SPEEDDIAL_BTN_5_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_5_MPA_GNO = "DS_SPEEDDIAL_BTN_5_MPA_GNO";
        public const string DS_SPEEDDIAL_BTN_6_MPA_SEL = "DS_SPEEDDIAL_BTN_6_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_6_MPA_GNO = "DS_SPEEDDIAL_BTN_6_MPA_GNO";
        public const string DS_SPEEDDIAL_BTN_7_MPA_SEL = "DS_SPEEDDIAL_BTN_7_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_7_MPA_GNO = "DS_SPEEDDIAL_BTN_7_MPA_GNO";
        public const string DS_SPEEDDIAL_BTN_8_MPA_SEL = "DS_SPEEDDIAL_BTN_8_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_8_MPA_GNO = "DS_SPEEDDIAL_BTN_8_MPA_GNO";
        /// <summary>
        /// Button 9 is where the MPA series switches to _SEL-only keys.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_9_MPA_SEL = "DS_SPEEDDIAL_BTN_9_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_10_MPA_SEL = "DS_SPEEDDIAL_BTN_10_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_11_MPA_SEL = "DS_SPEEDDIAL_BTN_11_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_12_MPA_SEL = "DS_SPEEDDIAL_BTN_12_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_13_MPA_SEL = "DS_SPEEDDIAL_BTN_13_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_14_MPA_SEL = "DS_SPEEDDIAL_BTN_14_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_15_MPA_SEL = "DS_SPEEDDIAL_BTN_15_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_16_MPA_SEL = "DS_SPEEDDIAL_BTN_16_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_17_MPA_SEL = "DS_SPEEDDIAL_BTN_17_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_18_MPA_SEL = "DS_SPEEDDIAL_BTN_18_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_19_MPA_SEL = "DS_SPEEDDIAL_BTN_19_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_20_MPA_SEL = "DS_SPEEDDIAL_BTN_20_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_21_MPA_SEL = "DS_SPEEDDIAL_BTN_21_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_22_MPA_SEL = "DS_SPEEDDIAL_BTN_22_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_23_MPA_SEL = "DS_SPEEDDIAL_BTN_23_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_24_MPA_SEL = "DS_SPEEDDIAL_BTN_24_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_25_MPA_SEL = "DS_SPEEDDIAL_BTN_25_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_26_MPA_SEL = "DS_SPEEDDIAL_BTN_26_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_27_MPA_SEL = "DS_SPEEDDIAL_BTN_27_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_28_MPA_SEL = "DS_SPEEDDIAL_BTN_28_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_29_MPA_SEL = "DS_SPEEDDIAL_BTN_29_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_30_MPA_SEL = "DS_SPEEDDIAL_BTN_30_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_31_MPA_SEL = "DS_SPEEDDIAL_BTN_31_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_32_MPA_SEL = "DS_SPEEDDIAL_BTN_32_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_33_MPA_SEL = "DS_SPEEDDIAL_BTN_33_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_34_MPA_SEL = "DS_SPEEDDIAL_BTN_34_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_35_MPA_SEL = "DS_SPEEDDIAL_BTN_35_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_36_MPA_SEL = "DS_SPEEDDIAL_BTN_36_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_37_MPA_SEL = "DS_SPEEDDIAL_BTN_37_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_38_MPA_SEL = "DS_SPEEDDIAL_BTN_38_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_39_MPA_SEL = "DS_SPEEDDIAL_BTN_39_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_40_MPA_SEL = "DS_SPEEDDIAL_BTN_40_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_41_MPA_SEL = "DS_SPEEDDIAL_BTN_41_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_42_MPA_SEL = "DS_SPEEDDIAL_BTN_42_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_43_MPA_SEL = "DS_SPEEDDIAL_BTN_43_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_44_MPA_SEL = "DS_SPEEDDIAL_BTN_44_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_45_MPA_SEL = "DS_SPEEDDIAL_BTN_45_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_46_MPA_SEL = "DS_SPEEDDIAL_BTN_46_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_47_MPA_SEL = "DS_SPEEDDIAL_BTN_47_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_48_MPA_SEL = "DS_SPEEDDIAL_BTN_48_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_49_MPA_SEL = "DS_SPEEDDIAL_BTN_49_MPA_SEL";
        public const string DS_SPEEDDIAL_BTN_50_MPA_SEL = "DS_SPEEDDIAL_BTN_50_MPA_SEL";
        /// <summary>
        /// MON_SEL keys cover buttons 1 to 50. Only 1 to 8 have the _MON_TNO keys defined near the
        /// top.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_1_MON_SEL = "DS_SPEEDDIAL_BTN_1_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_2_MON_SEL = "DS_SPEEDDIAL_BTN_2_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_3_MON_SEL = "DS_SPEEDDIAL_BTN_3_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_4_MON_SEL = "DS_SPEEDDIAL_BTN_4_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_5_MON_SEL = "DS_SPEEDDIAL_BTN_5_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_6_MON_SEL = "DS_SPEEDDIAL_BTN_6_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_7_MON_SEL = "DS_SPEEDDIAL_BTN_7_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_8_MON_SEL = "DS_SPEEDDIAL_BTN_8_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_9_MON_SEL = "DS_SPEEDDIAL_BTN_9_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_10_MON_SEL = "DS_SPEEDDIAL_BTN_10_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_11_MON_SEL = "DS_SPEEDDIAL_BTN_11_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_12_MON_SEL = "DS_SPEEDDIAL_BTN_12_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_13_MON_SEL = "DS_SPEEDDIAL_BTN_13_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_14_MON_SEL = "DS_SPEEDDIAL_BTN_14_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_15_MON_SEL = "DS_SPEEDDIAL_BTN_15_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_16_MON_SEL = "DS_SPEEDDIAL_BTN_16_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_17_MON_SEL = "DS_SPEEDDIAL_BTN_17_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_18_MON_SEL = "DS_SPEEDDIAL_BTN_18_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_19_MON_SEL = "DS_SPEEDDIAL_BTN_19_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_20_MON_SEL = "DS_SPEEDDIAL_BTN_20_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_21_MON_SEL = "DS_SPEEDDIAL_BTN_21_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_22_MON_SEL = "DS_SPEEDDIAL_BTN_22_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_23_MON_SEL = "DS_SPEEDDIAL_BTN_23_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_24_MON_SEL = "DS_SPEEDDIAL_BTN_24_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_25_MON_SEL = "DS_SPEEDDIAL_BTN_25_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_26_MON_SEL = "DS_SPEEDDIAL_BTN_26_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_27_MON_SEL = "DS_SPEEDDIAL_BTN_27_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_28_MON_SEL = "DS_SPEEDDIAL_BTN_28_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_29_MON_SEL = "DS_SPEEDDIAL_BTN_29_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_30_MON_SEL = "DS_SPEEDDIAL_BTN_30_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_31_MON_SEL = "DS_SPEEDDIAL_BTN_31_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_32_MON_SEL = "DS_SPEEDDIAL_BTN_32_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_33_MON_SEL = "DS_SPEEDDIAL_BTN_33_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_34_MON_SEL = "DS_SPEEDDIAL_BTN_34_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_35_MON_SEL = "DS_SPEEDDIAL_BTN_35_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_36_MON_SEL = "DS_SPEEDDIAL_BTN_36_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_37_MON_SEL = "DS_SPEEDDIAL_BTN_37_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_38_MON_SEL = "DS_SPEEDDIAL_BTN_38_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_39_MON_SEL = "DS_SPEEDDIAL_BTN_39_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_40_MON_SEL = "DS_SPEEDDIAL_BTN_40_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_41_MON_SEL = "DS_SPEEDDIAL_BTN_41_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_42_MON_SEL = "DS_SPEEDDIAL_BTN_42_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_43_MON_SEL = "DS_SPEEDDIAL_BTN_43_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_44_MON_SEL = "DS_SPEEDDIAL_BTN_44_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_45_MON_SEL = "DS_SPEEDDIAL_BTN_45_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_46_MON_SEL = "DS_SPEEDDIAL_BTN_46_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_47_MON_SEL = "DS_SPEEDDIAL_BTN_47_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_48_MON_SEL = "DS_SPEEDDIAL_BTN_48_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_49_MON_SEL = "DS_SPEEDDIAL_BTN_49_MON_SEL";
        public const string DS_SPEEDDIAL_BTN_50_MON_SEL = "DS_SPEEDDIAL_BTN_50_MON_SEL";
        /// <summary>
        /// The CAMERA series pairs _SEL with a plain _CAMERA key for buttons 1 to 8.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_1_CAMERA_SEL = "DS_SPEEDDIAL_BTN_1_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_1_CAMERA = "DS_SPEEDDIAL_BTN_1_CAMERA";
        public const string DS_SPEEDDIAL_BTN_2_CAMERA_SEL = "DS_SPEEDDIAL_BTN_2_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_2_CAMERA = "DS_SPEEDDIAL_BTN_2_CAMERA";
        public const string DS_SPEEDDIAL_BTN_3_CAMERA_SEL = "DS_SPEEDDIAL_BTN_3_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_3_CAMERA = "DS_SPEEDDIAL_BTN_3_CAMERA";
        public const string DS_SPEEDDIAL_BTN_4_CAMERA_SEL = "DS_SPEEDDIAL_BTN_4_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_4_CAMERA = "DS_SPEEDDIAL_BTN_4_CAMERA";
        public const string DS_SPEEDDIAL_BTN_5_CAMERA_SEL = "DS_SPEEDDIAL_BTN_5_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_5_CAMERA = "DS_SPEEDDIAL_BTN_5_CAMERA";
        public const string DS_SPEEDDIAL_BTN_6_CAMERA_SEL = "DS_SPEEDDIAL_BTN_6_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_6_CAMERA = "DS_SPEEDDIAL_BTN_6_CAMERA";
        public const string DS_SPEEDDIAL_BTN_7_CAMERA_SEL = "DS_SPEEDDIAL_BTN_7_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_7_CAMERA = "DS_SPEEDDIAL_BTN_7_CAMERA";
        public const string DS_SPEEDDIAL_BTN_8_CAMERA_SEL = "DS_SPEEDDIAL_BTN_8_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_8_CAMERA = "DS_SPEEDDIAL_BTN_8_CAMERA";
        /// <summary>
        /// From button 9 to 50 only the _CAMERA_SEL key exists.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_9_CAMERA_SEL = "DS_SPEEDDIAL_BTN_9_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_10_CAMERA_SEL = "DS_SPEEDDIAL_BTN_10_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_11_CAMERA_SEL = "DS_SPEEDDIAL_BTN_11_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_12_CAMERA_SEL = "DS_SPEEDDIAL_BTN_12_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_13_CAMERA_SEL = "DS_SPEEDDIAL_BTN_13_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_14_CAMERA_SEL = "DS_SPEEDDIAL_BTN_14_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_15_CAMERA_SEL = "DS_SPEEDDIAL_BTN_15_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_16_CAMERA_SEL = "DS_SPEEDDIAL_BTN_16_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_17_CAMERA_SEL = "DS_SPEEDDIAL_BTN_17_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_18_CAMERA_SEL = "DS_SPEEDDIAL_BTN_18_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_19_CAMERA_SEL = "DS_SPEEDDIAL_BTN_19_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_20_CAMERA_SEL = "DS_SPEEDDIAL_BTN_20_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_21_CAMERA_SEL = "DS_SPEEDDIAL_BTN_21_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_22_CAMERA_SEL = "DS_SPEEDDIAL_BTN_22_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_23_CAMERA_SEL = "DS_SPEEDDIAL_BTN_23_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_24_CAMERA_SEL = "DS_SPEEDDIAL_BTN_24_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_25_CAMERA_SEL = "DS_SPEEDDIAL_BTN_25_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_26_CAMERA_SEL = "DS_SPEEDDIAL_BTN_26_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_27_CAMERA_SEL = "DS_SPEEDDIAL_BTN_27_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_28_CAMERA_SEL = "DS_SPEEDDIAL_BTN_28_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_29_CAMERA_SEL = "DS_SPEEDDIAL_BTN_29_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_30_CAMERA_SEL = "DS_SPEEDDIAL_BTN_30_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_31_CAMERA_SEL = "DS_SPEEDDIAL_BTN_31_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_32_CAMERA_SEL = "DS_SPEEDDIAL_BTN_32_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_33_CAMERA_SEL = "DS_SPEEDDIAL_BTN_33_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_34_CAMERA_SEL = "DS_SPEEDDIAL_BTN_34_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_35_CAMERA_SEL = "DS_SPEEDDIAL_BTN_35_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_36_CAMERA_SEL = "DS_SPEEDDIAL_BTN_36_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_37_CAMERA_SEL = "DS_SPEEDDIAL_BTN_37_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_38_CAMERA_SEL = "DS_SPEEDDIAL_BTN_38_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_39_CAMERA_SEL = "DS_SPEEDDIAL_BTN_39_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_40_CAMERA_SEL = "DS_SPEEDDIAL_BTN_40_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_41_CAMERA_SEL = "DS_SPEEDDIAL_BTN_41_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_42_CAMERA_SEL = "DS_SPEEDDIAL_BTN_42_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_43_CAMERA_SEL = "DS_SPEEDDIAL_BTN_43_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_44_CAMERA_SEL = "DS_SPEEDDIAL_BTN_44_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_45_CAMERA_SEL = "DS_SPEEDDIAL_BTN_45_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_46_CAMERA_SEL = "DS_SPEEDDIAL_BTN_46_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_47_CAMERA_SEL = "DS_SPEEDDIAL_BTN_47_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_48_CAMERA_SEL = "DS_SPEEDDIAL_BTN_48_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_49_CAMERA_SEL = "DS_SPEEDDIAL_BTN_49_CAMERA_SEL";
        public const string DS_SPEEDDIAL_BTN_50_CAMERA_SEL = "DS_SPEEDDIAL_BTN_50_CAMERA_SEL";
        /// <summary>
        /// DEVICE_LIST_SEL keys cover buttons 1 to 50, with no paired key for any button.
        /// </summary>
        public const string DS_SPEEDDIAL_BTN_1_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_1_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_2_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_2_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_3_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_3_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_4_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_4_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_5_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_5_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_6_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_6_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_7_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_7_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_8_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_8_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_9_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_9_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_10_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_10_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_11_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_11_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_12_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_12_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_13_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_13_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_14_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_14_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_15_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_15_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_16_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_16_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_17_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_17_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_18_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_18_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_19_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_19_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_20_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_20_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_21_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_21_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_22_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_22_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_23_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_23_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_24_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_24_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_25_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_25_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_26_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_26_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_27_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_27_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_28_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_28_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_29_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_29_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_30_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_30_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_31_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_31_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_32_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_32_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_33_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_33_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_34_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_34_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_35_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_35_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_36_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_36_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_37_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_37_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_38_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_38_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_39_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_39_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_40_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_40_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_41_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_41_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_42_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_42_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_43_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_43_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_44_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_44_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_45_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_45_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_46_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_46_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_47_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_47_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_48_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_48_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_49_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_49_DEVICE_LIST_SEL";
        public const string DS_SPEEDDIAL_BTN_50_DEVICE_LIST_SEL = "DS_SPEEDDIAL_BTN_50_DEVICE_LIST_SEL";
        /// <summary>
        /// Contact inputs 1 to 6 each have a _GROUP_BUTTON key followed by a _GROUP key.
        /// </summary>
        public const string CA_CONTACT_INPUT1_GROUP_BUTTON = "CA_CONTACT_INPUT1_GROUP_BUTTON";
        public const string CA_CONTACT_INPUT1_GROUP = "CA_CONTACT_INPUT1_GROUP";
        public const string CA_CONTACT_INPUT2_GROUP_BUTTON = "CA_CONTACT_INPUT2_GROUP_BUTTON";
        public const string CA_CONTACT_INPUT2_GROUP = "CA_CONTACT_INPUT2_GROUP";
        public const string CA_CONTACT_INPUT3_GROUP_BUTTON = "CA_CONTACT_INPUT3_GROUP_BUTTON";
        public const string CA_CONTACT_INPUT3_GROUP = "CA_CONTACT_INPUT3_GROUP";
        public const string CA_CONTACT_INPUT4_GROUP_BUTTON = "CA_CONTACT_INPUT4_GROUP_BUTTON";
        public const string CA_CONTACT_INPUT4_GROUP = "CA_CONTACT_INPUT4_GROUP";
        public const string CA_CONTACT_INPUT5_GROUP_BUTTON = "CA_CONTACT_INPUT5_GROUP_BUTTON";
        public const string CA_CONTACT_INPUT5_GROUP = "CA_CONTACT_INPUT5_GROUP";
        public const string CA_CONTACT_INPUT6_GROUP_BUTTON = "CA_CONTACT_INPUT6_GROUP_BUTTON";
        public const string CA_CONTACT_INPUT6_GROUP = "CA_CONTACT_INPUT6_GROUP";
        /// <summary>
        /// This key and FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER further down extend the VER3 camera
        /// interlock names defined above.
        /// </summary>
        public const string FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL = "FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL";
        /// <summary>
        /// Seven day keys follow, spelled SUN, MON, TUE, WED, THR, FRI and SAT; Thursday's code is
        /// THR, so code building these names must use that spelling.
        /// </summary>
        public const string TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_SUN_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_TUE_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_WED_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_THR_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_FRI_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_SAT_DST_NODE_NO_BTN";
        /// <summary>
        /// Equals TS_WEEKLY_SCHED_TRANSFER_ + "SUN", as noted on that prefix key.
        /// </summary>
        public const string TS_WEEKLY_SCHED_TRANSFER_SUN = "TS_WEEKLY_SCHED_TRANSFER_SUN";
        /// <summary>
        /// Same text as TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO_BTN without the "_BTN" suffix.
        /// </summary>
        public const string TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO = "TS_INDIVIDUAL_SCHED_TRANSFER_DST_NODE_NO";
        public const string TS_INDIVIDUAL_SCHED_TRANSFER = "TS_INDIVIDUAL_SCHED_TRANSFER";
        /// <summary>
        /// The _RE_ day keys use the same seven day codes, including THR, as the _DST_NODE_NO_BTN
        /// keys above.
        /// </summary>
        public const string TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_SUN_RE_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_MON_RE_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_MON_RE_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_TUE_RE_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_TUE_RE_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_WED_RE_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_WED_RE_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_THR_RE_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_THR_RE_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_FRI_RE_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_FRI_RE_DST_NODE_NO_BTN";
        public const string TS_WEEKLY_SCHED_TRANSFER_SAT_RE_DST_NODE_NO_BTN = "TS_WEEKLY_SCHED_TRANSFER_SAT_RE_DST_NODE_NO_BTN";
        /// <summary>
        /// A standalone key with no numbered or day-based siblings.
        /// </summary>
        public const string FU_REC_MODE = "FU_REC_MODE";
        public const string FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER = "FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER";
        /// <summary>
        /// The last key in the region; after it, the class declares only the CallGroupCol enum.
        /// </summary>
        public const string SI_IP_TERMINAL_NO = "SI_IP_TERMINAL_NO";
        #endregion

        //! 呼出グループ情報（CallGroupMain の値）の項目位置
        public enum CallGroupCol { No = 0, Name = 1, Kana = 2 }

    }

    #endregion
}
