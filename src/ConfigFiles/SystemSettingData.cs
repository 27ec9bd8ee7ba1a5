/*
 * Holds one set of system-level settings as plain mutable values: seven descriptive strings, seven
 * integer counters, a KeepDataVersion string, twenty-one UseTemplateFileVersion_ strings and four
 * flags, each behind a get/set property with no checks. Every backing field is paired with a
 * public KEY_SYS_ constant string, but nothing in the class reads those constants, so the link
 * between a key and its property exists only in their shared naming. A new instance starts with
 * empty strings, zero counters and false flags, except AutoUnlockSet, which starts true. AllClear
 * resets all 40 properties through their setters and sets AutoUnlockSet to false, so a cleared
 * instance is not identical to a freshly constructed one.
 */
using System;

namespace SupportTool.ConfigFiles
{
    /// <summary>
    /// システム設定データクラス
    /// </summary>
    public class SystemSettingData
    {
        /// <summary>
        /// キー文字列：システム名
        /// </summary>
        public const string KEY_SYS_SYSTEM_NAME = "SYSTEM_NAME";
        /// <summary>
        /// システム名
        /// </summary>
        private string m_SystemName = string.Empty;

        /// <summary>
        /// キー文字列：伝送方式
        /// </summary>
        public const string KEY_SYS_TRANS_METHOD = "TRANS_METHOD";
        /// <summary>
        /// 伝送方式
        /// </summary>
        private string m_Transmission = string.Empty;

        /// <summary>
        /// キー文字列：工事会社
        /// </summary>
        public const string KEY_SYS_CONSTRUCTION_COMPANY = "CONSTRUCTION_COMPANY";
        /// <summary>
        /// 工事会社
        /// </summary>
        private string m_ConstCompany = string.Empty;

        /// <summary>
        /// キー文字列：設定データ作成会社
        /// </summary>
        public const string KEY_SYS_SETTING_DATA_CREATE_COMPANY = "SETTING_DATA_CREATE_COMPANY";
        /// <summary>
        /// 設定データ作成会社
        /// </summary>
        private string m_CreateCompany = string.Empty;

        /// <summary>
        /// キー文字列：契約会社
        /// </summary>
        public const string KEY_SYS_CONTACT_COMPANY = "CONTACT_COMPANY";
        /// <summary>
        /// 契約会社
        /// </summary>
        private string m_CallCompany = string.Empty;

        /// <summary>
        /// キー文字列：作成者ID
        /// </summary>
        public const string KEY_SYS_CREATE_SYSTEM_ID = "CREATE_SYSTEM_ID";
        /// <summary>
        /// 作成者ID
        /// </summary>
        private string m_CreateSystemId = string.Empty;

        /// <summary>
        /// キー文字列：作成者パスワード
        /// </summary>
        public const string KEY_SYS_CREATE_SYSTEM_PASSWORD = "CREATE_SYSTEM_PASSWORD";
        /// <summary>
        /// 作成者パスワード
        /// </summary>
        private string m_CreateSystemPassword = string.Empty;

        /// <summary>
        /// キー文字列：インターホン機器番号
        /// </summary>
        public const string KEY_SYS_LAST_NO_INTERPHONE = "LAST_NO_INTERPHONE";
        /// <summary>
        /// インターホン機器番号
        /// </summary>
        private int m_iLastNoInterphone;

        /// <summary>
        /// キー文字列：カメラ付玄関機器番号
        /// </summary>
        public const string KEY_SYS_LAST_NO_CAMERA_DOORPHONE = "LAST_NO_CAMERA_DOORPHONE";
        /// <summary>
        /// カメラ付玄関機器番号
        /// </summary>
        private int m_iLastNoCameraDoorphone;

        /// <summary>
        /// キー文字列：玄関機器番号
        /// </summary>
        public const string KEY_SYS_LAST_NO_DOORPHONE = "LAST_NO_DOORPHONE";
        /// <summary>
        /// 玄関機器番号
        /// </summary>
        private int m_iLastNoDoorphone;

        /// <summary>
        /// キー文字列：ハンドセット番号
        /// </summary>
        public const string KEY_SYS_LAST_NO_HANDSET = "LAST_NO_HANDSET";
        /// <summary>
        /// ハンドセット番号
        /// </summary>
        private int m_iLastNoHandset;

        /// <summary>
        /// キー文字列：アダプタ
        /// </summary>
        public const string KEY_SYS_LAST_NO_ADAPTER = "LAST_NO_ADAPTER";
        /// <summary>
        /// アダプタ
        /// </summary>
        private int m_iLastNoAdapter;

        /// <summary>
        /// キー文字列：アダプタ（端末制）
        /// </summary>
        public const string KEY_SYS_LAST_NO_ADAPTER_TERM = "LAST_NO_ADAPTER_TERM";
        /// <summary>
        /// アダプタ（端末制）
        /// </summary>
        private int m_iLastNoAdapterTerm;

        /// <summary>
        /// キー文字列：PCアプリケーション
        /// </summary>
        public const string KEY_SYS_LAST_NO_PC_APPLICATION = "LAST_NO_PC_APPLICATION";
        /// <summary>
        /// PCアプリケーション
        /// </summary>
        private int m_iLastNoPcApplication;

        /// <summary>
        /// キー文字列：置換対象機器データ用ファイルバージョン
        /// </summary>
        public const string KEY_SYS_KEEP_DATA_VERSION = "KEEP_DATA_VERSION";
        /// <summary>
        /// 置換対象機器データ用ファイルバージョン
        /// </summary>
        private string m_KeepDataVersion = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_MV7
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_MV7 = "USE_TEMPLATE_FILE_VERSION_IX_MV7";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_MV7
        /// </summary>
        private string m_Use_Template_File_Version_IX_MV7 = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_MV
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_MV = "USE_TEMPLATE_FILE_VERSION_IX_MV";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_MV
        /// </summary>
        private string m_Use_Template_File_Version_IX_MV = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_SOFT
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_SOFT = "USE_TEMPLATE_FILE_VERSION_IX_SOFT";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_SOFT
        /// </summary>
        private string m_Use_Template_File_Version_IX_SOFT = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_DV
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_DV = "USE_TEMPLATE_FILE_VERSION_IX_DV";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_DV
        /// </summary>
        private string m_Use_Template_File_Version_IX_DV = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_DVM
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_DVM = "USE_TEMPLATE_FILE_VERSION_IX_DVM";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_DVM
        /// </summary>
        private string m_Use_Template_File_Version_IX_DVM = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_EA
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_EA = "USE_TEMPLATE_FILE_VERSION_IX_EA";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_EA
        /// </summary>
        private string m_Use_Template_File_Version_IX_EA = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_DA
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_DA = "USE_TEMPLATE_FILE_VERSION_IX_DA";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_DA
        /// </summary>
        private string m_Use_Template_File_Version_IX_DA = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_SS
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_SS = "USE_TEMPLATE_FILE_VERSION_IX_SS";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_SS
        /// </summary>
        private string m_Use_Template_File_Version_IX_SS = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_SS_2G
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_SS_2G = "USE_TEMPLATE_FILE_VERSION_IX_SS_2G";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_SS_2G
        /// </summary>
        private string m_Use_Template_File_Version_IX_SS_2G = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_FA
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_FA = "USE_TEMPLATE_FILE_VERSION_IX_FA";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_FA
        /// </summary>
        private string m_Use_Template_File_Version_IX_FA = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_SPMIC
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_SPMIC = "USE_TEMPLATE_FILE_VERSION_IX_SPMIC";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_SPMIC
        /// </summary>
        private string m_Use_Template_File_Version_IX_SPMIC = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_BA
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_BA = "USE_TEMPLATE_FILE_VERSION_IX_BA";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_BA
        /// </summary>
        private string m_Use_Template_File_Version_IX_BA = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_RS
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_RS = "USE_TEMPLATE_FILE_VERSION_IX_RS";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_RS
        /// </summary>
        private string m_Use_Template_File_Version_IX_RS = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIXW_MA
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IXW_MA = "USE_TEMPLATE_FILE_VERSION_IXW_MA";
        /// <summary>
        /// 使用テンプレートファイルバージョンIXW_MA
        /// </summary>
        private string m_Use_Template_File_Version_IXW_MA = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_DBT
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_DBT = "USE_TEMPLATE_FILE_VERSION_IX_DBT";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_DBT
        /// </summary>
        private string m_Use_Template_File_Version_IX_DBT = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_BBT
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_BBT = "USE_TEMPLATE_FILE_VERSION_IX_BBT";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_BBT
        /// </summary>
        private string m_Use_Template_File_Version_IX_BBT = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_MV7T
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_MV7T = "USE_TEMPLATE_FILE_VERSION_IX_MV7T";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_MV7T
        /// </summary>
        private string m_Use_Template_File_Version_IX_MV7T = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_RST
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_RST = "USE_TEMPLATE_FILE_VERSION_IX_RST";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_RST
        /// </summary>
        private string m_Use_Template_File_Version_IX_RST = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_DVT
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_DVT = "USE_TEMPLATE_FILE_VERSION_IX_DVT";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_DVT
        /// </summary>
        private string m_Use_Template_File_Version_IX_DVT = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_SS_2GT
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_SS_2GT = "USE_TEMPLATE_FILE_VERSION_IX_SS_2GT";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_SS_2GT
        /// </summary>
        private string m_Use_Template_File_Version_IX_SS_2GT = string.Empty;

        /// <summary>
        /// キー文字列：使用テンプレートファイルバージョンIX_EAT
        /// </summary>
        public const string KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_EAT = "USE_TEMPLATE_FILE_VERSION_IX_EAT";
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_EAT
        /// </summary>
        private string m_Use_Template_File_Version_IX_EAT = string.Empty;

        /// <summary>
        /// システム名プロパティ
        /// </summary>
        public string SystemName
        {
            // A new instance returns string.Empty here, not null, because the backing field is
            // initialized to it; null is only seen if a caller assigned null through the setter.
            get { return m_SystemName; }
            // The value is stored exactly as passed, with no trimming, length limit or null check;
            // the only other write to m_SystemName is AllClear, which puts string.Empty back.
            set { m_SystemName = value; }
        }

        /// <summary>
        /// 伝送方式プロパティ
        /// </summary>
        public string Transmission
        {
            // Like SystemName, this reads as string.Empty until assigned and again after AllClear,
            // so an empty result cannot tell an unset value apart from one set to empty on
            // purpose.
            get { return m_Transmission; }
            // No validation is done; whatever string is assigned is returned unchanged by the
            // getter.
            set { m_Transmission = value; }
        }

        /// <summary>
        /// 工事会社プロパティ
        /// </summary>
        public string ConstCampany
        {
            // Returns the value held in m_ConstCompany; its matching key constant is
            // KEY_SYS_CONSTRUCTION_COMPANY, so the property, field and key carry three different
            // names for one setting.
            get { return m_ConstCompany; }
            // Stores the given string as is; assigning null is allowed, and the getter would then
            // return null until AllClear runs.
            set { m_ConstCompany = value; }
        }

        /// <summary>
        /// 設定データ作成会社プロパティ
        /// </summary>
        public string CreateCompany
        {
            // Reads string.Empty on a new or cleared instance; the field initializer and AllClear
            // both use string.Empty, never null.
            get { return m_CreateCompany; }
            // No validation; the value replaces the previous one outright, with no record of what
            // it held before.
            set { m_CreateCompany = value; }
        }

        /// <summary>
        /// 契約会社プロパティ
        /// </summary>
        public string CallCompany
        {
            // The key paired with this property is KEY_SYS_CONTACT_COMPANY, whose text is
            // CONTACT_COMPANY; the property and field use CallCompany instead, so match them
            // through the field m_CallCompany rather than by name.
            get { return m_CallCompany; }
            // Writes only m_CallCompany; the key text CONTACT_COMPANY plays no part in storing the
            // value.
            set { m_CallCompany = value; }
        }

        /// <summary>
        /// 作成者IDプロパティ
        /// </summary>
        public string CreateSystemId
        {
            // Returns string.Empty until an ID is stored, and again after AllClear; the class does
            // not check its format or length.
            get { return m_CreateSystemId; }
            // AllClear resets this and CreateSystemPassword in the same pass, so neither keeps its
            // value after a clear.
            set { m_CreateSystemId = value; }
        }

        /// <summary>
        /// 作成者パスワードプロパティ
        /// </summary>
        public string CreateSystemPassword
        {
            // Returns whatever string was last stored, or string.Empty on a new or cleared
            // instance; it is held as an ordinary string field like the other settings.
            get { return m_CreateSystemPassword; }
            // Stored as given; AllClear later replaces the reference with string.Empty.
            set { m_CreateSystemPassword = value; }
        }

        /// <summary>
        /// インターホン機器番号プロパティ
        /// </summary>
        public int iLastNoInterphone
        {
            // Reads 0 on a new instance because int fields default to zero, and again after
            // AllClear, so 0 is what both a new and a cleared instance report.
            get { return m_iLastNoInterphone; }
            // Any int is accepted here, including negative values; the class itself never
            // increments or range-checks this counter, so any stepping of the number and any limit
            // on it would have to be done by the code that calls this setter.
            set { m_iLastNoInterphone = value; }
        }

        /// <summary>
        /// カメラ付玄関機器番号プロパティ
        /// </summary>
        public int iLastNoCameraDoorphone
        {
            // Starts at 0 like the other six counters; its key constant
            // KEY_SYS_LAST_NO_CAMERA_DOORPHONE is not used inside the class.
            get { return m_iLastNoCameraDoorphone; }
            // Stores the value with no range check; 0, a negative number or int.MaxValue is kept
            // as is.
            set { m_iLastNoCameraDoorphone = value; }
        }

        /// <summary>
        /// 玄関機器番号プロパティ
        /// </summary>
        public int iLastNoDoorphone
        {
            // Returns the stored int, which is 0 after construction or AllClear.
            get { return m_iLastNoDoorphone; }
            set { m_iLastNoDoorphone = value; }
        }

        /// <summary>
        /// ハンドセット番号プロパティ
        /// </summary>
        public int iLastNoHandset
        {
            // The seven counters are independent: setting this one does not change any other
            // counter or flag.
            get { return m_iLastNoHandset; }
            // Stores any int; nothing in the class ties this value to the other six counters.
            set { m_iLastNoHandset = value; }
        }

        /// <summary>
        /// アダプタプロパティ
        /// </summary>
        public int iLastNoAdapter
        {
            // Reads 0 on a new or cleared instance; the value is unrelated to iLastNoAdapterTerm,
            // which has its own field and key.
            get { return m_iLastNoAdapter; }
            set { m_iLastNoAdapter = value; }
        }

        /// <summary>
        /// アダプタ（端末制）プロパティ
        /// </summary>
        public int iLastNoAdapterTerm
        {
            // Held separately from iLastNoAdapter in m_iLastNoAdapterTerm; both return 0 after
            // AllClear.
            get { return m_iLastNoAdapterTerm; }
            // Writes m_iLastNoAdapterTerm only; iLastNoAdapter is not updated along with it.
            set { m_iLastNoAdapterTerm = value; }
        }

        /// <summary>
        /// PCアプリケーションプロパティ
        /// </summary>
        public int iLastNoPcApplication
        {
            // Last of the seven counters that AllClear sets to 0; like the others, it carries no
            // upper or lower bound.
            get { return m_iLastNoPcApplication; }
            // Assigning here does not reset or adjust any other counter; each of the seven is
            // written only by its own setter and by AllClear.
            set { m_iLastNoPcApplication = value; }
        }

        /// <summary>
        /// 置換対象機器データ用ファイルバージョンプロパティ
        /// </summary>
        public string KeepDataVersion
        {
            // Returns the stored text unchanged; the class never parses it, so the class itself
            // makes no version comparison.
            get { return m_KeepDataVersion; }
            // No format check on assignment; string.Empty is the value after construction and
            // after AllClear.
            set { m_KeepDataVersion = value;}
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_MV7プロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_MV7
        {
            // The first of twenty-one UseTemplateFileVersion_ properties that share one pattern: a
            // string field initialized to string.Empty, a KEY_SYS_USE_TEMPLATE_FILE_VERSION_
            // constant, and a reset to string.Empty in AllClear.
            get { return m_Use_Template_File_Version_IX_MV7; }
            // Adding another property of this kind needs the field, the constant and the property,
            // plus a line in AllClear; without that line the new value would survive a clear.
            set { m_Use_Template_File_Version_IX_MV7 = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_MVプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_MV
        {
            // Read independently of UseTemplateFileVersion_IX_MV7; the two names share a prefix
            // but have separate fields and keys.
            get { return m_Use_Template_File_Version_IX_MV; }
            set { m_Use_Template_File_Version_IX_MV = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_SOFTプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_SOFT
        {
            get { return m_Use_Template_File_Version_IX_SOFT; }
            set { m_Use_Template_File_Version_IX_SOFT = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_DVプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_DV
        {
            // Returns string.Empty until assigned; a version string is kept exactly as given, with
            // no trimming.
            get { return m_Use_Template_File_Version_IX_DV; }
            set { m_Use_Template_File_Version_IX_DV = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_DVMプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_DVM
        {
            // Separate from UseTemplateFileVersion_IX_DV; each has its own field, so setting one
            // leaves the other unchanged.
            get { return m_Use_Template_File_Version_IX_DVM; }
            set { m_Use_Template_File_Version_IX_DVM = value; }
        }
        
        /// <summary>
        /// 使用テンプレートファイルバージョンIX_EAプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_EA
        {
            // Kept apart from UseTemplateFileVersion_IX_EAT, whose field is declared later in the
            // class; AllClear resets both.
            get { return m_Use_Template_File_Version_IX_EA; }
            set { m_Use_Template_File_Version_IX_EA = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_DAプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_DA
        {
            // Returns the text last stored, or string.Empty when nothing has been assigned since
            // construction or the last AllClear.
            get { return m_Use_Template_File_Version_IX_DA; }
            set { m_Use_Template_File_Version_IX_DA = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_SSプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_SS
        {
            // Empty until assigned; the class never fills it from
            // KEY_SYS_USE_TEMPLATE_FILE_VERSION_IX_SS on its own, since that constant is not read
            // anywhere in the class.
            get { return m_Use_Template_File_Version_IX_SS; }
            set { m_Use_Template_File_Version_IX_SS = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_SS_2Gプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_SS_2G
        {
            // Separate from UseTemplateFileVersion_IX_SS and UseTemplateFileVersion_IX_SS_2GT,
            // each with its own field and key; a value set here does not affect those two.
            get { return m_Use_Template_File_Version_IX_SS_2G; }
            set { m_Use_Template_File_Version_IX_SS_2G = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_FAプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_FA
        {
            get { return m_Use_Template_File_Version_IX_FA; }
            set { m_Use_Template_File_Version_IX_FA = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_SPMICプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_SPMIC
        {
            // Returns the stored string; like every template version property, it has no fallback
            // or default other than string.Empty.
            get { return m_Use_Template_File_Version_IX_SPMIC; }
            set { m_Use_Template_File_Version_IX_SPMIC = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_BAプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_BA
        {
            get { return m_Use_Template_File_Version_IX_BA; }
            set { m_Use_Template_File_Version_IX_BA = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_RSプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_RS
        {
            // Separate from UseTemplateFileVersion_IX_RST, which has its own field; setting one
            // leaves the other unchanged.
            get { return m_Use_Template_File_Version_IX_RS; }
            set { m_Use_Template_File_Version_IX_RS = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIXW_MAプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IXW_MA
        {
            // The only one of the twenty-one whose name starts with IXW rather than IX; its key
            // constant follows the same spelling, KEY_SYS_USE_TEMPLATE_FILE_VERSION_IXW_MA.
            get { return m_Use_Template_File_Version_IXW_MA; }
            set { m_Use_Template_File_Version_IXW_MA = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_DBTプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_DBT
        {
            // Returns string.Empty until assigned; this and UseTemplateFileVersion_IX_BBT are two
            // independent fields despite the similar names.
            get { return m_Use_Template_File_Version_IX_DBT; }
            set { m_Use_Template_File_Version_IX_DBT = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_BBTプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_BBT
        {
            get { return m_Use_Template_File_Version_IX_BBT; }
            set { m_Use_Template_File_Version_IX_BBT = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_MV7Tプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_MV7T
        {
            get { return m_Use_Template_File_Version_IX_MV7T; }
            // Paired by name with UseTemplateFileVersion_IX_MV7 but stored in its own field,
            // m_Use_Template_File_Version_IX_MV7T.
            set { m_Use_Template_File_Version_IX_MV7T = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_RSTプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_RST
        {
            get { return m_Use_Template_File_Version_IX_RST; }
            set { m_Use_Template_File_Version_IX_RST = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_DVTプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_DVT
        {
            // Stored apart from UseTemplateFileVersion_IX_DV and UseTemplateFileVersion_IX_DVM;
            // AllClear resets all three in the same pass.
            get { return m_Use_Template_File_Version_IX_DVT; }
            set { m_Use_Template_File_Version_IX_DVT = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_SS_2GTプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_SS_2GT
        {
            // Held separately from UseTemplateFileVersion_IX_SS_2G; a value meant for both has to
            // be assigned to each explicitly.
            get { return m_Use_Template_File_Version_IX_SS_2GT; }
            set { m_Use_Template_File_Version_IX_SS_2GT = value; }
        }

        /// <summary>
        /// 使用テンプレートファイルバージョンIX_EATプロパティ
        /// </summary>
        public string UseTemplateFileVersion_IX_EAT
        {
            get { return m_Use_Template_File_Version_IX_EAT; }
            // Last of the template version properties; AllClear resets it together with the other
            // twenty, just before the four flags.
            set { m_Use_Template_File_Version_IX_EAT = value; }
        }

        /// <summary>
        /// キー文字列：伝送ツールオートアンロック設定
        /// </summary>
        public const string KEY_SYS_AUTO_UNLOCK_SET = "AUTO_UNLOCK_SET";

        /// <summary>
        /// 伝送ツールオートアンロック設定
        /// </summary>
        private bool m_AutoUnlockSet = true;

        /// <summary>
        /// 伝送ツールオートアンロック設定プロパティ
        /// </summary>
        public bool AutoUnlockSet
        {
            // A new instance reads true here because m_AutoUnlockSet is initialized to true,
            // unlike the other three flags, which start at the bool default of false.
            get { return m_AutoUnlockSet; }
            // AllClear writes false through this setter, so after a clear the flag differs from a
            // freshly constructed instance; code that wants the initial true back must assign it
            // after calling AllClear.
            set { m_AutoUnlockSet = value; }
        }

        /// <summary>
        /// キー文字列　システム拡張モード
        /// </summary>
        public const string KEY_SYS_SYSTEM_EXTEND_MODE = "SYSTEM_EXTEND_MODE";
        /// <summary>
        /// システム拡張モード
        /// </summary>
        private bool m_SystemExtendMode;

        /// <summary>
        /// システム拡張モードプロパティ
        /// </summary>
        public bool SystemExtendMode
        {
            // Starts false through the bool default, and AllClear sets it false again, so new and
            // cleared instances agree on this flag.
            get { return m_SystemExtendMode; }
            // Plain assignment with no side effects on the other flags or on any counter.
            set { m_SystemExtendMode = value; }
        }

        /// <summary>
        /// キー文字列　IX宅内屋外モニター有り
        /// </summary>
        public const string KEY_SYS_IX_STATION_EXIST = "IX_STATION_EXIST";
        /// <summary>
        /// IX宅内屋外モニター有り
        /// </summary>
        private bool m_IxStationExist;

        /// <summary>
        /// IX宅内屋外モニター有りプロパティ
        /// </summary>
        public bool IxStationExist
        {
            // Reads false on a new or cleared instance; it is stored independently of
            // NewIxStationExist, so both can be true at once.
            get { return m_IxStationExist; }
            // Writes only m_IxStationExist; AllClear returns it to false.
            set { m_IxStationExist = value; }
        }

        /// <summary>
        /// キー文字列　新IX宅内・屋外モニター有り
        /// </summary>
        public const string KEY_SYS_NEW_IX_STATION_EXIST = "NEW_IX_STATION_EXIST";
        /// <summary>
        /// 新IX宅内・屋外モニター有り
        /// </summary>
        private bool m_NewIxStationExist;

        /// <summary>
        /// 新IX宅内・屋外モニター有り
        /// </summary>
        public bool NewIxStationExist
        {
            // Reads false on a new instance through the bool default, and AllClear sets it false
            // again.
            get { return m_NewIxStationExist; }
            // No rule links this flag to IxStationExist; each setter writes only its own field.
            set { m_NewIxStationExist = value; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void AllClear()
        {
            // Every step in the try assigns through a property setter, so any logic later added to
            // a setter also runs during a clear; none of the setters reads another property, so
            // the order of the resets has no effect on the result.
            try
            {
                // システム名
                this.SystemName = string.Empty;
                // 伝送方式
                this.Transmission = string.Empty;
                // 工事会社
                this.ConstCampany = string.Empty;
                // 設定データ作成会社
                this.CreateCompany = string.Empty;
                // 契約会社
                this.CallCompany = string.Empty;
                // 作成者ID
                this.CreateSystemId = string.Empty;
                // 作成者パスワード
                this.CreateSystemPassword = string.Empty;
                // インターホン機器番号
                this.iLastNoInterphone = 0;
                // カメラ付玄関機器番号
                this.iLastNoCameraDoorphone = 0;
                // 玄関機器番号
                this.iLastNoDoorphone = 0;
                // ハンドセット番号
                this.iLastNoHandset = 0;
                // アダプタ番号
                this.iLastNoAdapter = 0;
                // アダプタ番号_端末制
                this.iLastNoAdapterTerm = 0;
                // PCアプリ番号
                this.iLastNoPcApplication = 0;
                // 置換対象機器データ用ファイルバージョン
                this.KeepDataVersion = string.Empty;
                // 使用テンプレートファイルバージョンIX_MV7
                this.UseTemplateFileVersion_IX_MV7 = string.Empty;
                // 使用テンプレートファイルバージョンIX_MV
                this.UseTemplateFileVersion_IX_MV = string.Empty;
                // 使用テンプレートファイルバージョンIX_SOFT
                this.UseTemplateFileVersion_IX_SOFT = string.Empty;
                // 使用テンプレートファイルバージョンIX_DV
                this.UseTemplateFileVersion_IX_DV = string.Empty;
                // 使用テンプレートファイルバージョンIX_DVM
                this.UseTemplateFileVersion_IX_DVM = string.Empty;
                // 使用テンプレートファイルバージョンIX_EA
                this.UseTemplateFileVersion_IX_EA = string.Empty;
                // 使用テンプレートファイルバージョンIX_DA
                this.UseTemplateFileVersion_IX_DA = string.Empty;
                // 使用テンプレートファイルバージョンIX_SS
                this.UseTemplateFileVersion_IX_SS = string.Empty;
                // 使用テンプレートファイルバージョンIX_SS_2G
                this.UseTemplateFileVersion_IX_SS_2G = string.Empty;

                // 使用テンプレートファイルバージョンIX_FA
                this.UseTemplateFileVersion_IX_FA = string.Empty;
                // 使用テンプレートファイルバージョンIX_SPMIC
                this.UseTemplateFileVersion_IX_SPMIC = string.Empty;
                // 使用テンプレートファイルバージョンIX_BA
                this.UseTemplateFileVersion_IX_BA = string.Empty;
                // 使用テンプレートファイルバージョンIX_RS
                this.UseTemplateFileVersion_IX_RS = string.Empty;
                // 使用テンプレートファイルバージョンIXW_MA
                this.UseTemplateFileVersion_IXW_MA = string.Empty;
                // 使用テンプレートファイルバージョンIX_DBT
                this.UseTemplateFileVersion_IX_DBT = string.Empty;
                // 使用テンプレートファイルバージョンIX_BBT
                this.UseTemplateFileVersion_IX_BBT = string.Empty;
                // 使用テンプレートファイルバージョンIX_MV7T
                this.UseTemplateFileVersion_IX_MV7T = string.Empty;
                // 使用テンプレートファイルバージョンIX_RST
                this.UseTemplateFileVersion_IX_RST = string.Empty;
                // 使用テンプレートファイルバージョンIX_DVT
                this.UseTemplateFileVersion_IX_DVT = string.Empty;
                // 使用テンプレートファイルバージョンIX_SS_2GT
                this.UseTemplateFileVersion_IX_SS_2GT = string.Empty;
                // 使用テンプレートファイルバージョンIX_EAT
                this.UseTemplateFileVersion_IX_EAT = string.Empty;
                
                // 伝送ツールオートアンロック設定
                this.AutoUnlockSet = false;
                // システム拡張モード
                this.SystemExtendMode = false;
                // IX宅内・屋外モニター有り
                this.IxStationExist = false;
                // 新IX宅内・屋外モニター有り
                this.NewIxStationExist = false;
            }
            catch (Exception)
            {
                // Rethrows the caught exception unchanged, keeping its original stack trace; if an
                // assignment ever failed partway, the properties already reset would stay cleared
                // and the later ones would keep their old values.
                throw;
            }
        }
    }
}
