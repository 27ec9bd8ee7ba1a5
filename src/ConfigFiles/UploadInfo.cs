/*
 * Groups into one object a SQLite connection, a device-list row, a subscriber kind and number, a
 * limit on simultaneous registrations and a stopwatch, each as a settable property.
 */
using System.Diagnostics;
using System.Data.SQLite;


namespace SupportTool.ConfigFiles
{
    public class UploadInfo
    {
        
        ///<summary>親にしたSQLiteConnection</summary>
        public SQLiteConnection m_SqlConn { get; set; }

        ///<summary>機器一覧行</summary>
        public int m_iRow { get; set; }
        
        ///<summary>加入者種別</summary>
        public short m_skind { get; set; }
        
        ///<summary>加入者番号</summary>
        public string m_strNo { get; set; }

        ///<summary>同時登録数</summary>
        public int m_iThreadMax { get; set; }

        ///<summary>ストップウォッチ</summary>
        public Stopwatch m_StopWatch { get; set; }

        /// <summary>
        /// Stores each argument as given; the connection and stopwatch are shared references, not
        /// copies.
        /// </summary>
        public UploadInfo(SQLiteConnection SqlConn, int iRow, short skind, string strNo, int iThreadMax, Stopwatch StopWatch)
        {
            m_SqlConn = SqlConn;
            m_iRow = iRow;
            m_skind = skind;
            m_strNo = strNo;
            m_iThreadMax = iThreadMax;
            m_StopWatch = StopWatch;
        }

    }
}
