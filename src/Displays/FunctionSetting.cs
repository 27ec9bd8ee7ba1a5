/*
 * Holds only named constants and fields of a partial settings display class derived from
 * ChildDisplay. It has no methods, so every value here is read by the class's other parts. The
 * constants are indexes into five-slot data arrays, time-unit codes and sixteen four-digit binary
 * strings.
 */
using System.ComponentModel;
using System.Management;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using C1.Win.C1FlexGrid;
using System.Data.SQLite;
using System.IO.Compression;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class FunctionSetting : ChildDisplay
    {
        #region 定数

        /// <summary>
        /// Codes 0, 1 and 2 are distinct, and INVALID_VALUE (-1) lies outside them, so it can never
        /// collide with a real code.
        /// </summary>
        private const int VALUE_SIF_UPLOAD = 0;
        private const int VALUE_SIF_DOWNLOAD = 1;
        private const int VALUE_SECURITY_UPDATE = 2;
        private const int SIF_SEND_TRIGGER_KEY_NAME_INIT = 1;
        private const int INVALID_VALUE = -1;
        private const int SEQUENCE_NUMBER_INIT = 1;

        private const int CAMERA_COL_NWCAM_NO = 0;

        /// <summary>
        /// Indexes 0 to 4 fill every slot of an array sized by SIF_INI_NUM_DATA (5), so adding a
        /// slot means raising the count as well.
        /// </summary>
        private const int SIF_INI_DATA_INDEX_SQLCONN = 0;
        private const int SIF_INI_DATA_INDEX_TERMNO = 1;
        private const int SIF_INI_DATA_INDEX_FILETYPE = 2;
        private const int SIF_INI_DATA_INDEX_FILEPATH = 3;
        private const int SIF_INI_DATA_THREAD_MAX = 4;
        private const int SIF_INI_NUM_DATA = 5;

        /// <summary>
        /// Indexes 0 to 4 likewise cover every slot counted by SECURITY_DATA_NUM_DATA (5).
        /// </summary>
        private const int IEEE8021X_DATA_INDEX_SQLCONN = 0;
        private const int IEEE8021X_DATA_INDEX_TERMNO = 1;
        private const int IEEE8021X_DATA_INDEX_FILE_TYPE = 2;
        private const int IEEE8021X_DATA_INDEX_OPTION = 3;
        private const int IEEE8021X_DATA_INDEX_FILE_PATH = 4;
        private const int SECURITY_DATA_NUM_DATA = 5;

        // 時間の単位
        private const int TIMEUNIT_SEC = 0;
        /// <summary>
        /// TIMEUNIT_NUM (2) is the number of units, one past the last code, TIMEUNIT_MIN (1).
        /// </summary>
        private const int TIMEUNIT_MIN = 1;
        private const int TIMEUNIT_NUM = 2;

        private const int CHIME_INDIV_COL_LIST_INDEX = 1;
        private Thread m_Thread;
        #region 版権-機能追加　No.10
        private const int SIF_TIMEUNIT_SEC = 0;
        private const int SIF_TIMEUNIT_MIN = 1;
        private const int SIF_TIMEUNIT_NUM = 2;

        /// <summary>
        /// The sixteen strings are 0 to 15 written as four binary digits, each one less than its
        /// suffix; for example, PROGRAM_TYPE6 is 0101, which is 5.
        /// </summary>
        private const string PROGRAM_TYPE1 = "0000";
        private const string PROGRAM_TYPE2 = "0001";
        private const string PROGRAM_TYPE3 = "0010";
        private const string PROGRAM_TYPE4 = "0011";
        private const string PROGRAM_TYPE5 = "0100";
        private const string PROGRAM_TYPE6 = "0101";
        private const string PROGRAM_TYPE7 = "0110";
        private const string PROGRAM_TYPE8 = "0111";
        private const string PROGRAM_TYPE9 = "1000";
        private const string PROGRAM_TYPE10 = "1001";
        private const string PROGRAM_TYPE11 = "1010";
        private const string PROGRAM_TYPE12 = "1011";
        private const string PROGRAM_TYPE13 = "1100";
        private const string PROGRAM_TYPE14 = "1101";
        private const string PROGRAM_TYPE15 = "1110";
        private const string PROGRAM_TYPE16 = "1111";
        #endregion 版権-機能追加　No.10

        #endregion 定数

        #region フィールド
        //[010]Chime個別設定テーブルの次に表示を行う行番号
        private int m_ChimeIndivScheduleGridNextRow;
        //[010]Chime個別設定テーブルのON/OFF属性セルの色変更を行う
        private bool m_bChimeUpdateDataOnGrid;
        #endregion フィールド

        /// <summary>
        /// Windows Forms designer container for the components this display owns.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
    }
}
