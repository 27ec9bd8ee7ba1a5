/*
 * Fixes the numbering ranges and field positions used to store and read schedule transfer records.
 * SCHEDULE_TIME is 10 and the first target sits at index 2. A record split on SCHEDULE_SPLIT
 * therefore holds the start time at index 0, the end time at index 1, targets at indexes 2 to 11
 * and the re-transfer target at index 12. That is why WEEKLY_INFO, INDIVIDUAL_RE_STATION_IDX and
 * INDIVIDUAL_RE_INFO all work out to 12.
 */
namespace SupportTool.Commons
{
    /// <summary>
    /// 時間予定転送一覧の定数。
    /// 1件のスケジュールは 開始時刻, 終了時刻, 転送先×SCHEDULE_TIME, 再転送先 を SCHEDULE_SPLIT で区切って保存する
    /// </summary>
    public static class ConstScheduleTransfer
    {
        #region スケジュール番号・転送先番号の範囲
        /// <summary>
        /// Weekly and individual schedules use the same ranges. Schedule numbers run from 1 to 12
        /// and target numbers from 1 to 10, counting up from each START value.
        /// </summary>
        public const int WEEKLY_TX_START = 1;
        public const int WEEKLY_TX_CNT = 12;
        public const int WEEKLY_TX_SN_START = 1;
        public const int WEEKLY_TX_SN_CNT = 10;
        public const int INDIVIDUAL_TX_START = 1;
        public const int INDIVIDUAL_TX_CNT = 12;
        public const int INDIVIDUAL_TX_SN_START = 1;
        public const int INDIVIDUAL_TX_SN_CNT = 10;
        #endregion

        #region 保存データの項目位置
        //! 1スケジュールの転送先数
        public const int SCHEDULE_TIME = WEEKLY_TX_SN_CNT;
        //! 入力チェックする転送先数
        public const int IDX_ST_SCHE = SCHEDULE_TIME;
        public const int IDX_S_TIME = 0;
        public const int IDX_E_TIME = 1;
        //! 最初の転送先
        public const int IDX_STATION_S = 2;
        //! 転送先の次の位置（週間）
        public const int WEEKLY_INFO = IDX_STATION_S + SCHEDULE_TIME;
        //! 再転送先
        public const int INDIVIDUAL_RE_STATION_IDX = IDX_STATION_S + SCHEDULE_TIME;
        //! 転送先・再転送先の最後の位置
        public const int INDIVIDUAL_RE_INFO = INDIVIDUAL_RE_STATION_IDX;
        #endregion

        //! 項目の区切り
        public const string SCHEDULE_SPLIT = "&&&";
        //! 週間転送キーの曜日より前の部分
        public const string PFX_WEEKLY_TRANSFER = "TS_WEEKLY_SCHED_TRANSFER_";
        //! 変更行フラグの列名
        public const string CHGROW_NAME = "EDIT_ROW";
    }
}
