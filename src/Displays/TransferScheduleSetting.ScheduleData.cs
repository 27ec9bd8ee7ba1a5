/*
 * Holds one individual transfer schedule entry: start and end time as hour and minute strings, the
 * transfer destination station numbers and the re-transfer station number.
 */
using System.Collections.Generic;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class TransferScheduleSetting : ChildDisplay
    {
        #region ScheduleData class
        /// <summary>
        /// ScheduleDataクラス（個別スケジュール1件分）
        /// </summary>
        private class ScheduleData
        {
            #region Property
            /// <summary>
            /// All six properties are plain auto-properties with no checks; TransTermNoArray stays
            /// null until assigned.
            /// </summary>
            public string StartTimeH { get; set; }
            public string StartTimeM { get; set; }
            public string EndTimeH { get; set; }
            public string EndTimeM { get; set; }

            /// <summary>転送先端末番号</summary>
            public List<string> TransTermNoArray { get; set; }

            /// <summary>再転送先端末番号</summary>
            public string ReTransTermNo { get; set; }
            #endregion
        }
        #endregion
    }
}
