/*
 * Input-validation constants and a helper that makes file names free of prohibited characters.
 * ErrChkConst pairs regex masks (MASK_*) with type-name strings (TYPE_*), and adds a few limits
 * and single-character constants. FileNameContainProhibitedCharacters replaces each prohibited
 * character with "_" and records every result in a caller-supplied dictionary keyed by the
 * original name. It appends "_2", "_3" and so on while a candidate collides with any key or value
 * in that dictionary, then trims the name to a character or UTF-8 byte limit.
 * RenameProhibitCharacterFileName runs that replacement and then moves the file on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using C1.Win.C1FlexGrid;

namespace SupportTool.Commons
{
    /// <summary>
    /// Masks of the form ^[...]+$ require the whole value to consist of at least one listed
    /// character, so an empty string does not match them. Unanchored sets such as MASK_DIR and the
    /// MASK_CAN_NOT_* patterns match if the value contains any single listed character anywhere.
    /// </summary>
    public class ErrChkConst
    {
        #region マスク・タイプ定数宣言
        // 文字(英数字カナ+記号)マスク
        public const string MASK_LETTERS_AND_KANA = @"^[0-9A-Za-zｦ-ﾟ ""+!$%&()./:;?@_-]+$";
        // 文字(英数字カナ+記号)マスクのタイプ
        public const string TYPE_LETTERS_AND_KANA = "LettersAndKana";

        // 文字(英数字)マスク
        public const string MASK_LETTERS_AND_NUMBER = @"^[0-9A-Za-z]+$";
        // 文字(英数字)マスクのタイプ
        public const string TYPE_LETTERS_AND_NUMBER = "LettersAndNumbers";

        // 文字(英数字+記号)マスク
        public const string MASK_LETTERS_AND_SYMBOL = @"^[a-zA-Z0-9!-/:-@¥[-`{-~]+$";
        // 文字(英数字+記号)マスクのタイプ
        public const string TYPE_LETTERS_AND_SYMBOL = "LettersAndSymbols";

        // 文字テキストのマスク値
        public const string MASK_STRINGTEXT = "";
        // 文字テキストのタイプ
        public const string TYPE_STRINGTEXT = "StringText";

        // 文字テキスト(ファイル名、資格情報ファイル名、SNMPコミュニティ名以外)のマスク値
        public const string MASK_STRINGTEXT_FILE = "";
        // 文字テキスト(ファイル名、資格情報ファイル名、SNMPコミュニティ名以外)のタイプ
        public const string TYPE_STRINGTEXT_FILE = "StringTextFile";

        // 文字テキスト(アップロードするファイル名)
        public const string MASK_STRINGTEXT_UPLOAD_FILE = "";
        // 文字テキスト(アップロードするファイル名)のタイプ
        public const string TYPE_STRINGTEXT_UPLOAD_FILE = "StringTextUploadFile";

        // 文字テキスト(ファイル名、資格情報ファイル名、SNMPコミュニティ名、システム名)のマスク値
        public const string MASK_STRINGTEXT_ALL = "";
        // 文字テキスト(ファイル名、資格情報ファイル名、SNMPコミュニティ名、システム名)のタイプ
        public const string TYPE_STRINGTEXT_ALL = "StringTextAll";

        /// <summary>
        /// In this verbatim string, \/ and \"" are escapes, so the set is colon, slash and double
        /// quote. A match means at least one of them occurs.
        /// </summary>
        public const string MASK_DIR = @"[:\/\""]";
        public const string TYPE_DIR = "Dir";

        // ノード番号のマスク
        public const string MASK_NODENO = @"^[0-9]+$";
        // ノード番号のタイプ
        public const string TYPE_NODENO = "NodeNo";

        // 数値のマスク
        public const string MASK_NUMERIC = @"^[0-9]+$";
        // 数値のタイプ
        public const string TYPE_NUMERIC = "Numeric";

        // 0または1タイプのマスク
        public const string MASK_BIT = @"^[0-1]+$";
        // 0または1タイプ
        public const string TYPE_BIT = "Bit";

        // 2進数タイプのマスク
        public const string MASK_BINARY_NUMBER = @"^[0-1]+$";
        // 2進数タイプ
        public const string TYPE_BINARY_NUMBER = "BinaryNumber";

        // 符号なし数値のマスク
        public const string MASK_UINT = @"^[0-9]+$";
        // 符号なし数値のタイプ
        public const string TYPE_UINT = "UInt";

        // 符号あり数値マスク
        public const string MASK_INT = @"^[0-9\-]+$";
        // 符号あり数値タイプ
        public const string TYPE_INT = "Int";

        // IPv4アドレスのマスク
        public const string MASK_IPV4 = @"^[0-9.]+$";
        // IPv4アドレスのタイプ
        public const string TYPE_IPV4 = "IPv4";

        // IPv6アドレスのマスク
        public const string MASK_IPV6 = @"^[0-9A-Fa-f:]+$";
        // IPv6アドレスのタイプ
        public const string TYPE_IPV6 = "IPv6";

        // IPv6アドレスのマスク(SRV)
        public const string MASK_IPV6_SERVER = @"^[0-9A-Fa-f.:]+$";
        // IPv6アドレスのタイプ(SRV)
        public const string TYPE_IPV6_SERVER = "IPv6Server";
        // IPv6アドレスのタイプ(SRV)
        public const string TYPE_IPV6_MULTI = "IPv6Multi";

        // ホスト名(IPv4)
        public const string MASK_HOST_IPV4 = @"^[0-9A-Za-z.-]+$";
        public const string TYPE_HOST_IPV4 = "HostIPv4";

        // ホスト名(IPv4 記号許可)
        public const string MASK_HOSTSYM_IPV4 = @"^[0-9A-Za-z""!#\$%&\*\.\/\?\^_`\{\|\}~\+\-=]+$";

        // ホスト名(IPv4)
        public const string TYPE_HOSTSYM_IPV4 = "HostSymIPv4";

        // ホスト名(IPv6)
        public const string MASK_HOST_IPV6 = @"^[0-9A-Za-z.:-]+$";
        /// <summary>
        /// MASK_HOST_IPV6 above differs from MASK_HOST_IPV4 only in also allowing ':'.
        /// </summary>
        public const string TYPE_HOST_IPV6_SERVER = "HostIPv6Server";
        public const string TYPE_HOST_IPV6_CLIENT = "HostIPv6Client";

        // ホスト名(IPv6 記号許可)
        public const string MASK_HOSTSYM_IPV6 = @"^[0-9A-Za-z:""!#\$%&\*\.\/\?\^_`\{\|\}~\+\-=]+$";

        // ホスト名(IPv6)
        public const string TYPE_HOSTSYM_IPV6_SERVER = "HostSymIPv6Server";

        // ホスト名
        public const string MASK_HOST = @"^[0-9A-Za-z.-]+$";
        public const string TYPE_HOST = "Host";

        // SmtpServer
        public const string MASK_SMTPSERVER = @"^[0-9A-Za-z:""!#\$%&\*\.\/\?\^_`\{\|\}~\+\-=]+$";
        /// <summary>
        /// MASK_SMTPSERVER has exactly the same character set as MASK_HOSTSYM_IPV6. Both add ':' to
        /// the set in MASK_HOSTSYM_IPV4.
        /// </summary>
        public const string TYPE_SMTPSERVER = "SmtpServer";

        // SmtpServerIX
        // ドメイン部として以下のASCII文字が読み込み可能
        // a-z,A-Z,0-9, " ! $ % & * . / ? ^ _ ` { | } ~ + - =　@は使用できない
        public const string MASK_SMTPSERVER_IX = @"^[a-zA-Z0-9""!$%&*./?^_`{|}~+=-]+$";
        /// <summary>
        /// Compared with MASK_SMTPSERVER, this set has no '#' and no ':'. The hyphen is placed last
        /// in the class so that it is literal.
        /// </summary>
        public const string TYPE_SMTPSERVER_IX = "SmtpServerIX";

        // HEXA
        public const string MASK_HEXA = @"^[0-9A-Fx]+$";
        /// <summary>
        /// MASK_HEXA accepts digits, uppercase A-F and lowercase x in any order, so "0x1F" matches
        /// but "0x1f" does not. MASK_HEXA2 below is unanchored and matches "0x" followed by two
        /// uppercase hex digits anywhere in a string, such as "ab0xFF".
        /// </summary>
        public const string TYPE_HEXA = "HEXA";

        // HEXA
        public const string MASK_HEXA2 = @"[0]{1}[x]{1}[0-9A-F]{2}";

        // 文字(拡張ASIIコード)マスク
        public const string MASK_LETTERS1 = @"^[a-zA-Z0-9""!#$%&()*,./:;?@\[\]^_`{|}~+<=>-]+$";
        // 文字(拡張ASIIコード)マスクのタイプ
        public const string TYPE_LETTERS1 = "Letters1";

        // MACアドレスのマスク
        public const string MASK_MACADDRESS = @"^[0-9A-Fa-f:]+$";
        // MACアドレスのタイプ
        public const string TYPE_MACADDRESS = "Mac";

        /// <summary>
        /// This matches six colon-separated pairs of hex digits, each pair in its own capture
        /// group, such as "00:1A:2b:3C:4d:5E". Because the pattern is unanchored, a longer string
        /// containing that shape also matches. MASK_MACADDRESS only limits which characters are
        /// used.
        /// </summary>
        public const string MASK_MACADDRESS_FORMAT = @"([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2})";

        // 文字(IX欧州仕様準拠) マスク
        public const string MASK_LETTERS_EUROPE_IX = @"^[a-zA-Z0-9(\xC0-\xC2)(\xC4-\xCF)(\xD1-\xD4)(\xD6)(\xD8-\xDC)(\xE0-\xE2)(\xE4-\xEF)(\xF1-\xF4)(\xF6)(\xF8)(\xDF)(\xF9-\xFC)(\x20)(\t)(\n)(\r)(\f)""!$%&()./:;?@_+-]+$";

        // 文字(シスメールの本文などで利用するIX欧州仕様準拠)
        public const string MASK_LETTERS_SIP_MESSAGE_EUROPE = @"^[a-zA-Z0-9(\u0080-\u07FA)(\x20)(\t)(\n)(\r)(\f)""!$%&()./:;?@_+-]+$";

        // 文字(ファイル名などの文字列に利用するIX欧州仕様準拠)
        public const string MASK_LETTERS_FILE_EUROPE = @"^[a-zA-Z0-9(\u0080-\u07FA)(\x20)(\t)(\n)(\r)(\f)!#$%&().;?@_+-]+$";

        // 文字(アップロードするファイル名で利用するIX欧州仕様準拠)
        public const string MASK_STRING_TEXT_UPLADE_FILE_EUROPE = @"^[a-zA-Z0-9\u0080-\u07FA\x20\t\n\r\f!#$%.@_+-]+$";

        // 文字(本文・ファイル以外のテキストボックスで利用するIX欧州仕様準拠)
        public const string MASK_LETTERS_ALL_EUROPE = @"^[a-zA-Z0-9(\u0080-\u07FA)(\x20)(\t)(\n)(\r)(\f)""!#$%&()*,./:;?@\[\]^_`{|}~+-<=>]+$";

        // 拼音対応
        public const string MASK_LETTERS_PINYIN = @"^[a-zA-Z0-9(\xDC)(\xFC)(\x20)(\t)(\n)(\r)(\f)""!$%&()./:;?@_+-]+$";

        // 使用できない文字(IX欧州仕様準拠)
        public const string MASK_CAN_NOT_USELETTERS_SIP_MESSAGE = @"[#*,\[\]^`{|}~<=>\\']";
        /// <summary>
        /// Compared with the SIP message set above, this set adds double quote, slash and colon,
        /// and drops '#'.
        /// </summary>
        public const string MASK_CAN_NOT_USELETTERS_FILE = @"[""*,/:\[\]^`{|}~<=>\\']";

        // アップロードファイル(IX欧州仕様準拠)
        public const string MASK_CAN_NOT_STRING_TEXT_UPLOAD_FILE = @"[""&()*,/:;?\[\]^`{|}~<=>\\']";

        // ' \ を使用できない
        public const string MASK_CAN_NOT_USELETTERS_ALL = @"[\\']";
        /// <summary>
        /// MASK_CAN_NOT_USELETTERS_ALL matches only a backslash or an apostrophe. This set matches
        /// / \ : ; * ? " &lt; &gt; |.
        /// </summary>
        public const string MASK_CAN_NOT_USELETTERS_SYSNAME = @"[/\\:;*?""<>|]";

        // 数値タイプのマスク
        public const string MASK_DECIMAL = @"^[0-9.]+$";
        // 数値タイプのタイプ
        public const string TYPE_DECIMAL = "Decimal";

        // 英字タイプのタイプ
        public const string TYPE_LETTERS = "Letters";

        // 英字タイプのマスク
        public const string MASK_LETTERS = @"^[A-Za-z]+$";

        // 文字(英数字+記号)マスク
        public const string TYPE_LETTERS_AND_SYMBOL2 = "LettersAndSymbols2";
        /// <summary>
        /// The character set is that of MASK_LETTERS1 plus the space placed between # and $.
        /// </summary>
        public const string MASK_LETTERS_AND_SYMBOL2 = @"^[a-zA-Z0-9""!# $%&()*,./:;?@\[\]^_`{|}~+<=>-]+$";

        // ユーザーエージェント
        public const string TYPE_USERAGENT = "UserAgent";
        /// <summary>
        /// Inside a character class, (\x20) adds '(', space and ')' as single characters. That
        /// gives the same set as MASK_LETTERS_AND_SYMBOL2.
        /// </summary>
        public const string MASK_USERAGENT = @"^[a-zA-Z0-9(\x20)""!#$%&()*,./:;?@\[\]^_`{|}~+<=>-]+$";

        // SIP 監視カメラ ID-Pass 
        public const string TYPE_SIP_NWCAMERA_ID_PASS = "SipNwCameraIDPass";
        /// <summary>
        /// This is the MASK_USERAGENT set plus the apostrophe and backslash; the hyphen is escaped
        /// so it stays literal.
        /// </summary>
        public const string MASK_SIP_NWCAMERA_ID_PASS = @"^[a-zA-Z0-9(\x20)""!#$%&()*,./:;?@\[\]^_`{|}~+<=>\-\'\\]+$";
        #endregion

        // IPv4アドレスの上限
        public const int MAX_RANGE_IPV4 = 224;

        // コロン(:)未使用
        public const string NO_USE_COLON = ":";
        /// <summary>
        /// The char form of the same colon held by NO_USE_COLON, for use where a char is needed.
        /// </summary>
        public const char NO_USE_CHAR_COLON = ':';
        
		// ダブルクォーテーション(")未使用
        public const string NO_USE_DOUBLE_QUOTATION = "\"";
		
        //アンパサンド(&)
        public const string WITH_AMPERSAND = "&";
		//ドット(.)
        public const string WITH_PERIOD = ".";

        //オクテット＿数値チェック
        public const string MASK_OCTET_NUMERIC = @"^[1-9]+$";
    }

    /// <summary>
    /// The dictionary passed in maps each original file name to its chosen replacement, with an
    /// empty value meaning not yet processed. Every key and value counts as a taken name, so all
    /// files handled in one batch must share one dictionary for the numbering to avoid collisions.
    /// </summary>
    public static class FileNameContainProhibitedCharacters {
        /// <summary>
        /// ファイル名置換時文字
        /// </summary>
        private const string REPLACE_NEW_TEXT = "_";

        /// <summary>
        /// 重複時ファイル名追加区切り文字
        /// </summary>
        private const string DUPLICATE_FILE_NAME_ADD_DELIMITER = "_";

        /// <summary>
        /// 重複時ファイル名追加開始番号
        /// </summary>
        private const int DUPLICATE_FILE_NAME_ADD_START_NO = 2;
               
        /// <summary>
        /// アップロードファイル名置換正規表現
        /// </summary>
        public const string MASK_CAN_NOT_STRING_TEXT_UPLOAD_FILE = @"[""&()*,/:;?\[\]^`{|}~<=>\\']";

        /// <summary>
        /// Claroty ファイル転送時禁止文字
        /// [&();`|]のみ
        /// </summary>
        public const string MASK_CAN_NOT_UPLOAD_FILE_CLAROTY = @"[&();`|]";

        /// <summary>
        /// SSLサーバ証明書ファイル名禁止文字
        /// [&(),;`|]のみ
        /// </summary>
        public const string MASK_CAN_NOT_SSL_CERTIFICATE = @"[&(),;`|]";

        /// <summary>
        /// ファイル名チェックタイプ
        /// </summary>
        public enum FileNameCheckType
        {

            /// <summary>
            /// ファイル名文字列
            /// </summary>
            Length = 0,

            /// <summary>
            /// ファイル名byteサイズ
            /// </summary>
            ByteSize = 1,
        }

        /// <summary>
        /// ファイル名の禁則文字チェックおよび置き換え処理
        /// </summary>
        /// <param name="oldFileName">変更前ファイル名</param>
        /// <param name="replaceTargetPattern">置き換え禁則文字の正規表現</param>
        /// <param name="duplicateCheckFileNameDic">ファイル名の重複チェック用ディクショナリ</param>
        /// <param name="fileNameCheckType">重複確認後のファイル名サイズ確認方式 </param>
        /// <param name="maxFileName">ファイル名文字列の最大文字数または最大byteサイズ</param>
        /// <param name="newFileName">変更後ファイル名</param>
        public static bool GetFileNameProhibitCharacterReplace(
            string oldFileName,
            string replaceTargetPattern,
            Dictionary<string, string> duplicateCheckFileNameDic,
            FileNameCheckType fileNameCheckType,
            int maxFileName,
            out string newFileName)
        {
            // The original name must already be a key. An unknown name returns false with an empty
            // newFileName and is neither replaced nor recorded.
            if (!duplicateCheckFileNameDic.TryGetValue(oldFileName, out newFileName))
            {
                newFileName = string.Empty;
                return false;
            }
            // A non-empty stored value means this name was handled before. The stored result is
            // returned as is, so repeated calls yield the same name without renumbering.
            if (!string.IsNullOrEmpty(newFileName))
            {
                //もともとの値と同じならばログ出力不要のため終了
                if (newFileName.Equals(oldFileName))
                {
                    // The name was recorded earlier as unchanged, so there is nothing to rename or
                    // log.
                    return false;
                }
                SSCommon.WriteLog("Info::FileNameContainProhibitedCharacters::" + MethodBase.GetCurrentMethod().Name + "::"
                                   + "Rename file names that contain prohibited characters: "
                                   + "Old[" + oldFileName + "]"
                                   + " -> New[" + newFileName + "]");
                return true;
            }

            //ファイル名置換処理
            newFileName = Regex.Replace(oldFileName, replaceTargetPattern, REPLACE_NEW_TEXT);

            //もともとの値と同じならばログ出力不要のため終了
            if (newFileName.Equals(oldFileName))
            {
                // Storing the unchanged name marks it as processed, so a later call stops early at
                // the stored-value check.
                duplicateCheckFileNameDic[oldFileName] = newFileName;
                return false;
            }

            //発生したファイル名ファイルのファイル名がディクショナリに既に存在している場合重複しないファイル名に変更する
            if (duplicateCheckFileNameDic.ContainsKey(newFileName) || duplicateCheckFileNameDic.ContainsValue(newFileName))
            {
                // The base name and extension are split once before the loop, so numbers replace
                // each other rather than accumulate. For example, "a:b.txt" becomes "a_b.txt",
                // then "a_b_2.txt", then "a_b_3.txt" while each is taken. Each candidate is
                // rebuilt from the untrimmed base and only then trimmed.
                var newFileNameNotExtension = Path.GetFileNameWithoutExtension(newFileName);
                var newFileNameExtension = Path.GetExtension(newFileName);
                var noAdd = DUPLICATE_FILE_NAME_ADD_START_NO;

                while (duplicateCheckFileNameDic.ContainsKey(newFileName) || duplicateCheckFileNameDic.ContainsValue(newFileName))
                {
                    //重複確認の連番を結合
                    newFileName = string.Format("{0}{1}{2}{3}",
                                                newFileNameNotExtension,
                                                DUPLICATE_FILE_NAME_ADD_DELIMITER,
                                                noAdd,
                                                newFileNameExtension);
                    // Numbering starts at DUPLICATE_FILE_NAME_ADD_START_NO, which is 2.
                    noAdd++;

                    // Trimming runs on every candidate before the next collision test, so the
                    // trimmed form is the one checked.
                    switch (fileNameCheckType)
                    {
                        case FileNameCheckType.Length:
                            //ファイル名文字列のファイル名を取得しファイル名が最大文字列を超えてないか確認
                            SuppressionFileNameLength(maxFileName, ref newFileName);
                            break;
                        case FileNameCheckType.ByteSize:
                            //ファイル名のbyteサイズをファイル名が最大byteサイズを超えてないか確認
                            SuppressionFileNameByteSize(maxFileName, ref newFileName);
                            break;
                    }
                }
            }

            //重複ファイル名チェックディクショナリに値をセット
            duplicateCheckFileNameDic[oldFileName] = newFileName;
            // Reached only when the name changed; the result is stored under the original name
            // before logging.
            SSCommon.WriteLog("Info::FileNameContainProhibitedCharacters::" + MethodBase.GetCurrentMethod().Name + "::"
                               + "Rename file names that contain prohibited characters: "
                               + "Old[" + oldFileName + "]"
                               + " -> New[" + newFileName + "]");
            return true;
        }

        /// <summary>
        /// 禁則文字を含むファイル名をリネームする。
        /// </summary>
        /// <param name="filePath">対象のフォルダ</param>
        /// <param name="replaceTargetPattern">対象の禁則文字</param>
        /// <param name="duplicateCheckFileNameDic">重複チェック用のディクショナリ</param>
        /// <param name="fileNameCheckType">置き換え後の文字制限タイプ</param>
        /// <param name="maxFileName">置き換え後の最大文字数：fileNameCheckTypeが長さのとき</param>
        /// <param name="newFileName">生成したファイル名</param>
        public static bool RenameProhibitCharacterFileName(
            string filePath,
            string replaceTargetPattern,
            Dictionary<string, string> duplicateCheckFileNameDic,
            FileNameCheckType fileNameCheckType,
            int maxFileName,
            out string newFileName)
        {
            //禁則文字の置き換え処理
            if (!GetFileNameProhibitCharacterReplace(
                    Path.GetFileName(filePath),
                    replaceTargetPattern,
                    duplicateCheckFileNameDic,
                    fileNameCheckType,
                    maxFileName,
                    out newFileName))
            {
                // On false no file is touched. This happens for an unregistered name, an unchanged
                // name or a previously unchanged entry.
                return false;
            }

            //ファイルのリネームを実行
            if (File.Exists(filePath))
            {
                // The new name stays in the same directory. When the file does not exist, the
                // rename is skipped but the method still returns true, and the name stays recorded
                // in the dictionary.
                File.Move(filePath, Path.Combine(Path.GetDirectoryName(filePath), newFileName));
            }
            return true;
        }

        /// <summary>
        /// 発生したファイル名の文字列が持つファイル名が最大文字列を超えないようにする
        /// </summary>
        /// <param name="fileNameMaxLength">置き換え後の最大文字数</param>
        /// <param name="fileName">発生したファイル名</param>
        private static void SuppressionFileNameLength(int fileNameMaxLength, ref string fileName)
        {
            //拡張子抜きファイル名を取得
            var fileNameNotExtension = Path.GetFileNameWithoutExtension(fileName);

            //エディタ上限に削る 更新削る際は_連番_を追加
            if (fileNameNotExtension.Length > fileNameMaxLength)
            {
                // The suffix runs from the last "_" to the end of the base name, such as "_2" in
                // "abcdefghij_2". The loop always appends "_" before calling this, so the
                // delimiter is present.
                var addName = fileNameNotExtension.Substring(fileNameNotExtension.LastIndexOf(REPLACE_NEW_TEXT));

                // With a limit of 8, "abcdefghij_2" keeps "abcdef" and becomes "abcdef_2", and the
                // extension is not counted. A limit shorter than the suffix gives a negative
                // length, and Substring throws.
                var stickToName = fileNameNotExtension.Substring(0, fileNameMaxLength - addName.Length);
                fileName = stickToName + addName + Path.GetExtension(fileName);
            }
        }

        /// <summary>
        /// 発生したファイル名の文字列が持つファイル名が最大byteサイズを超えないようにする
        /// </summary>
        /// <param name="fileNameMaxByteSize">置き換え後の最大byte</param>
        /// <param name="fileName">発生したファイル名</param>
        private static void SuppressionFileNameByteSize(int fileNameMaxByteSize, ref string fileName)
        {
            //重複確認時に追加した文字列を取得
            var addName = fileName.Substring(fileName.LastIndexOf(REPLACE_NEW_TEXT));
            //追加した文字列を除いた最大文字列を算出
            var fileNameMaxByte = fileNameMaxByteSize - Encoding.UTF8.GetByteCount(addName);

            // Here the suffix includes the extension, such as "_2.csv", and the byte budget is the
            // limit minus its UTF-8 bytes. For example, a limit of 12 leaves 6 bytes, so "レポート" at
            // 12 bytes becomes "レポ" at 6 bytes and the result is "レポ_2.csv".
            fileName = fileName.Substring(0, fileName.Length - addName.Length);
            // One character is dropped per pass until the byte count fits. If the budget is
            // negative, the name empties and Substring then throws.
            while (Encoding.UTF8.GetByteCount(fileName) > fileNameMaxByte)
            {
                fileName = fileName.Substring(0, fileName.Length - 1);
            }
            // The suffix and extension are appended unchanged, so only the front of the name is
            // ever shortened.
            fileName += addName;
        }
    }
}
